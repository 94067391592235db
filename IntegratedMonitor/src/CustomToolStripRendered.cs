using System;
using System.Windows.Forms;
using System.Drawing;

public class CustomToolStripRendered : ToolStripProfessionalRenderer
{
    public CustomToolStripRendered(CustomColorTable colorTable)
        : base(colorTable)
    {

    }

    /// <summary>
    /// Use this to change text color when mouse is over
    /// </summary>
    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
        // Item bounds are in the tool strip's client coordinates, so the screen cursor position is
        // converted first; hover is tested at paint time.
        if(e.Item.Bounds.Contains(e.ToolStrip.PointToClient(Cursor.Position)))
        {
            e.TextColor = Color.Red;
        }

        // The base call must run last so it draws with the color set above.
        base.OnRenderItemText(e);
    }
}
