/*
 * Builds a print and export preview by loading one of three embedded report definitions into the
 * viewer. Which one depends on the constructor called. Each constructor runs InitializeComponent,
 * then points the binding source at the table that report reads, fills that table from the
 * caller's data and hands text values to the report as parameters. A company logo reaches the
 * report as a file URI in pImageUrl: either the caller's logoUrl or a copy of the embedded
 * compLogo.png kept under tempPath. Nothing renders until the Load handler calls RefreshReport,
 * after the constructor has set every parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;
using System.Globalization;
using System.Threading;
using Microsoft.Reporting.WinForms;
namespace IntegratedMonitor
{
    public partial class P_Report : Form
    {
        /// <summary>
        /// Folder under CommonApplicationData that holds the cached logo copy; every constructor
        /// creates it when no logoUrl is passed.
        /// </summary>
        public string tempPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\MAROOMCS_DATA" + "\\IntegratedMonitor";
        /// <summary>
        /// Fills MCS_CHART from dt12x6, adds a derived percentage column and sends a chart image
        /// plus site and battery details. printInfo14 and printTitleInfo14 need at least 14 entries
        /// each; entries 3 and 4 of printTitleInfo14 are never read.
        /// </summary>
        public P_Report(McsPanel caller, Image bmp, System.Data.DataTable dt12x6, string[] printInfo14, string[] printTitleInfo14,string logoUrl=null)
        {
            InitializeComponent();
            // Makes Double.Parse below expect a dot as the decimal separator. The change stays on
            // this thread after the form closes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Replaces the BMS_BIGMX and Report1 defaults set by the designer; the viewer's data
            // source keeps the name "DataSet1".
            this.DataTable1BindingSource.DataMember = "MCS_CHART";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "IntegratedMonitor.Report_MCS2.rdlc";
            // Needed so the viewer will load the logo from the file URI passed in pImageUrl.
            this.reportViewer1.LocalReport.EnableExternalImages = true;
           
            if (logoUrl != null)
            {
                logoUrl = new Uri(logoUrl).AbsoluteUri;
            }
            else
            {
                // The logo is extracted from the embedded resource once and reused on later
                // openings.
                Directory.CreateDirectory(tempPath);
                // CreateNew only runs when the file is absent. The else branch handles a file that
                // exists but is empty.
                if (!File.Exists(tempPath + "\\compLogo.png")) //If there is no file, then create a new one.
                {
                    // GetManifestResourceStream returns null if this resource name is not embedded
                    // in the assembly, so the name must match the build's resource name exactly.
                    Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream("IntegratedMonitor.Resources.compLogo.png");

                    FileStream outLogo = new FileStream(tempPath + "\\compLogo.png", FileMode.CreateNew);
                    // Copies the resource one byte at a time, reading exactly input.Length bytes.
                    for (int i = 0; i < input.Length; i++)
                    {
                        outLogo.WriteByte((byte)input.ReadByte());
                    }
                    outLogo.Close();
                }
                else
                {//if there is logo file
                    FileInfo fileSize = new FileInfo(tempPath + "\\compLogo.png");
                    // A zero-length file is rewritten from the resource, and FileMode.Create
                    // truncates it first. A non-empty file is kept as it is, whatever it contains.
                    if (fileSize.Length == 0)
                    {
                        Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream("IntegratedMonitor.Resources.compLogo.png");
                        FileStream outLogo = new FileStream(tempPath + "\\compLogo.png", FileMode.Create);
                        for (int i = 0; i < input.Length; i++)
                        {
                            outLogo.WriteByte((byte)input.ReadByte());
                        }
                        outLogo.Close();
                    }
                }
                logoUrl = new Uri(tempPath + "\\compLogo.png").AbsoluteUri;
            }
        
            // MCS_CHART must start empty so that the index of each new row equals rowIdx, which
            // the indexed writes below rely on.
            this.DataSet1.MCS_CHART.Rows.Clear();
            for (int rowIdx = 0; rowIdx < dt12x6.Rows.Count; rowIdx++)
            {
                this.DataSet1.MCS_CHART.Rows.Add(this.DataSet1.MCS_CHART.NewRow());
                // Loops over the target's columns, not the source's. Extra source columns are
                // dropped, and target columns past the source width become DBNull. Copied values
                // are stored as strings.
                for (int colIdx = 0; colIdx < this.DataSet1.MCS_CHART.Columns.Count; colIdx++)
                {
                    if (colIdx < dt12x6.Columns.Count)
                        this.DataSet1.MCS_CHART.Rows[rowIdx][colIdx] = dt12x6.Rows[rowIdx][colIdx].ToString();
                    else
                        this.DataSet1.MCS_CHART.Rows[rowIdx][colIdx] = DBNull.Value;
                }
                // Column 12 becomes column 9 as a percentage of printInfo14[8], rounded half up.
                // Example: "87.6" over "100" gives 87.6 + 0.5 = 88.1, and the short cast makes
                // that "88". Replacing commas lets "87,6" parse under en-US. This overwrites
                // anything copied into column 12 above.
                try
                {
                    double dcah = Double.Parse(printInfo14[8].Replace(",","."));
                    double dfah = Double.Parse(this.DataSet1.MCS_CHART.Rows[rowIdx][9].ToString().Replace(",","."));
                    this.DataSet1.MCS_CHART.Rows[rowIdx][12] = ((short)((dfah / dcah) * 100.0 + 0.5)).ToString();
                }
                catch
                {
                    // Any failure above, such as an empty cell, text that is not a number or a
                    // null printInfo14[8], leaves the literal text "null" in the cell.
                    this.DataSet1.MCS_CHART.Rows[rowIdx][12] = "null";
                }
            }
            // The chart reaches the report as Base64 PNG text, not as a dataset field.
            string base64StringImg = ConvertImageToBase64(bmp, ImageFormat.Png);
            // Each parameter name here has to exist in the report definition loaded above.
            IList<ReportParameter> reportParam = new List<ReportParameter>();
            reportParam.Add(new ReportParameter("Param_img", base64StringImg));
            reportParam.Add(new ReportParameter("Param_sitename", printInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode", printInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province", printInfo14[2]));
            reportParam.Add(new ReportParameter("Param_testdate", printInfo14[3]));
            reportParam.Add(new ReportParameter("Param_testhour", printInfo14[4]));
            reportParam.Add(new ReportParameter("Param_mcsserial", printInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand", printInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt", printInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah", printInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells", printInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt", printInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type", printInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year", printInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp", printInfo14[13]));

            // Title entries 3 and 4 are skipped, so test date and hour carry no caption parameter.
            reportParam.Add(new ReportParameter("Param_sitename_title", printTitleInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode_title", printTitleInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province_title", printTitleInfo14[2]));
            reportParam.Add(new ReportParameter("Param_mcsserial_title", printTitleInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand_title", printTitleInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt_title", printTitleInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah_title", printTitleInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells_title", printTitleInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt_title", printTitleInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type_title", printTitleInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year_title", printTitleInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp_title", printTitleInfo14[13]));

            // The logo goes in the same list, so a single SetParameters call sets everything for
            // this report.
            reportParam.Add(new ReportParameter("pImageUrl", logoUrl));
            this.reportViewer1.LocalReport.SetParameters(reportParam);
        }
        /// <summary>
        /// Fills BMS_BIGMX from dt cell by cell and places each cell's colour from dtColor 50
        /// columns further on. The first column of sumTable goes into column 101. Column header
        /// parameters come from dt's column names. dtColor needs at least as many rows and columns
        /// as dt, and sumTable at least as many rows. No culture change is made here.
        /// </summary>
        public P_Report(BmsMonitorControl caller, DataTable dt, string[] printInfo14, DataTable dtColor, string[] printTitleInfo14, DataTable sumTable,string logoUrl)
        {
            InitializeComponent();
            this.DataTable1BindingSource.DataMember = "BMS_BIGMX";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "IntegratedMonitor.Report_BMS1.rdlc";
            this.DataSet1.BMS_BIGMX.Rows.Clear();
            // pImageUrl is set in its own SetParameters call, ahead of the list built below.
            if (logoUrl != null)
            {
                ReportParameter p1 = new ReportParameter("pImageUrl", new Uri(logoUrl).AbsoluteUri);
                this.reportViewer1.LocalReport.EnableExternalImages = true;
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { p1 });
            }
            else
            {
                Directory.CreateDirectory(tempPath);
                // Only a missing file is copied here; an existing empty file is used as it is.
                if (!File.Exists(tempPath + "\\compLogo.png")) //If there is no file, then create a new one.
                {
                    Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream("IntegratedMonitor.Resources.compLogo.png");
                    FileStream outLogo = new FileStream(tempPath + "\\compLogo.png", FileMode.CreateNew);
                    for (int i = 0; i < input.Length; i++)
                    {
                        outLogo.WriteByte((byte)input.ReadByte());
                    }
                    outLogo.Close();
                }
                // The URI is built from the cache path, so it is set even when the file was
                // already present.
                ReportParameter p1 = new ReportParameter("pImageUrl", new Uri(tempPath + "\\compLogo.png").AbsoluteUri);
                this.reportViewer1.LocalReport.EnableExternalImages = true;
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { p1 });
            }
            IList<ReportParameter> reportParam = new List<ReportParameter>();

            // Rows are appended in step with rowIdx; the Clear above keeps the new row's index
            // equal to rowIdx.
            for (int rowIdx = 0; rowIdx < dt.Rows.Count; rowIdx++)
            {
                this.DataSet1.BMS_BIGMX.Rows.Add(this.DataSet1.BMS_BIGMX.NewRow());
                for (int colIdx = 0; colIdx < dt.Columns.Count; colIdx++)
                {
                    // Runs only while the first row is processed, so an empty dt produces no
                    // Param_C parameters at all. Columns 1 to 25 become Param_C1 to Param_C25, and
                    // column 0 gets none. With fewer columns, the higher Param_C parameters are
                    // never set.
                    if (rowIdx == 0 && colIdx > 0 && colIdx <= 25 && colIdx < dt.Columns.Count)
                    {
                        // The check is case-sensitive, so only names containing lowercase "temp"
                        // get a blank header. Other names get a "#" prefix, e.g. column "3" is
                        // shown as "#3".
                        if (!dt.Columns[colIdx].ColumnName.Contains("temp"))
                        {
                            reportParam.Add(new ReportParameter("Param_C" + colIdx, "#" + dt.Columns[colIdx].ColumnName));
                        }
                        else
                        {
                            reportParam.Add(new ReportParameter("Param_C" + colIdx, " "));
                        }
                    }
                    // DBNull.ToString() is empty, so DBNull cells land in the DBNull branch just
                    // as null and empty ones do.
                    if (colIdx < dt.Columns.Count && dt.Rows[rowIdx][colIdx] != null && dt.Rows[rowIdx][colIdx].ToString() != "")
                    {
                        // Column 0 is stored as text and other columns keep their original type.
                        // The colour is copied only for non-empty data cells, e.g. data in column
                        // 3 puts its colour in column 53.
                        if (colIdx == 0)
                        {
                            this.DataSet1.BMS_BIGMX.Rows[rowIdx][colIdx] = dt.Rows[rowIdx][colIdx].ToString();
                        }
                        else
                        {
                            this.DataSet1.BMS_BIGMX.Rows[rowIdx][colIdx] = dt.Rows[rowIdx][colIdx];
                            this.DataSet1.BMS_BIGMX.Rows[rowIdx][colIdx + 50] = dtColor.Rows[rowIdx][colIdx];
                        }
                    }
                    else
                        this.DataSet1.BMS_BIGMX.Rows[rowIdx][colIdx] = DBNull.Value;
                }
                // ToString turns a DBNull sum into an empty string rather than DBNull.
                this.DataSet1.BMS_BIGMX.Rows[rowIdx][101] = sumTable.Rows[rowIdx][0].ToString();
            }

            reportParam.Add(new ReportParameter("Param_sitename", printInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode", printInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province", printInfo14[2]));
            reportParam.Add(new ReportParameter("Param_testdate", printInfo14[3]));
            reportParam.Add(new ReportParameter("Param_testhour", printInfo14[4]));
            reportParam.Add(new ReportParameter("Param_mcsserial", printInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand", printInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt", printInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah", printInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells", printInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt", printInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type", printInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year", printInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp", printInfo14[13]));

            reportParam.Add(new ReportParameter("Param_sitename_title", printTitleInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode_title", printTitleInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province_title", printTitleInfo14[2]));
            reportParam.Add(new ReportParameter("Param_mcsserial_title", printTitleInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand_title", printTitleInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt_title", printTitleInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah_title", printTitleInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells_title", printTitleInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt_title", printTitleInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type_title", printTitleInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year_title", printTitleInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp_title", printTitleInfo14[13]));

            this.reportViewer1.LocalReport.SetParameters(reportParam);
        }
        /// <summary>
        /// Builds the chart report: no table rows, just the chart image and text parameters.
        /// printInfo4 needs at least 4 entries. The binding source still reads the cleared
        /// BMS_BIGMX table, so the report gets an empty data set.
        /// </summary>
        public P_Report(BmsMonitorControl caller, Image bmp, string[] printInfo14, string[] printInfo4, string[] printTitleInfo14,string logoUrl)
        {
            InitializeComponent();
            this.DataTable1BindingSource.DataMember = "BMS_BIGMX";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "IntegratedMonitor.Report_BMS2.rdlc";
            this.DataSet1.BMS_BIGMX.Rows.Clear();
            // The image is encoded before any file work, so a failure in Save stops the
            // constructor before the logo folder is touched.
            string base64StringImg = ConvertImageToBase64(bmp, ImageFormat.Png);
            if (logoUrl != null)
            {
                ReportParameter p1 = new ReportParameter("pImageUrl", new Uri(logoUrl).AbsoluteUri);
                this.reportViewer1.LocalReport.EnableExternalImages = true;
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { p1 });
            }
            else
            {
                Directory.CreateDirectory(tempPath);
                if (!File.Exists(tempPath + "\\compLogo.png")) //If there is no file, then create a new one.
                {
                    Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream("IntegratedMonitor.Resources.compLogo.png");
                    FileStream outLogo = new FileStream(tempPath + "\\compLogo.png", FileMode.CreateNew);
                    for (int i = 0; i < input.Length; i++)
                    {
                        outLogo.WriteByte((byte)input.ReadByte());
                    }
                    outLogo.Close();
                }
                ReportParameter p1 = new ReportParameter("pImageUrl", new Uri(tempPath + "\\compLogo.png").AbsoluteUri);
                    this.reportViewer1.LocalReport.EnableExternalImages = true;
                    this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { p1 });
            }
            IList<ReportParameter> reportParam = new List<ReportParameter>();
            reportParam.Add(new ReportParameter("Param_img", base64StringImg));
            reportParam.Add(new ReportParameter("Param_sitename", printInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode", printInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province", printInfo14[2]));
            reportParam.Add(new ReportParameter("Param_testdate", printInfo14[3]));
            reportParam.Add(new ReportParameter("Param_testhour", printInfo14[4]));
            reportParam.Add(new ReportParameter("Param_mcsserial", printInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand", printInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt", printInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah", printInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells", printInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt", printInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type", printInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year", printInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp", printInfo14[13]));

            // printInfo4 entries map in order to cell number, maximum voltage, minimum voltage and
            // time.
            reportParam.Add(new ReportParameter("Param_cellno", printInfo4[0]));
            reportParam.Add(new ReportParameter("Param_maxvolt", printInfo4[1]));
            reportParam.Add(new ReportParameter("Param_minvolt", printInfo4[2]));
            reportParam.Add(new ReportParameter("Param_time", printInfo4[3]));

            reportParam.Add(new ReportParameter("Param_sitename_title", printTitleInfo14[0]));
            reportParam.Add(new ReportParameter("Param_sitecode_title", printTitleInfo14[1]));
            reportParam.Add(new ReportParameter("Param_province_title", printTitleInfo14[2]));
            reportParam.Add(new ReportParameter("Param_mcsserial_title", printTitleInfo14[5]));
            reportParam.Add(new ReportParameter("Param_brand_title", printTitleInfo14[6]));
            reportParam.Add(new ReportParameter("Param_volt_title", printTitleInfo14[7]));
            reportParam.Add(new ReportParameter("Param_ah_title", printTitleInfo14[8]));
            reportParam.Add(new ReportParameter("Param_cells_title", printTitleInfo14[9]));
            reportParam.Add(new ReportParameter("Param_svolt_title", printTitleInfo14[10]));
            reportParam.Add(new ReportParameter("Param_type_title", printTitleInfo14[11]));
            reportParam.Add(new ReportParameter("Param_year_title", printTitleInfo14[12]));
            reportParam.Add(new ReportParameter("Param_temp_title", printTitleInfo14[13]));

            this.reportViewer1.LocalReport.SetParameters(reportParam);
        }
        /// <summary>
        /// Wired in InitializeComponent. Load fires after the constructor returns, so rendering
        /// sees the final data source, report and parameters.
        /// </summary>
        private void P_Report_Load(object sender, EventArgs e)
        {
            this.reportViewer1.RefreshReport();
        }
        /// <summary>
        /// Saves the image into a memory stream in the given format, reads the bytes back and
        /// returns them as Base64 with no line breaks, e.g. 3 bytes become 4 characters.
        /// </summary>
        private string ConvertImageToBase64(Image image,ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                byte[] imageBytes = new byte[ms.Length];
                // Save leaves the position at the end of the stream. Without the rewind, Read
                // would copy nothing and the buffer would stay zeroed.
                ms.Seek(0, SeekOrigin.Begin);
                // For a MemoryStream, this one Read call returns the whole buffer.
                ms.Read(imageBytes, 0, (int)ms.Length);
                return Convert.ToBase64String(imageBytes, Base64FormattingOptions.None);
            }
        }
    }
}
