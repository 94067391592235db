/*
 * A panel that reports a failed start. showFailMsg builds its text from the list of found cells
 * and the cell count currently set on the P_BmsStarter given to the constructor, then shows itself
 * in front. OK hides the panel and raises _ok when a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// Shown over the BMS panel when the start fails: the cells the BMS found against the count asked.
    /// </summary>
    public class P_MissBox : UserControl
    {
        private IContainer components;

        private Label label_title;

        private Label label_msg;

        private Button button_ok;

        private P_BmsStarter bmsStarter;

        public event MethodInvoker _ok;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.label_msg = new Label();
            this.button_ok = new Button();
            base.SuspendLayout();
            this.label_title.Dock = DockStyle.Top;
            this.label_title.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.label_title.Name = "label_title";
            this.label_title.Padding = new Padding(10, 0, 0, 0);
            this.label_title.Size = new Size(446, 30);
            this.label_title.Text = "FAIL TO START";
            this.label_title.TextAlign = ContentAlignment.MiddleLeft;
            this.label_msg.BackColor = SystemColors.Control;
            this.label_msg.BorderStyle = BorderStyle.FixedSingle;
            this.label_msg.Font = new Font("Arial", 10f);
            this.label_msg.Location = new Point(5, 30);
            this.label_msg.Name = "label_msg";
            this.label_msg.Padding = new Padding(10);
            this.label_msg.Size = new Size(436, 120);
            this.button_ok.Location = new Point(341, 158);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(100, 28);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.label_msg);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.label_title);
            this.Font = new Font("Arial", 9f);
            base.Name = "P_MissBox";
            base.Size = new Size(448, 195);
            base.ResumeLayout(false);
        }

        public P_MissBox(P_BmsStarter bmsStarter)
        {
            this.InitializeComponent();
            this.bmsStarter = bmsStarter;
        }

        public void showFailMsg(List<int> foundCells)
        {
            // For found cells {1, 2, 4} and a count of 8 this reads "The BMS found 3 of 8 cells."
            // followed by "Found cells : 1, 2, 4". An empty list prints "none". The format "0"
            // drops the decimal's fraction.
            this.label_msg.Text = "The BMS found " + foundCells.Count + " of "
                + this.bmsStarter.numericUpDown_cellnum.Value.ToString("0") + " cells.\n\nFound cells : "
                + (foundCells.Count == 0 ? "none" : string.Join(", ", foundCells));
            base.Show();
            // Brought to the front because the panel is placed over the BMS panel.
            base.BringToFront();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            base.Hide();
            if (this._ok != null)
            {
                this._ok();
            }
        }
    }
}
