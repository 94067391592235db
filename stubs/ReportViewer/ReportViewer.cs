// Stand-in for Microsoft.Reporting.WinForms.ReportViewer: no .rdlc; RefreshReport renders the report
// plainly in the control: the logo (pImageUrl), each parameter beside its title, the Param_img
// picture and the rows of the bound data sources.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        public ReportViewer() { AutoScroll = true; BackColor = Color.White; }
        public LocalReport LocalReport { get; } = new LocalReport();
        /// <summary>
        /// These flags are only stored: the stub has no toolbar or context menu, so setting them
        /// hides nothing, unlike the library's viewer.
        /// </summary>
        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }

        /// <summary>
        /// This ignores ReportEmbeddedResource and builds plain child controls on the calling
        /// thread, whereas the library lays the page out from the report definition.
        /// </summary>
        public void RefreshReport()
        {
            SuspendLayout();
            Controls.Clear();
            int y = 8;
            string logo = LocalReport.GetValue("pImageUrl");
            if (LocalReport.EnableExternalImages && logo != null && File.Exists(new Uri(logo).LocalPath))
                y = Place(Picture(File.ReadAllBytes(new Uri(logo).LocalPath), 240, 80), y);
            StringBuilder sb = new StringBuilder();
            foreach (ReportParameter p in LocalReport.parameters)
            {
                if (p.Name.EndsWith("_title") || p.Name == "pImageUrl" || p.Name == "Param_img") continue;
                sb.AppendLine((LocalReport.GetValue(p.Name + "_title") ?? p.Name.Replace("Param_", "")) + ": " + p.Value);
            }
            y = Place(new Label { AutoSize = true, Text = sb.ToString() }, y);
            string img = LocalReport.GetValue("Param_img");
            if (img != null)
                y = Place(Picture(Convert.FromBase64String(img), 880, 600), y);
            foreach (ReportDataSource ds in LocalReport.DataSources)
                if (Table(ds.Value) is DataGridView grid) y = Place(grid, y);
            ResumeLayout();
        }

        private int Place(Control c, int y)
        {
            c.Location = new Point(8, y);
            Controls.Add(c);
            return y + (c.AutoSize ? c.PreferredSize.Height : c.Height) + 8;
        }

        private static PictureBox Picture(byte[] data, int maxW, int maxH)
        {
            Image image = Image.FromStream(new MemoryStream(data));
            double k = Math.Min(1.0, Math.Min((double)maxW / image.Width, (double)maxH / image.Height));
            return new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size((int)(image.Width * k), (int)(image.Height * k)) };
        }

        // Shows the rows of the bound list, leaving out the columns that are empty in every row; null if none.
        private static DataGridView Table(object source)
        {
            IList rows = (IList)ListBindingHelper.GetList(source);
            PropertyDescriptor[] cols = ListBindingHelper.GetListItemProperties(source).Cast<PropertyDescriptor>()
                .Where(pd => rows.Cast<object>().Any(r => Convert.ToString(pd.GetValue(r)) != "")).ToArray();
            if (cols.Length == 0) return null;
            DataGridView grid = new DataGridView { ReadOnly = true, TabStop = false, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            foreach (PropertyDescriptor pd in cols)
                grid.Columns.Add(pd.Name, pd.Name);
            foreach (object r in rows)
                grid.Rows.Add(cols.Select(pd => (object)Convert.ToString(pd.GetValue(r))).ToArray());
            grid.Size = new Size(880, grid.ColumnHeadersHeight + rows.Count * grid.RowTemplate.Height + 4);
            return grid;
        }
    }
}
