/*
 * Validates numeric text and converts temperatures and clock times between forms. The regex checks
 * return false on null, while the decimal and boolean helpers fall back to a value the caller
 * supplies. getTotalSec and getTotalTime convert between three-field time text and seconds, and
 * compareTime and subtractTime chain the two.
 */
using System;
using System.Text.RegularExpressions;

namespace IntegratedMonitor;

static class ExtendedMathClass
{
    public static bool isDigit(string orgStr)
    {
        if (orgStr == null) return false;

        // Requires at least one digit and no sign, so an empty string is false; \d also accepts
        // non-ASCII Unicode digits.
        return Regex.IsMatch(orgStr, @"^\d+$");
    }

    public static bool isInt(string orgStr)
    {
        if (orgStr == null) return false;

        return Regex.IsMatch(orgStr, @"^[+-]?[0-9]+$");
    }

    public static bool isDouble(string orgStr)
    {
        if (orgStr == null) return false;

        // Accepts forms such as "5", "-5." and ".5", but not a lone "." or an exponent.
        return Regex.IsMatch(orgStr, @"^[+-]?([0-9]+\.?[0-9]*|\.[0-9]+)$");
    }

    public static decimal isDecimal(string numString, decimal alternative)
    {
        Decimal d;
        // Parsing follows the current culture's number format.
        bool isInputDecimal = decimal.TryParse(numString, out d);
        if (isInputDecimal)
            return d;
        else
            return alternative;

    }

    public static bool isBool(string Str1, bool defaultValue)
    {
        if (Str1.ToLower() == "true" || Str1.ToLower() == "enable")
            return true;
        else if (Str1.ToLower() == "false" || Str1.ToLower() == "disable")
            return false;
        else
            return defaultValue;
    }

    public static string temperatureCtoF(this string C)
    {
        double c;
        c = double.Parse(C);
        // Outside -50 to 120 °C the marker "-999" is returned instead of a conversion.
        if (c < -50 || c > 120)
            return "-999";

        double f = (1.8 * c) + 32;

        // Only results above zero get an explicit plus: 25 gives "+77", while -20 gives "-4".
        string sign = f > 0 ? "+" : "";

        return sign + f.ToString("0");
    }

    public static double getTotalSec(this string HH_mm_ss)
    {
        // The separator is read from the third character from the end, so the seconds field must
        // be exactly two characters; "01:02:03" splits on ':' and gives 3723.
        char s = HH_mm_ss.Substring(HH_mm_ss.Length - 3, 1).ToCharArray()[0];

        String[] times = HH_mm_ss.Split(s);

        double HH = double.Parse(times[0]);
        double mm = double.Parse(times[1]);
        double ss = double.Parse(times[2]);

        double total = HH * 60 * 60 + mm * 60 + ss;

        return total;
    }

    public static string getTotalTime(this double seconds)
    {
        if (seconds < 0)
            seconds *= -1;

        // Hours do not wrap at 24 and fractions of a second are dropped, so 90061.7 becomes
        // "25:01:01".
        double h = Math.Floor(seconds / 3600);
        double m = Math.Floor(seconds % 3600 / 60);
        double s = Math.Floor(seconds % 60);

        return h.ToString("00") + ":" + m.ToString("00") + ":" + s.ToString("00");
    }

    //比較BigTime跟SmallTime，回傳BigTime是否大於SmallTime，AlsoEqual，是則維等於時也回傳true
    public static bool compareTime(string BigTime, string SmallTime,bool AlsoEqual)
    {
        double bigT = ExtendedMathClass.getTotalSec(BigTime);
        double smaT = ExtendedMathClass.getTotalSec(SmallTime);

        if (AlsoEqual)
        {
            if (bigT >= smaT)
                return true;
            else
                return false;
        }
        else
        {
            if (bigT > smaT)
                return true;
            else
                return false; 
        }
    }

    public static String subtractTime(string BigTime, string SmallTime)
    {
        double bigT = ExtendedMathClass.getTotalSec(BigTime);
        double smaT = ExtendedMathClass.getTotalSec(SmallTime);

        // getTotalTime makes a negative difference positive, so subtracting "02:00:00" from
        // "01:00:00" also gives "01:00:00".
        double ans = bigT - smaT;

        return ExtendedMathClass.getTotalTime(ans);
    }

}
