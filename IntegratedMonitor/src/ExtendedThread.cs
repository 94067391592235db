/*
 * Runs a caller's method on a background thread with a time limit, without blocking the caller.
 * StartParameterThread packs the method, limit, timeout callback and argument into an object array
 * and passes it to timeOutThread on its own background thread. timeOutThread unpacks the array,
 * starts the work on a second thread, and polls a flag shared with that thread until the work
 * finishes or the limit passes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

public class ExtendedThread
{
    public delegate void ParamMethodInvoker(object data);

    public void StartParameterThread(ParamMethodInvoker exeFuction, MethodInvoker timeOutCallBack, int timeOutMiliSec, object param)
    {
        try
        {
            ParameterizedThreadStart pts = new ParameterizedThreadStart(timeOutThread);
            System.Threading.Thread thr = new Thread(pts);
            thr.IsBackground = true;
            // The element order must match the indexes timeOutThread reads: method, limit,
            // callback, argument.
            thr.Start(new object[] { exeFuction, timeOutMiliSec, timeOutCallBack, param });
        }
        catch (System.Threading.ThreadAbortException)
        {
            System.Threading.Thread.ResetAbort();
        }
        catch (Exception ex)
        {
        }
    }

    public void timeOutThread(object data)
    {
        try
        {
            object[] objs = (object[])data;
            var exeFunction = (ParamMethodInvoker)objs[0];
            var timeoutMiliSec = (int)objs[1];
            var timeOutCallBack = (MethodInvoker)objs[2];

            var param = objs[3];

            var isAlive = true;
            ThreadStart threadStarter = delegate
            {
                try
                {
                    exeFunction(param);
                    // The flag is cleared only after a normal return, so if the method throws, the
                    // flag stays true and the timeout path runs.
                    isAlive = false;
                }
                catch (Exception)
                {
                }
            };
            System.Threading.Thread thr = new Thread(threadStarter);
            thr.IsBackground = true;
            thr.Start();

            // Polls in 250 ms steps, so the wait is rounded up: a 600 ms limit sleeps at i=0, 250
            // and 500, about 750 ms in all.
            for (int i = 0; i < timeoutMiliSec && isAlive != false; i = i + 250)
                System.Threading.Thread.Sleep(250);

            if (isAlive)
            {
                if (thr != null && thr.IsAlive)
                    thr.Abort();

                if (timeOutCallBack != null)
                    timeOutCallBack();
            }
        }
        catch (System.Threading.ThreadAbortException ex)
        {
            System.Threading.Thread.ResetAbort();
        }
        catch (Exception ex)
        {
            IntegratedMonitor.MainForm.addErrorLog("Thread", "timeout handling failed: " + ex.Message);
        }
    }
}
