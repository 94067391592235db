/*
 * Color table for toolbar buttons that shows no highlight on hover, fills pressed and checked
 * buttons with a flat yellow-green, and outlines checked buttons in green;
 * CustomToolStripRendered2 takes it in its constructor.
 */
using System.Windows.Forms;
using System.Drawing;

public class CustomColorTable2 : ProfessionalColorTable
{
    public override Color ButtonSelectedGradientBegin
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonSelectedGradientEnd
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonSelectedBorder
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonPressedGradientBegin
    {
        // Begin and end share one color, so the pressed gradient draws as a flat fill.
        get { return Color.YellowGreen; }
    }

    public override Color ButtonPressedGradientEnd
    {
        get { return Color.YellowGreen; }
    }

    public override Color ButtonPressedBorder
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonCheckedGradientBegin
    {
        get { return Color.YellowGreen; }
    }

    public override Color ButtonCheckedGradientEnd
    {
        get { return Color.YellowGreen; }
    }

    public override Color ButtonCheckedHighlightBorder
    {
        get { return Color.Green; }
    }

}
