/*
 * A ProgressBar subclass whose constructor only calls the base one.
 */
using System.Windows.Forms;

public class ProgressiveBarColor : ProgressBar
{
    public ProgressiveBarColor()
        : base()
    {
    }
}
