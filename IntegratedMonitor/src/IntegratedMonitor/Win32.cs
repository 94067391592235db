using System;
using System.Runtime.InteropServices;

namespace IntegratedMonitor
{
    /// <summary>
    /// Keeps the system and the display awake while the program runs (long charge/discharge runs).
    /// Only Windows has the power call; elsewhere both methods do nothing.
    /// </summary>
    static class Win32
    {
        const uint ES_CONTINUOUS = 0x80000000;
        const uint ES_SYSTEM_REQUIRED = 0x00000001;
        const uint ES_DISPLAY_REQUIRED = 0x00000002;

        [DllImport("kernel32.dll")]
        static extern uint SetThreadExecutionState(uint esFlags);

        static void setState(uint flags)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetThreadExecutionState(flags);
        }

        public static void PreventScreenAndSleep()
        {
            setState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
        }

        public static void AllowMonitorPowerdown()
        {
            setState(ES_CONTINUOUS);
        }
    }
}
