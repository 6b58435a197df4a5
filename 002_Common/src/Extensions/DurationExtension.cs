/*
 * Formats a UnitsNet Duration as seconds, by default with no decimals and with group separators,
 * or as an empty string when it is NaN.
 */
using UnitsNet;

namespace Common.Extensions
{
    public static class DurationExtension
    {
        public static string FromSeconds(this Duration d, string format = "N0")
        {
            return double.IsNaN(d.Seconds) ? "" : d.Seconds.ToString(format);
        }
    }
}
