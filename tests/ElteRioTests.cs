using System;
using System.Data;
using System.IO;
using System.Linq;
using LanroRel;
using Xunit;

public class ElteRioTests
{
    private static string NewPath(string ext)
    {
        return Path.Combine(Path.GetTempPath(), "elterio_" + Guid.NewGuid().ToString("N") + ext);
    }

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
        File.WriteAllText(file, "old");
        DataTable raw = Table("Rawdata3", new[] { "2.00/1.60/A1/3", "1", "2" }, new[] { "00:01:30", "1.95", "1.90" }, new[] { "00:03:00", "1.94", "" });
        DataTable info = Table("Info1", new[] { "1", "memo one" }, new[] { "2", "memo two" });
        ElteRio er = new ElteRio();
        er.SaveExcelCore(new object[] { file, new[] { raw, info }, true, false });

        Assert.True(er.ExistsSheet(file, "Rawdata3"));
        Assert.True(er.ExistsSheet(file, "Info1"));
        Assert.False(er.ExistsSheet(file, "Rawdata"));
        Assert.Null(er.ReadDataTable(file, false, "Rawdata"));
        foreach (DataTable src in new[] { raw, info })
        {
            DataTable back = er.ReadDataTable(file, false, src.TableName);
            Assert.Equal(src.Columns.Count, back.Columns.Count);
            Assert.Equal(src.Rows.Count, back.Rows.Count);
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
            ElteRio er = new ElteRio();
            Assert.False(er.UpdateExcel_Cell(file, "Info1", "B2", "x"));
            er.SaveExcelCore(new object[] { file, new[] { Table("Info1", new[] { "1", "a" }, new[] { "2", "b" }) }, true, false });
            Assert.Equal(ext == ".xls" ? 0 : 1, er.ExcelFileType(file));
            Assert.True(er.UpdateExcel_Cell(file, "Info1", "B2", "changed"));
            Assert.True(er.UpdateExcel_Table(file, "Info1", "A3", Table("Info1", new[] { "3", "z" })));
            DataTable back = er.ReadDataTable(file, false, "Info1");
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
        ElteRio er = new ElteRio();
        DataTable t = Table("log", new[] { "1", "a" }, new[] { "2", "b" });
        string dir = NewPath(""), csv = Path.Combine(dir, "log.csv");
        er.SaveCsv_append(t, csv);   // no such folder: the rows stay for the next append
        System.Threading.Thread.Sleep(300);
        Assert.Equal(2, t.Rows.Count);
        Directory.CreateDirectory(dir);
        er.SaveCsv_append(t, csv);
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
        ElteRio er = new ElteRio();
        er.SaveExcelCore(new object[] { xls, new[] { Table("Info1", new[] { "1", "a" }) }, true, false });
        File.WriteAllText(txt, "time,volt\n");
        Assert.Equal(0, er.ExcelFileType(xls));
        Assert.Equal(-1, er.ExcelFileType(txt));
        Assert.Equal(-2, er.ExcelFileType(NewPath(".xls")));
        Assert.Throws<Exception>(() => er.ReadDataTable(txt, false, "Info1"));
        File.Delete(xls);
        File.Delete(txt);
    }

    [Fact]
    public void ExcelColumnNumbering()
    {
        ElteRio er = new ElteRio();
        Assert.Equal("A", er.ExcelColumnFromNumber(1));
        Assert.Equal("Z", er.ExcelColumnFromNumber(26));
        Assert.Equal("AB", er.ExcelColumnFromNumber(28));
        Assert.Equal("", er.ExcelColumnFromNumber(0));
        Assert.Equal(28, er.NumberFromExcelColumn("ab"));
        Assert.Equal(703, er.NumberFromExcelColumn("AAA"));
    }
}
