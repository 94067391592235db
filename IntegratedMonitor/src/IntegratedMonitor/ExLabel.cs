using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// A plain horizontal label for the panels' captions (SimpleExLabel is the rotated one).
    /// </summary>
    public class ExLabel : Label
    {
    }
}
