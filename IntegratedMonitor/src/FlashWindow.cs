using System.Windows.Forms;

/// <summary>
/// Draws attention to a window by blinking its caption. Plain managed code, so it behaves the same
/// on every platform.
/// </summary>
public static class FlashWindow
{
    /// <summary>
    /// Blinks count times, half a second on and off, then restores the caption. May be called from
    /// any thread.
    /// </summary>
    public static void Flash(Form form, int count)
    {
        if (form == null || form.IsDisposed)
            return;
        if (form.InvokeRequired)
        {
            form.BeginInvoke(new MethodInvoker(delegate { Flash(form, count); }));
            return;
        }
        string text = form.Text;
        int ticks = count * 2;
        Timer timer = new Timer();
        timer.Interval = 500;
        timer.Tick += delegate
        {
            ticks--;
            if (!form.IsDisposed)
                form.Text = (ticks % 2 == 1) ? "*** " + text + " ***" : text;
            if (ticks <= 0 || form.IsDisposed)
            {
                timer.Stop();
                timer.Dispose();
            }
        };
        timer.Start();
    }
}
