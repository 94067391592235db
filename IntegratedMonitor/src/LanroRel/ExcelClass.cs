/*
 * Reads and writes Excel workbooks through the ACE OLE DB provider, treating sheets as tables.
 * ReadDataSet, ReadDataTable and ExistsSheet each call ExcelFileType on the file's first bytes,
 * then open a connection built from the shared format string and walk the provider's table list.
 * The save methods hand an object array to a separate thread, which writes a CSV file or creates
 * sheets and fills them. The two Update methods open their own connection and update cell ranges
 * row by row. The ranges are built with the column-letter conversions near the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LanroRel
{
    /// <summary>
    /// Holds no instance state, so each call opens and closes its own connection or file.
    /// </summary>
    public class ExcelClass
    {
        /// <summary>
        /// {0} is the file path, {1} the HDR value YES or NO, which decides whether the first row
        /// gives column names, and {2} the IMEX value; every caller shown passes "1" for IMEX.
        /// </summary>
        private const String ConnectStrFrm_Excel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{0}\";Mode=ReadWrite|Share Deny None;Extended Properties='Excel 12.0 Xml; HDR={1}; IMEX={2}';Persist Security Info=False";
        private delegate void ObjectMethodInvoker(object data);

        /// <summary>
        /// Returns 0 when the first five bytes equal row 0 of the table, 1 when they equal row 1,
        /// -1 when neither matches, and -2 when the file cannot be opened or read.
        /// </summary>
        public int ExcelFileType(String XlsFile)
        {
            byte[,] xlsexhead ={ 
                                    {0xD0, 0xCF, 0x11, 0xE0, 0xA1 }, //Xls
                                    {0x50, 0x4B, 0x03, 0x04, 0x14 }  //Xlsx
                              };

            int xfiletype = -1;

            System.IO.FileInfo fi = new System.IO.FileInfo(XlsFile);
            System.IO.FileStream fs = null;
            try
            {
                // Only the header is read, so the file is opened read-only and shared: a read-only
                // file or one another program holds open still reads. If it cannot be opened at
                // all, -2 is returned.
                fs = fi.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            }
            catch
            {
                return -2; //Already, Opened
            }
            try
            {
                byte[] filehead;
                byte b;
                int i, j;

                filehead = new byte[5];
                // The count Read returns is not checked; a file shorter than five bytes leaves
                // zeros in the buffer, and since no entry in the table is zero, such a file ends
                // as -1.
                fs.Read(filehead, 0, 5);

                // Each row is compared byte by byte. The inner loop breaks at the first mismatch,
                // and only reaching j == 4 with every byte equal records the row index, after
                // which the outer loop stops.
                for (i = 0; i < 2; i++)
                {
                    for (j = 0; j < 5; j++)
                    {
                        b = filehead[j];
                        if (b != xlsexhead[i, j])
                        {
                            break;
                        }
                        else {
                            if (j == 4)
                            {
                                xfiletype = i;
                            }
                        }
                    }

                    if (xfiletype >= 0)
                    {
                        break;
                    }
                }

            }
            catch
            {
                xfiletype = -2; //Already, Opened
            }
            finally
            {
                // fs is not null here, because a failed open has already returned -2.
                fs.Close();
            }

            return xfiletype;
        }

        /// <summary>
        /// Returns one DataTable per worksheet, named after the sheet. It throws when ExcelFileType
        /// gives -2 or -1; provider errors are rethrown after finally closes the connection.
        /// </summary>
        public DataSet ReadDataSet(String FileName, Boolean UseHeader)
        {
            DataSet ds = null;
            String[] YesNo = { "NO", "YES" };

            String sHDR = "", sConn = "";

            if (UseHeader)
            {
                sHDR = YesNo[1];
            }
            else
            {
                sHDR = YesNo[0];
            }


            // Results 0 and 1 both lead to the same connection string, with the 'Excel 12.0 Xml'
            // property and IMEX=1.
            int filetype = ExcelFileType(FileName);
            switch (filetype)
            {
                case -2:
                    throw new Exception(FileName + "의 형식검사중 오류가 발생하였습니다.");
                case -1:
                    throw new Exception(FileName + "은 엑셀 파일형식이 아닙니다.");
                default:
                    sConn = String.Format(ConnectStrFrm_Excel, FileName, sHDR, "1");
                    break;
            }

            OleDbConnection dbcon = null;
            OleDbDataAdapter dbAdt = null;

            try
            {

                dbcon = new OleDbConnection(sConn);
                dbcon.Open();
                // The restriction array filters on the fourth schema column, the table type, so
                // only entries of type TABLE are listed.
                DataTable tblXls = dbcon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                ds = new DataSet();
                foreach (DataRow drEach in tblXls.Rows)
                {
                    dbAdt = new OleDbDataAdapter(drEach["TABLE_NAME"].ToString(), dbcon);
                    // With TableDirect the command text is the table name itself, so no SELECT
                    // statement is written.
                    dbAdt.SelectCommand.CommandType = CommandType.TableDirect;
                    // With AcceptChangesDuringFill false, the filled rows keep the Added state
                    // instead of becoming Unchanged.
                    dbAdt.AcceptChangesDuringFill = false;
                    // Example: a listed name 'My Sheet$' with its quotes becomes the DataTable
                    // name My Sheet.
                    String strTableName = drEach["TABLE_NAME"].ToString().Replace("$", string.Empty).Replace("'", string.Empty);
                    // Only names containing '$' are filled; other entries get an adapter but no
                    // table in the DataSet.
                    if (drEach["TABLE_NAME"].ToString().Contains("$"))
                    {
                        dbAdt.Fill(ds, strTableName);
                    }
                }
            }
            catch (Exception expErr)
            {
                throw expErr;
            }
            finally
            {
                if (dbcon != null)
                {
                    dbcon.Close();
                }
            }
            // A workbook with no listed sheets gives an empty DataSet, not null.
            return ds;
        }

        /// <summary>
        /// Returns the first sheet whose name, with '$' and quotes removed, equals SheetName by
        /// case-sensitive comparison, or null when none does. Example: SheetName "Data" matches a
        /// listed 'Data$'.
        /// </summary>
        public DataTable ReadDataTable(String FileName, Boolean UseHeader, String SheetName)
        {
            DataSet ds = null;
            String[] YesNo = { "NO", "YES" };

            String sHDR = "", sConn = "";

            if (UseHeader)
            {
                sHDR = YesNo[1];
            }
            else
            {
                sHDR = YesNo[0];
            }

            int filetype = ExcelFileType(FileName);
            switch (filetype)
            {
                case -2:
                    throw new Exception(FileName + "의 형식검사중 오류가 발생하였습니다.");
                case -1:
                    throw new Exception(FileName + "은 엑셀 파일형식이 아닙니다.");
                default:
                    sConn = String.Format(ConnectStrFrm_Excel, FileName, sHDR, "1");
                    break;
            }

            OleDbConnection dbcon = null;
            OleDbDataAdapter dbAdt = null;

            try
            {

                dbcon = new OleDbConnection(sConn);
                dbcon.Open();
                DataTable tblXls = dbcon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow drEach in tblXls.Rows)
                {
                    String strTableName = drEach["TABLE_NAME"].ToString().Replace("$", string.Empty).Replace("'", string.Empty);
                    if (strTableName != SheetName)
                    {
                        continue;
                    }
                    ds = new DataSet();
                    dbAdt = new OleDbDataAdapter(drEach["TABLE_NAME"].ToString(), dbcon);
                    dbAdt.SelectCommand.CommandType = CommandType.TableDirect;
                    dbAdt.AcceptChangesDuringFill = false;

                    // A match without '$' is not filled and the search goes on, so the call can
                    // still end in null.
                    if (drEach["TABLE_NAME"].ToString().Contains("$"))
                    {
                        dbAdt.Fill(ds, strTableName);
                        // Returning here still runs finally, which closes the connection; the
                        // filled table keeps its rows after the close.
                        return ds.Tables[0];
                    }
                }
            }
            catch (Exception expErr)
            {
                throw expErr;
            }
            finally
            {
                if (dbcon != null)
                {
                    dbcon.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike ReadDataTable, this accepts a matching name whether or not it contained '$'. Its
        /// exceptions carry short English messages without the file name. Only the schema is read,
        /// so the HDR value has no effect.
        /// </summary>
        public bool ExistsSheet(String FileName, String SheetName)
        {
            String sConn = "";
            int filetype = ExcelFileType(FileName);
            switch (filetype)
            {
                case -2:
                    throw new Exception("Already, Opend");
                case -1:
                    throw new Exception("File Error");
                default:
                    sConn = String.Format(ConnectStrFrm_Excel, FileName, "YES", "1");
                    break;
            }

            OleDbConnection dbcon = null;

            try
            {

                dbcon = new OleDbConnection(sConn);
                dbcon.Open();
                DataTable tblXls = dbcon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow drEach in tblXls.Rows)
                {
                    String strTableName = drEach["TABLE_NAME"].ToString().Replace("$", string.Empty).Replace("'", string.Empty);
                    if (strTableName != SheetName)
                    {
                        continue;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception expErr)
            {
                throw expErr;
            }
            finally
            {
                if (dbcon != null)
                {
                    dbcon.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns as soon as the thread starts. The table is read and the file overwritten on that
        /// thread, and SaveCsvCore swallows any failure, so the caller gets no sign of it.
        /// </summary>
        public void SaveCsv(DataTable dt, string filePathName)
        {
            System.Threading.Thread th = new System.Threading.Thread(SaveCsvCore);
            th.Start(new object[] { dt, filePathName });
        }
        /// <summary>
        /// This appends to the file instead of overwriting it, and it clears the table's rows once
        /// they are written. It waits for the write, so the caller adds no row to the table
        /// meanwhile.
        /// </summary>
        public void SaveCsv_append(DataTable dt, string filePathName)
        {
            System.Threading.Thread th = new System.Threading.Thread(SaveCsvCore_append);
            th.Start(new object[] { dt, filePathName });
            th.Join();
        }

        /// <summary>
        /// data must be an object array holding the table and then the path. Each row becomes one
        /// line, with values joined by commas through ToString, so a DBNull cell writes nothing and
        /// values are written without quoting. Example: a two-column row (1, x) becomes 1,x
        /// followed by a newline.
        /// </summary>
        private void SaveCsvCore(object data)
        {
            try
            {
                DataTable dt = (DataTable)((object[])data)[0];
                string filePathName = (string)((object[])data)[1];

                StringBuilder fileContent = new StringBuilder();
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        fileContent.Append(row[i].ToString());
                        fileContent.Append(i == dt.Columns.Count - 1 ? Environment.NewLine : ",");
                    }
                }
                // WriteAllText replaces any existing file; a table with no rows writes an empty
                // file.
                System.IO.File.WriteAllText(filePathName, fileContent.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Uses the same line format as SaveCsvCore. AppendAllText creates the file when it is
        /// missing.
        /// </summary>
        private void SaveCsvCore_append(object data)
        {
            try
            {
                DataTable dt = (DataTable)((object[])data)[0];
                string filePathName = (string)((object[])data)[1];

                StringBuilder fileContent = new StringBuilder();
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        fileContent.Append(row[i].ToString());
                        fileContent.Append(i == dt.Columns.Count - 1 ? Environment.NewLine : ",");
                    }
                }
                System.IO.File.AppendAllText(filePathName, fileContent.ToString());
                // The rows leave the caller's table only once they are in the file; after a
                // failed append they stay for the next one.
                dt.Rows.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Returns at once. Errors are reported by message boxes shown from the worker thread.
        /// </summary>
        public void SaveExcel(string FileName, DataTable[] DtWithTableName, Boolean ExistDel, Boolean hasHeader)
        {
            System.Threading.Thread th = new System.Threading.Thread(SaveExcelCore);
            th.Start(new object[] { FileName, DtWithTableName, ExistDel, hasHeader });
        }

        /// <summary>
        /// The array order must match SaveExcel: path, tables, delete flag, header flag. The method
        /// is public, so it can also be given such an array directly and run on the caller's
        /// thread.
        /// </summary>
        public void SaveExcelCore(object data)
        {
            string FileName = (string)((object[])data)[0];
            DataTable[] DtWithTableName = (DataTable[])((object[])data)[1];
            Boolean ExistDel = (Boolean)((object[])data)[2];
            Boolean hasHeader = (Boolean)((object[])data)[3];

            try
            {
                // When ExistDel is set, any existing file is deleted first. If the delete fails,
                // the method says so and returns without writing anything.
                if (ExistDel == true)
                {
                    if (System.IO.File.Exists(FileName) == true)
                    {
                        System.IO.File.Delete(FileName);
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("BMS Error : " + e.Message);
                return;
            }

            String tempPathFile = FileName;
            OleDbConnection dbcon = null;
            try
            {
                OleDbCommand dbcmd = null;
                string connectStr = "";

                // Only .xls and .xlsx, in any letter case, are written: .xls uses Excel 8.0 and
                // .xlsx uses Excel 12.0 Xml. Any other ending returns with no message. HDR=NO
                // makes the provider name columns F1, F2 and so on, which the UPDATE below relies
                // on.
                if (FileName.ToLower().EndsWith(".xls") || FileName.ToLower().EndsWith(".xlsx"))
                {
                    connectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";Extended Properties='" + (FileName.ToLower().EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0") + ";HDR=NO'";
                }
                else
                {
                    return;
                }

                dbcon = new OleDbConnection(connectStr);
                dbcon.Open();

                for (int i = 0; i < DtWithTableName.Length; i++)
                {
                    // Clone copies only the schema, so column types can still be changed to string
                    // before any rows exist. ImportRow then stores each value in its string form
                    // as it copies.
                    DataTable dt = DtWithTableName[i].Clone();
                    for (int g = 0; g < dt.Columns.Count; g++)
                    {
                        dt.Columns[g].DataType = typeof(System.String);
                    }
                    // With hasHeader, the column names become row 0 of the copy, ahead of the
                    // data.
                    if (hasHeader == true)
                    {
                        DataRow Dr = dt.NewRow();
                        for (int n = 0; n < dt.Columns.Count; n++)
                        {
                            Dr[n] = dt.Columns[n].ColumnName;
                        }
                        dt.Rows.Add(Dr);

                    }
                    for (int j = 0; j < DtWithTableName[i].Rows.Count; j++)
                    {
                        dt.ImportRow(DtWithTableName[i].Rows[j]);
                    }

                    String TableName = dt.TableName;
                    StringBuilder columnName = new StringBuilder();
                    StringBuilder columnNames = new StringBuilder();

                    foreach (DataColumn col in dt.Columns)
                    {
                        if (columnName.Length > 0)
                        {
                            columnName.Append(",");
                            columnNames.Append(",");
                        }
                        columnName.Append("[" + col.ColumnName.Replace("'", "''") + "] CHAR(255)");
                        columnNames.Append(col.ColumnName.Replace("'", "''"));
                    }

                    // The sheet name comes from the table's TableName, and every column is text of
                    // up to 255 characters. CREATE TABLE makes a new sheet whose first row holds
                    // the column names.
                    dbcmd = new OleDbCommand("CREATE TABLE " + TableName + "(" + columnName.ToString() + ")", dbcon);
                    dbcmd.ExecuteNonQuery();

                    // The block always starts at A1, so strLeftTopCellReverse is "A" and
                    // nLeftTopRow is 1.
                    string strLeftTopCell = "A1";

                    string strLeftTopCellReverse = System.Text.RegularExpressions.Regex.Replace(strLeftTopCell, "[0-9]", "");
                    int nLeftTopRow = int.Parse((System.Text.RegularExpressions.Regex.Replace(strLeftTopCell, @"\D", "")));

                    // Example: three columns give ExcelColumnFromNumber(1 + 3 - 1) = "C".
                    String ColumnRightTopCell = ExcelColumnFromNumber(NumberFromExcelColumn(strLeftTopCellReverse) + dt.Columns.Count - 1);
                    int RowsCount = dt.Rows.Count;
                    int ColumnCount = dt.Columns.Count;

                    for (int k = 0; k < RowsCount; k++)
                    {
                        String strParameter = "";
                        List<string> values = new List<string>();
                        // Row 0 of the copy overwrites sheet row 1, which CREATE TABLE filled with
                        // column names; without hasHeader, that row is the first data row. Example
                        // for three columns on sheet T: UPDATE [T$A1:C1] SET F1=? , F2=? , F3=? .
                        if (k == 0)
                        {
                            //Header
                            for (int j = 0; j < ColumnCount; j++)
                            {
                                values.Add(Convert.ToString(dt.Rows[k][j]));
                                if ((j == ColumnCount - 1))
                                {
                                    strParameter += " F" + (j + 1) + "=? ";
                                }
                                else
                                {
                                    strParameter += " F" + (j + 1) + "=? , ";
                                }
                            }
                            string stTtext =
                            "UPDATE [" + TableName + "$" + strLeftTopCellReverse + (nLeftTopRow + k) + ":" +
                            ColumnRightTopCell + (nLeftTopRow + k) + "] SET " + strParameter;
                            dbcmd = new OleDbCommand(stTtext, dbcon);
                        }
                        else
                        {
                            //Data
                            for (int j = 0; j < ColumnCount; j++)
                            {
                                values.Add(Convert.ToString(dt.Rows[k][j]));
                                if ((j == ColumnCount - 1))
                                {
                                    strParameter += " ? ";
                                }
                                else
                                {
                                    strParameter += " ? , ";
                                }
                            }
                            // For k = 2 and three columns, this builds INSERT INTO [T$A2:C2]
                            // VALUES( ? , ? , ? ).
                            string stTtext = "INSERT INTO [" + TableName + "$" + strLeftTopCellReverse + (nLeftTopRow + k - 1) + ":" +
                            ColumnRightTopCell + (nLeftTopRow + k - 1) + "] VALUES( " + strParameter + " )";

                            dbcmd = new OleDbCommand(stTtext, dbcon);
                        }
                        // OLE DB parameters bind by position, not by the name "?", so the values
                        // must be added in column order.
                        foreach (string value in values)
                        {
                            dbcmd.Parameters.AddWithValue("?", value);
                        }
                        dbcmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception expErr)
            {
                // Tables already written stay in the file; the tables after the failing one are
                // not written.
                System.Windows.Forms.MessageBox.Show("BMS Error : " + expErr.Message);
            }
            finally
            {
                if (dbcon != null)
                {
                    dbcon.Close();
                }

                try
                {
                    if (System.IO.File.Exists(tempPathFile))
                    {
                        System.IO.File.Move(tempPathFile, FileName);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26. Example: 28 gives
        /// remainder 1, letter B, then (28 - 2) / 26 = 1, letter A, so "AB"; 26 gives "Z". Zero or
        /// a negative number gives an empty string.
        /// </summary>
        public string ExcelColumnFromNumber(int column)
        {
            string columnString = "";
            decimal columnNumber = column;
            while (columnNumber > 0)
            {
                decimal currentLetterNumber = (columnNumber - 1) % 26;
                char currentLetter = (char)(currentLetterNumber + 65);
                columnString = currentLetter + columnString;
                // Subtracting the remainder plus one first makes the division exact.
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }
            return columnString;
        }

        /// <summary>
        /// Reverses ExcelColumnFromNumber: each letter, counted with A = 1, is weighted by a power
        /// of 26 by its place from the right. Example: "ab" is uppercased to "AB"; B adds 2 and A
        /// adds 26, giving 28. An empty string gives 0.
        /// </summary>
        public int NumberFromExcelColumn(string column)
        {
            int retVal = 0;
            string col = column.ToUpper();
            for (int iChar = col.Length - 1; iChar >= 0; iChar--)
            {
                char colPiece = col[iChar];
                int colNum = colPiece - 64;
                retVal = retVal + colNum * (int)Math.Pow(26, col.Length - (iChar + 1));
            }
            return retVal;
        }

        /// <summary>
        /// Writes source row i into sheet row start + i, from the start column across as many
        /// columns as source has. Returns false only when the file is missing; provider errors
        /// propagate after the connection is closed.
        /// </summary>
        public bool UpdateExcel_Table(string filePathName, string SheetName, string leftTopCellName, DataTable source)
        {
            if (!System.IO.File.Exists(filePathName))
            {
                return false;
            }

            string connectStr = "";
            if (filePathName.ToLower().EndsWith(".xls") || filePathName.ToLower().EndsWith(".xlsx"))
            {
                connectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePathName + ";Extended Properties='" + (filePathName.ToLower().EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0") + ";HDR=No'";
            }

            // Example: "B3" splits into column "B" and row 3. With four columns the right column
            // is ExcelColumnFromNumber(2 + 4 - 1) = "E", so row i updates B(3+i):E(3+i). A cell
            // name with no digits makes int.Parse throw.
            string strLeftTopCellReverse = System.Text.RegularExpressions.Regex.Replace(leftTopCellName, "[0-9]", "");

            int nLeftTopRow = int.Parse((System.Text.RegularExpressions.Regex.Replace(leftTopCellName, @"\D", "")));

            string strRightTopCell = ExcelColumnFromNumber(NumberFromExcelColumn(strLeftTopCellReverse) + source.Columns.Count - 1);

            int RowsCount = source.Rows.Count;
            int ColumnCount = source.Columns.Count;

            // Open is outside the try, so a failed open throws without reaching finally.
            OleDbConnection objConn = new OleDbConnection(connectStr);
            objConn.Open();


            string strParameter;
            OleDbCommand objCmdSelect;

            try
            {
                for (int i = 0; i < RowsCount; i++)
                {
                    strParameter = "";
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        if (j == ColumnCount - 1)
                        {
                            strParameter += " F" + (j + 1) + "=? ";
                        }
                        else
                        {
                            strParameter += " F" + (j + 1) + "=? , ";
                        }
                    }
                    objCmdSelect = new OleDbCommand("UPDATE [" + SheetName + "$" + strLeftTopCellReverse + (nLeftTopRow + i) + ":" +
                            strRightTopCell + (nLeftTopRow + i) + "] SET " + strParameter, objConn);
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        // Values are passed as their own types, not converted to strings first as
                        // SaveExcelCore does.
                        objCmdSelect.Parameters.AddWithValue("?", source.Rows[i][j]);
                    }
                    objCmdSelect.ExecuteNonQuery();
                }
            }
            finally
            {
                objConn.Close();
            }

            return true;
        }

        /// <summary>
        /// A one-cell range has a single column, F1 under HDR=No, and a null Text is written as an
        /// empty string. Any extension other than .xlsx, or none, uses Excel 8.0.
        /// </summary>
        public bool UpdateExcel_Cell(string filePathName, string SheetName, string CellName, string Text)
        {
            if (!System.IO.File.Exists(filePathName))
            {
                return false;
            }

            string connectStr = "";
            connectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePathName + ";Extended Properties='" + (filePathName.ToLower().EndsWith(".xlsx") ? "Excel 12.0 Xml" : "Excel 8.0") + ";HDR=No'";

            OleDbConnection objConn = new OleDbConnection(connectStr);
            objConn.Open();

            try
            {
                // Example: sheet S and cell C5 give UPDATE [S$C5:C5] SET F1=?.
                OleDbCommand objCmdSelect = new OleDbCommand("UPDATE [" + SheetName + "$" + CellName + ":" + CellName + "] SET F1=?", objConn);
                objCmdSelect.Parameters.AddWithValue("?", Text ?? string.Empty);
                objCmdSelect.ExecuteNonQuery();
            }
            finally
            {
                objConn.Close();
            }

            return true;
        }
    }
}
