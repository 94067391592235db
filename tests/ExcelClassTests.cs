/*
 * Exercises ExcelClass against temporary files: tables saved with SaveExcelCore are read back with
 * ReadDataTable, single cells and blocks of rows are patched in place, and CSV rows are appended
 * and then dropped from their table. Each test makes its own uniquely named path through NewPath
 * and deletes it at the end, so the tests share no files. File-type codes are checked on an .xls
 * file, a text file and a missing path, and column-letter conversion is checked with no file at
 * all.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using LanroRel;
using Xunit;

public class ExcelClassTests
{
    /// <summary>
    /// A dashless GUID makes every path unique, so repeated or parallel runs never collide. An
    /// empty ext gives a bare name, which the CSV test uses as a folder.
    /// </summary>
    private static string NewPath(string ext)
    {
        return Path.Combine(Path.GetTempPath(), "elterio_" + Guid.NewGuid().ToString("N") + ext);
    }

    /// <summary>
    /// The column count comes from the first row, and columns are named C0, C1 and so on. The
    /// read-back test expects F1, which shows that column names are not stored. A later row may not
    /// have more values than the first, or Rows.Add throws.
    /// </summary>
    private static DataTable Table(string name, params string[][] rows)
    {
        DataTable t = new DataTable(name);
        foreach (string c in rows[0]) t.Columns.Add("C" + t.Columns.Count, typeof(string));
        foreach (string[] r in rows) t.Rows.Add(r);
        return t;
    }

    [Fact]
    public void SavedBmsLogReadsBackSameCells()
    {
        string file = NewPath(".xls");
        // The target already exists with non-Excel content, so the save has to succeed over an
        // existing file.
        File.WriteAllText(file, "old");
        // The empty last cell is compared through ToString, so it may come back as either DBNull
        // or an empty string.
        DataTable raw = Table("Rawdata3", new[] { "2.00/1.60/A1/3", "1", "2" }, new[] { "00:01:30", "1.95", "1.90" }, new[] { "00:03:00", "1.94", "" });
        DataTable info = Table("Info1", new[] { "1", "memo one" }, new[] { "2", "memo two" });
        ExcelClass excel = new ExcelClass();
        excel.SaveExcelCore(new object[] { file, new[] { raw, info }, true, false });

        Assert.True(excel.ExistsSheet(file, "Rawdata3"));
        Assert.True(excel.ExistsSheet(file, "Info1"));
        Assert.False(excel.ExistsSheet(file, "Rawdata"));
        // Rawdata is a prefix of Rawdata3, so sheet lookup must match whole names. A missing sheet
        // gives null rather than an exception.
        Assert.Null(excel.ReadDataTable(file, false, "Rawdata"));
        foreach (DataTable src in new[] { raw, info })
        {
            DataTable back = excel.ReadDataTable(file, false, src.TableName);
            Assert.Equal(src.Columns.Count, back.Columns.Count);
            Assert.Equal(src.Rows.Count, back.Rows.Count);
            // Read-back columns are named F1, F2 and so on, so only values are compared. The row
            // counts match the source exactly, which shows that no row is taken as a header in
            // this read.
            Assert.Equal("F1", back.Columns[0].ColumnName);
            for (int r = 0; r < src.Rows.Count; r++)
                for (int c = 0; c < src.Columns.Count; c++)
                    Assert.Equal(src.Rows[r][c].ToString(), back.Rows[r][c].ToString());
        }
        File.Delete(file);
    }

    [Fact]
    public void UpdateExcelCellChangesOneCellOfAnXlsOrXlsxFile()
    {
        foreach (string ext in new[] { ".xls", ".xlsx" })
        {
            string file = NewPath(ext);
            ExcelClass excel = new ExcelClass();
            // Before the file exists, the update reports false instead of creating the file.
            Assert.False(excel.UpdateExcel_Cell(file, "Info1", "B2", "x"));
            excel.SaveExcelCore(new object[] { file, new[] { Table("Info1", new[] { "1", "a" }, new[] { "2", "b" }) }, true, false });
            // Only the extension differs between the two passes, and the type code is 0 for .xls
            // and 1 for .xlsx.
            Assert.Equal(ext == ".xls" ? 0 : 1, excel.ExcelFileType(file));
            Assert.True(excel.UpdateExcel_Cell(file, "Info1", "B2", "changed"));
            // A one-row table written at A3 becomes a third row. The checks below show that the B2
            // edit and the untouched cells survive it.
            Assert.True(excel.UpdateExcel_Table(file, "Info1", "A3", Table("Info1", new[] { "3", "z" })));
            DataTable back = excel.ReadDataTable(file, false, "Info1");
            Assert.Equal("changed", back.Rows[1][1]);
            Assert.Equal("a", back.Rows[0][1]);
            Assert.Equal("2", back.Rows[1][0]);
            Assert.Equal("z", back.Rows[2][1]);
            File.Delete(file);
        }
    }

    [Fact]
    public void AppendedCsvRowsLeaveTheTableOnlyOnceWritten()
    {
        ExcelClass excel = new ExcelClass();
        DataTable t = Table("log", new[] { "1", "a" }, new[] { "2", "b" });
        // A path with no extension names a folder that does not exist yet.
        string dir = NewPath(""), csv = Path.Combine(dir, "log.csv");
        excel.SaveCsv_append(t, csv);   // no such folder: the rows stay for the next append
        // The pause gives SaveCsv_append time to finish before the table is inspected. With no
        // folder, nothing is written and both rows stay in the table.
        System.Threading.Thread.Sleep(300);
        Assert.Equal(2, t.Rows.Count);
        Directory.CreateDirectory(dir);
        excel.SaveCsv_append(t, csv);
        // This row is added after the second append. It is the only one left afterwards, and the
        // file holds only rows 1 and 2, so written rows leave the table and are never written
        // twice.
        t.Rows.Add("3", "c");
        System.Threading.Thread.Sleep(300);
        Assert.Equal("1,a" + Environment.NewLine + "2,b" + Environment.NewLine, File.ReadAllText(csv));
        Assert.Equal("3", t.Rows.Cast<DataRow>().Single()[0]);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ExcelFileTypeByHeader()
    {
        string xls = NewPath(".xls"), txt = NewPath(".txt");
        ExcelClass excel = new ExcelClass();
        excel.SaveExcelCore(new object[] { xls, new[] { Table("Info1", new[] { "1", "a" }) }, true, false });
        File.WriteAllText(txt, "time,volt\n");
        Assert.Equal(0, excel.ExcelFileType(xls));
        Assert.Equal(-1, excel.ExcelFileType(txt));
        // A path with no file gives -2, and a non-Excel file gives -1.
        Assert.Equal(-2, excel.ExcelFileType(NewPath(".xls")));
        // A non-Excel file makes ReadDataTable throw a plain Exception, whereas a missing sheet
        // returns null.
        Assert.Throws<Exception>(() => excel.ReadDataTable(txt, false, "Info1"));
        File.Delete(xls);
        File.Delete(txt);
    }

    [Fact]
    public void ExcelColumnNumbering()
    {
        ExcelClass excel = new ExcelClass();
        // Columns are numbered from 1 in base 26 with no zero digit. For example, 28 = 1×26 + 2
        // gives AB, 0 gives an empty string, and AAA = 676 + 26 + 1 = 703. Lower-case letters are
        // accepted.
        Assert.Equal("A", excel.ExcelColumnFromNumber(1));
        Assert.Equal("Z", excel.ExcelColumnFromNumber(26));
        Assert.Equal("AB", excel.ExcelColumnFromNumber(28));
        Assert.Equal("", excel.ExcelColumnFromNumber(0));
        Assert.Equal(28, excel.NumberFromExcelColumn("ab"));
        Assert.Equal(703, excel.NumberFromExcelColumn("AAA"));
    }
}
