/*
 * A message panel that takes its starter control's place. ShowMsgBox hides the starter, sets the
 * text and whether OK is visible, then shows itself in front. OK hides the box and raises
 * OkPressed. Nothing here shows the starter again, so an OkPressed handler or other code must do
 * that. getErrMsg only builds text, which callers can pass to ShowMsgBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// Message panel shown in place of its owner's starter panel, which it hides. Without the OK
    /// button the box stays until code hides it.
    /// </summary>
    public class P_MsgBox : UserControl
    {
        private Panel panel3;

        private Label label7;

        private Label label_msg;

        private Button button_ok;

        private Control starter;

        public event MethodInvoker OkPressed;

        private void InitializeComponent()
        {
            this.panel3 = new Panel();
            this.label7 = new Label();
            this.label_msg = new Label();
            this.button_ok = new Button();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(438, 30);
            this.label7.Dock = DockStyle.Left;
            this.label7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new Padding(10, 0, 0, 0);
            this.label7.Size = new Size(120, 30);
            this.label7.Text = "MESSAGE";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.label_msg.BackColor = SystemColors.Control;
            this.label_msg.BorderStyle = BorderStyle.FixedSingle;
            this.label_msg.Dock = DockStyle.Fill;
            this.label_msg.Font = new Font("Arial", 10f);
            this.label_msg.Name = "label_msg";
            this.label_msg.TextAlign = ContentAlignment.MiddleCenter;
            this.button_ok.Dock = DockStyle.Bottom;
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(438, 30);
            this.button_ok.Text = "OK";
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.label_msg);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.panel3);
            this.Font = new Font("Arial", 9f);
            base.Name = "P_MsgBox";
            base.Padding = new Padding(5, 0, 5, 5);
            base.Size = new Size(448, 180);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public P_MsgBox(Control starter)
        {
            this.InitializeComponent();
            this.starter = starter;
            // The width is copied once, so later resizes of the starter are not followed.
            base.Width = starter.Width;
        }

        /// <summary>
        /// May be called from any thread; the work is passed to the UI thread.
        /// </summary>
        public void ShowMsgBox(string msg, bool okButton)
        {
            if (base.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has re-entered this method,
                // where InvokeRequired is false.
                base.Invoke(new MethodInvoker(delegate { this.ShowMsgBox(msg, okButton); }));
                return;
            }
            this.starter.Hide();
            this.label_msg.Text = msg;
            // With okButton false the box cannot be dismissed by the user.
            this.button_ok.Visible = okButton;
            base.Show();
            base.BringToFront();
        }

        /// <summary>
        /// The text for an error code the MCS reports in "$MCS,ER".
        /// </summary>
        public string getErrMsg(string code)
        {
            return "MCS has stopped with error code " + code + ".\nCheck the battery and the cable connection.";
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            base.Hide();
            if (this.OkPressed != null)
                this.OkPressed();
        }
    }
}
