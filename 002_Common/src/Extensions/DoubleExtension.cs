/*
 * Formats plain doubles, whose unit is implied by each method's name, for the current unit system.
 * Metric values are printed as they are, and imperial ones are first multiplied by a fixed factor.
 * The file also converts between degrees and radians, rounds to a number of decimals, compares
 * with a tolerance and writes culture-independent text. Most formatters return empty text for NaN,
 * but the two length formatters pass NaN to ToString.
 */
using Common.Enums;
using System;
using System.Globalization;
using UnitsNet;

namespace Common.Extensions
{
    public static class DoubleExtension
    {
        public static string FromMegaNewtonPerm2OrKipsPerFt2(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(d))
            {
                return "";
            }
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return d.ToString(format);
            }
            // 1 MN/m² is about 20.885 kips/ft², the same factor as from kN/m² to lbf/ft² because
            // both sides scale by 1000. For example, 2 shows as 41.77.
            return (d * 20.88543388).ToString(imperialFormat);
        }
        public static string FromKiloNewtonPerm2OrLbfrFt2(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(d))
            {
                return "";
            }
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return d.ToString(format);
            }
            return (d * 20.88543388).ToString(format);
        }
        public static string FromKiloNewtonM3OrLbfFt3(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(d))
            {
                return "";
            }
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return d.ToString(format);
            }
            // 1 kN/m³ is about 6.366 lbf/ft³, so 18 shows as about 114.59.
            return (d * 6.36588).ToString(format);
        }

        public static string FromMegaNewtonM3OrKipsFt3(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(d))
            {
                return "";
            }
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return d.ToString(format);
            }
            return (d * 6.36588).ToString(format);
        }

        public static string FromMegaNewtonM2PermeterOrKipsFt2PerFt(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(d))
            {
                return "";
            }
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return d.ToString(format);
            }
            // Only the imperial result is scaled; metric values pass through unchanged. MN/m² per
            // metre is MN/m³, so 1 shows as about 6.366 kips/ft² per foot.
            return (d * 6.36588).ToString(format);
        }

        /// <summary>
        /// Converts a double to a string. Catches NaN values and replaces them with defaultValue.
        /// Other than that, this function does effectively the same thing as ToString().
        /// </summary>
        public static string FromDouble(this double d, string format = Constants.DoubleToStringFormat, string defaultValue = "")
        {
            return double.IsNaN(d) ? defaultValue : d.ToString(format);
        }

        /// <summary>
        /// The input is in metres and is not checked for NaN. For example, 0.0254 gives "25.40" in
        /// metric or "1.00" in imperial.
        /// </summary>
        public static string ToStrMillimetersOrInches(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            return currentUnitSystem == UnitSystem.Metric ? Length.FromMeters(d).Millimeters.ToString(format) : Length.FromMeters(d).Inches.ToString(imperialFormat);
        }

        public static string ToStrMetersOrFeet(this double d, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            return currentUnitSystem == UnitSystem.Metric ? Length.FromMeters(d).Meters.ToString(format) : Length.FromMeters(d).Feet.ToString(imperialFormat);
        }

        /// <summary>
        /// Degrees to radians, so 180 becomes π; FromRadians reverses it.
        /// </summary>
        public static double ToRadians(this double d)
        {
            return d * Math.PI / 180.0;
        }

        public static double FromRadians(this double d)
        {
            return d / Math.PI * 180.0;
        }

        public static bool IsNan(this double d)
        {
            return double.IsNaN(d);
        }

        /// <summary>
        /// Multiplies by 10^precision, rounds to a whole number and scales back: Round(1.2345, 2)
        /// goes 123.45 → 123 → 1.23. Math.Round sends midpoints to the even neighbour, and
        /// 10^precision must fit in an int, which limits precision to 0 through 9.
        /// </summary>
        public static double Round(double value, int precision)
        {
            int modifier = (int)Math.Pow(10.0, precision);
            return Math.Round(value * modifier) / modifier;
        }

        public static bool IsLessThan(this double a, double b, double epsilon = 1e-9)
        {
            // True only when a is below b by more than epsilon: IsLessThan(1.0, 1.0 + 1e-10) is
            // false, while IsLessThan(1.0, 1.1) is true.
            return a < b && a + epsilon < b;
        }

        public static bool IsGreaterThan(this double a, double b, double epsilon = 1e-9)
        {
            // Mirror of IsLessThan: a must exceed b by more than epsilon.
            return a > b && a - epsilon > b;
        }

        /// <summary>
        /// Parse double using invariant culture ("." as the decimal symbol
        /// </summary>
        public static string ToStrInvariant(this double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStrInvariantNoNaN(this double d)
        {
            // NaN is written as "0", while infinities still go through ToString unchanged.
            if (double.IsNaN(d)) d = 0;
            return d.ToString(CultureInfo.InvariantCulture);
        }
    }
}
