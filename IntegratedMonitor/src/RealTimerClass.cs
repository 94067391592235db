using System;
using System.Timers;

public class RealTimerClass : IDisposable
{
    object locker = new object();

    public delegate void doubleMethodInvoker(double tickCount);
    public event doubleMethodInvoker _e_BeginInvokeTick;

    Timer timer;

    int sec;
    bool isResume;
    bool first;
    DateTime firstTime = new DateTime();
    DateTime nowTime = new DateTime();

    TimeSpan totalSec = new TimeSpan();

    int savedSec = 0;
    int plusSec = 0;

    volatile bool Stop=false;

    public RealTimerClass()
    {
        timer = new Timer();
        timer.Interval = 250;
        timer.Elapsed += new ElapsedEventHandler(tick);
    }
    public void RealTimerStart()
    {
        // Starting at -1 makes the first tick report 0.
        sec = -1;
        first = true;
        plusSec = 0;
        isResume = false;
        Stop = false;
        timer.Start();
    }

    public void RealTimerResume()
    {
        sec = -1;
        first = true;
        isResume = true; 
        Stop = false;
        timer.Start();
    }

    public void RealTimerStop()
    {
        Stop = true;
        timer.Stop();
        // Resume continues after the last reported second: if 7 was reported, the first tick after
        // resume reports 8.
        plusSec = savedSec + 1;
    }
    void tick(object sender, System.EventArgs e)
    {
        // Disabled while handling so that ticks never overlap. It is re-enabled afterwards unless
        // stopped.
        timer.Enabled = false;

        lock(locker)
        {
            nowTime = DateTime.Now;

            if (first == true)
            {
                first = false;
                firstTime = nowTime;
            }

            totalSec = nowTime - firstTime;

            savedSec = (int)(Math.Floor(totalSec.TotalSeconds)) + plusSec;

            if (isResume == true)
            {
                isResume = false;
                // Reports only the current second on resume, not everything from zero.
                sec = savedSec - 1;
            }

            if (sec != savedSec)
            {
                // Reports every second missed since the last tick. For example, sec 2 and savedSec
                // 5 fires 3, 4 and 5.
                for (int i = sec; i < savedSec; i++)
                {
                    _e_BeginInvokeTick(i + 1);
                }
                sec = savedSec;
            }
        }

        if (!Stop) 
        {
            timer.Enabled = true;
            // A stop that came in after the check above turns the timer off again.
            if (Stop)
                timer.Enabled = false;
        }
        else
        {
            timer.Enabled = false;
        }
    }
    
    public void Dispose()
    {
        if (timer != null)
        {
            Stop = true;
            timer.Stop();
            timer.Dispose();
        }
    }
}
