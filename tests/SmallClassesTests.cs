/*
 * Exercises iniClass and internal helpers of the monitor assembly. It writes INI values to a fresh
 * file and reads them back, and converts time text to seconds and back. It also turns Celsius text
 * into signed Fahrenheit and checks ExtendedThread's timeout callback. ExtendedMathClass is
 * reached by name through reflection, and its public static methods are invoked with boxed
 * arguments.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using IniManager;
using Xunit;

public class SmallClassesTests
{
    private static object Math(string name, params object[] args)
    {
        // The type is looked up by full name in the assembly that holds ExLabel. A wrong name
        // gives null, and GetMethod then throws.
        Type t = typeof(IntegratedMonitor.ExLabel).Assembly.GetType("IntegratedMonitor.ExtendedMathClass");
        return t.GetMethod(name, BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
    }

    [Fact]
    public void IniValueWrittenReadsBack()
    {
        // Uses a new random folder with a nested "sub" directory that does not exist yet. The
        // first read therefore sees no file, and the writes have to create it.
        string path = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N"), "sub", "A_1.ini");
        iniClass ini = new iniClass();
        Assert.Equal("", ini.GetIniValue("Device", "SetId", path));
        ini.SetIniValue("Device", "SetId", "12", path);
        // Writes the same key in another section. The reads below expect sections to stay apart
        // and the later write of 13 to replace 12.
        ini.SetIniValue("Setting", "SetId", "x", path);
        ini.SetIniValue("Device", "Channel", "7", path);
        ini.SetIniValue("Device", "SetId", "13", path);
        Assert.Equal("13", ini.GetIniValue("Device", "SetId", path));
        Assert.Equal("7", ini.GetIniValue("Device", "Channel", path));
        Assert.Equal("x", ini.GetIniValue("Setting", "SetId", path));
        Assert.Equal("", ini.GetIniValue("Device", "CellNum", path));
        Assert.Equal("", ini.GetIniValue("Report", "SetId", path));
    }

    [Fact]
    public void TimeTextAndSecondsConvertBothWays()
    {
        Assert.Equal(3723.0, Math("getTotalSec", "01:02:03"));
        Assert.Equal(37320.0, Math("getTotalSec", "10:22" + ":00"));
        // 3723.9 s gives 1 h 2 min 3 s with the fraction dropped. 90000 s gives 25 hours, not
        // wrapped at a day, and -60 gives the same text as 60.
        Assert.Equal("01:02:03", Math("getTotalTime", 3723.9));
        Assert.Equal("25:00:00", Math("getTotalTime", 90000.0));
        Assert.Equal("00:01:00", Math("getTotalTime", -60.0));
        // The third argument decides whether two equal times count as passing.
        Assert.True((bool)Math("compareTime", "01:00:00", "01:00:00", true));
        Assert.False((bool)Math("compareTime", "01:00:00", "01:00:00", false));
        Assert.False((bool)Math("compareTime", "00:59:59", "01:00:00", true));
    }

    [Fact]
    public void TemperatureTurnsToSignedFahrenheit()
    {
        Assert.Equal("+77", Math("temperatureCtoF", "25"));
        Assert.Equal("-40", Math("temperatureCtoF", "-40"));
        // -17 °C is 1.4 °F, which is expected as "+1". 121 is expected to give "-999".
        Assert.Equal("+1", Math("temperatureCtoF", "-17"));
        Assert.Equal("-999", Math("temperatureCtoF", "121"));
        // int.Parse accepts the leading plus sign, so the text still reads as 77.
        Assert.Equal(77, int.Parse((string)Math("temperatureCtoF", "25")));
    }

    [Fact]
    public void ExtendedThreadTreatsWorkThatThrowsAsTimedOut()
    {
        bool timedOut = false;
        new ExtendedThread().StartParameterThread(data => { throw new InvalidOperationException(); }, () => timedOut = true, 500, null);
        // Waits up to 5 s (100 × 50 ms) for the callback, well past the 500 ms limit.
        for (int i = 0; i < 100 && !timedOut; i++) Thread.Sleep(50);
        Assert.True(timedOut);
    }
}
