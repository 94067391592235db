/*
 * Builds P_Report objects from small hand-made tables and text arrays, then checks what ends up in
 * the report through reflection on its private fields. It checks the rows placed in DataSet1's
 * tables and the controls inside reportViewer1. Each test passes a null owner, 14 title and value
 * strings from Texts, and a logo file from Logo. The first two tests read DataSet1 straight after
 * construction, while the chart test calls Show before it inspects the viewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntegratedMonitor;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Reads a private instance field by name. A misspelt name makes GetField return null, and the
    /// GetValue call then throws.
    /// </summary>
    static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    /// <summary>
    /// Gives fourteen strings such as "t0" to "t13", so a label in the output can be matched to its
    /// index.
    /// </summary>
    static string[] Texts(string prefix) => Enumerable.Range(0, 14).Select(i => prefix + i).ToArray();
    static string Logo()
    {
        // The file name is fixed, so every test overwrites the same 8 by 8 PNG. The chart test
        // later finds that 8 pixel width in the viewer.
        string path = Path.Combine(Path.GetTempPath(), "reportTestLogo.png");
        using (Bitmap b = new Bitmap(8, 8)) b.Save(path, ImageFormat.Png);
        return path;
    }

    [Fact]
    public void McsReport_PercentFromColumn9AndAhEntered()
    {
        DataTable dt = new DataTable();
        for (int i = 0; i < 12; i++) dt.Columns.Add();
        dt.Rows.Add("1", "Restoration", "", "01:00", "01:00", "12.0", "13.1", "11.9", "5.0", "87.4", "25", "02:00");
        dt.Rows.Add("2", "Discharge", "", "01:00", "01:00", "10.5", "12.6", "10.5", "5.0", "87.6", "25", "02:00");
        dt.Rows.Add("7");
        string[] info = Texts("v");
        info[8] = "100,0";
        using (P_Report report = new P_Report((McsPanel)null, new Bitmap(40, 20), dt, info, Texts("t"), Logo()))
        {
            DataTable table = ((DataSet)Field(report, "DataSet1")).Tables["MCS_CHART"];
            // The expected percentages are the column 9 values rounded to whole numbers, 87.4 to
            // "87" and 87.6 to "88", with info[8] entered as "100,0". The row holding only "7" has
            // no column 9 and gets the text "null".
            Assert.Equal(new[] { "87", "88", "null" }, table.Rows.Cast<DataRow>().Select(r => r[12].ToString()));
            Assert.Equal("13.1", table.Rows[0][6]);
        }
    }

    [Fact]
    public void BmsTableReport_ColoursAtColumnPlus50AndSumAt101()
    {
        DataTable dt = new DataTable(), color = new DataTable(), sum = new DataTable();
        dt.Columns.Add("time");
        dt.Columns.Add("1", typeof(double));
        dt.Columns.Add("2", typeof(double));
        dt.Columns.Add("2_temp");
        dt.Rows.Add("00:15", 3.41, 3.38, "");
        for (int i = 0; i < 4; i++) color.Columns.Add();
        color.Rows.Add("", "#FF0000", "#00FF00", "#0000FF");
        sum.Columns.Add();
        sum.Rows.Add("6.79");
        using (P_Report report = new P_Report((BmsMonitorControl)null, dt, Texts("v"), color, Texts("t"), sum, Logo()))
        {
            DataRow row = ((DataSet)Field(report, "DataSet1")).Tables["BMS_BIGMX"].Rows[0];
            // The empty string in "2_temp" is expected to land as DBNull rather than as an empty
            // string.
            Assert.Equal(new object[] { "00:15", 3.41, 3.38, DBNull.Value }, row.ItemArray.Take(4));
            // The colour of data column k sits at k + 50, so column 1 is at 51 and column 2 at 52.
            // The colour given for "2_temp" is not copied, which leaves 53 empty.
            Assert.Equal(new object[] { "#FF0000", "#00FF00", DBNull.Value }, row.ItemArray.Skip(51).Take(3));
            // The sum table's single cell, 6.79 = 3.41 + 3.38, goes to column 101.
            Assert.Equal("6.79", row[101]);
        }
    }

    [Fact]
    public void BmsChartReport_LogoSetApartIsKeptWithTheOtherParameters()
    {
        using (P_Report report = new P_Report((BmsMonitorControl)null, new Bitmap(40, 20), Texts("v"), new[] { "4", "3.5", "3.1", "01:00" }, Texts("t"), Logo()))
        {
            report.Show();
            Control viewer = (Control)Field(report, "reportViewer1");
            // The order of the picture boxes is checked as well: the 8 px logo comes before the 40
            // px chart bitmap.
            Assert.Equal(new[] { 8, 40 }, viewer.Controls.OfType<PictureBox>().Select(p => p.Image.Width));
            string text = viewer.Controls.OfType<Label>().Single().Text;
            // Titles and values are joined as "title: value" in one label, and the first element
            // of the cell array appears as "cellno".
            Assert.Contains("t0: v0", text);
            Assert.Contains("cellno: 4", text);
        }
    }
}
