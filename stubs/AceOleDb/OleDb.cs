// Stand-in for the System.Data.OleDb types with the Microsoft ACE Excel provider (Windows only),
// as LanroRel/ExcelClass.cs calls them. It reads and writes real workbooks with NPOI: "Excel 8.0" is the
// .xls format (HSSF) only; "Excel 12.0 Xml" reads either and creates .xlsx (XSSF).
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection
    {
        private string fileName;
        private bool useHeader, xml, changed;
        internal IWorkbook Book;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            fileName = (string)b["Data Source"];
            object ext;
            useHeader = b.TryGetValue("Extended Properties", out ext) && Regex.IsMatch((string)ext, @"HDR\s*=\s*YES", RegexOptions.IgnoreCase);
            xml = ext != null && Regex.IsMatch((string)ext, @"Excel 12\.0 Xml", RegexOptions.IgnoreCase);
        }

        public void Open()
        {
            if (File.Exists(fileName))
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    Book = xml ? WorkbookFactory.Create(fs) : new HSSFWorkbook(fs);
            else
                Book = xml ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
        }

        public void Close()
        {
            if (Book != null && changed)
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    Book.Write(fs);
            Book = null;
            changed = false;
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable t = new DataTable("Tables");
            t.Columns.Add("TABLE_NAME");
            t.Columns.Add("TABLE_TYPE");
            for (int i = 0; i < Book.NumberOfSheets; i++)
                t.Rows.Add(Book.GetSheetName(i) + "$", "TABLE");
            return t;
        }

        internal ISheet Sheet(string name)
        {
            ISheet s = Book.GetSheet(name.Trim('[', ']', '\'', '$'));
            if (s == null) throw new InvalidOperationException("The sheet '" + name + "' does not exist.");
            return s;
        }

        // Runs the statements ExcelClass sends; values come from the parameters in order.
        internal int Execute(string sql, List<object> values)
        {
            Match m = Regex.Match(sql, @"^\s*CREATE\s+TABLE\s+\[?([^\[\]\(]+?)\]?\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                if (Book.GetSheet(m.Groups[1].Value) != null) throw new InvalidOperationException("Table '" + m.Groups[1].Value + "' already exists.");
                IRow head = Book.CreateSheet(m.Groups[1].Value).CreateRow(0);
                int c = 0;
                foreach (Match col in Regex.Matches(m.Groups[2].Value, @"\[([^\]]*)\]"))
                    head.CreateCell(c++).SetCellValue(col.Groups[1].Value);
                changed = true;
                return 0;
            }
            m = Regex.Match(sql, @"^\s*(UPDATE|INSERT\s+INTO)\s+\[(.+)\$([A-Z]+)(\d+)(?::[A-Z]+(\d+))?\]\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw new NotSupportedException("Statement not supported: " + sql);
            ISheet sheet = Sheet(m.Groups[2].Value);
            int col0 = 0;
            foreach (char ch in m.Groups[3].Value.ToUpper()) col0 = col0 * 26 + ch - 'A' + 1;
            col0--;
            int row0 = int.Parse(m.Groups[4].Value) - 1, row1 = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) - 1 : row0;
            changed = true;
            if (m.Groups[1].Value.ToUpper() == "UPDATE")
            {
                MatchCollection sets = Regex.Matches(m.Groups[6].Value, @"F(\d+)\s*=\s*\?", RegexOptions.IgnoreCase);
                for (int r = row0; r <= row1; r++)
                    for (int i = 0; i < sets.Count; i++)
                        SetCell(sheet, r, col0 + int.Parse(sets[i].Groups[1].Value) - 1, values[i]);
                return row1 - row0 + 1;
            }
            int row = sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1;
            for (int i = 0; i < values.Count; i++)
                SetCell(sheet, row, col0 + i, values[i]);
            return 1;
        }

        private static void SetCell(ISheet sheet, int r, int c, object value)
        {
            IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
            (row.GetCell(c) ?? row.CreateCell(c)).SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        // A sheet as text: F1..Fn, or the first row as column names when HDR=YES.
        internal DataTable Read(string name, DataTable t)
        {
            ISheet sheet = Sheet(name);
            DataFormatter fmt = new DataFormatter(CultureInfo.InvariantCulture);
            int width = 0, first = useHeader ? 1 : 0;
            for (int r = 0; r <= sheet.LastRowNum; r++)
                if (sheet.GetRow(r) != null) width = Math.Max(width, sheet.GetRow(r).LastCellNum);
            for (int c = t.Columns.Count; c < width; c++)
            {
                ICell h = useHeader && sheet.GetRow(0) != null ? sheet.GetRow(0).GetCell(c) : null;
                string n = h == null ? "" : fmt.FormatCellValue(h);
                t.Columns.Add(n == "" || t.Columns.Contains(n) ? "F" + (c + 1) : n, typeof(string));
            }
            if (sheet.PhysicalNumberOfRows == 0) return t;
            for (int r = first; r <= sheet.LastRowNum; r++)
            {
                DataRow dr = t.NewRow();
                IRow row = sheet.GetRow(r);
                for (int c = 0; row != null && c < width; c++)
                    if (row.GetCell(c) != null) dr[c] = fmt.FormatCellValue(row.GetCell(c));
                t.Rows.Add(dr);
            }
            return t;
        }
    }

    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string parameterName, object value)
        {
            Add(value);
        }
    }

    public class OleDbCommand
    {
        private string text;
        private OleDbConnection conn;
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            text = cmdText;
            conn = connection;
        }

        public int ExecuteNonQuery()
        {
            return conn.Execute(text, Parameters);
        }

        internal DataTable Fill(DataTable t)
        {
            return conn.Read(text, t);
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public bool AcceptChangesDuringFill { get; set; } = true;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable t = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            int before = t.Rows.Count;
            SelectCommand.Fill(t);
            if (AcceptChangesDuringFill) t.AcceptChanges();
            return t.Rows.Count - before;
        }
    }
}
