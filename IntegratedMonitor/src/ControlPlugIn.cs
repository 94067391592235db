using System.Data;
using System.Windows.Forms;

public static class ControlPlugIn
{
    /// <summary>
    /// Copies the grid's cells as text into a new table named tableName, columns in the grid's own
    /// order (not the displayed one). The copy stays valid while the grid keeps changing.
    /// </summary>
    public static DataTable ToDataTable(DataGridView dgv, string tableName)
    {
        DataTable dt = new DataTable(tableName);
        foreach (DataGridViewColumn col in dgv.Columns)
            dt.Columns.Add(col.Name);
        foreach (DataGridViewRow row in dgv.Rows)
        {
            if (row.IsNewRow)
                continue;
            DataRow dr = dt.NewRow();
            for (int i = 0; i < dgv.Columns.Count; i++)
                dr[i] = row.Cells[i].Value == null ? "" : row.Cells[i].Value.ToString();
            dt.Rows.Add(dr);
        }
        return dt;
    }
}
