/*
 * Color table that leaves hovered and pressed toolbar buttons unfilled, so only the border color
 * marks the state.
 */
using System.Windows.Forms;
using System.Drawing;

public class CustomColorTable : ProfessionalColorTable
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
        // Black border shows the hover state.
        get { return Color.Black; }
    }

    public override Color ButtonPressedGradientBegin
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonPressedGradientEnd
    {
        get { return Color.Transparent; }
    }

    public override Color ButtonPressedBorder
    {
        // White border, unlike hover's black, signals a press.
        get { return Color.White;  }
    }

}
