/*
 * Maps a UnitsNet Length to a pair of units for display: millimetres or inches, millimetres or
 * mils, metres or feet, and kilometres or miles. The numeric variants return the value in the
 * chosen unit as it is, including NaN. The text variants return an empty string for NaN and format
 * metric and imperial values with separate format strings.
 */
using Common.Enums;
using UnitsNet;

namespace Common.Extensions
{
    public static class LengthExtension
    {
        public static double NumFromMillimetersOrInches(this Length length, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Millimeters;
            }
            return length.Inches;
        }

        /// <summary>
        /// Mils are thousandths of an inch, so 1 mm is about 39.37 mil.
        /// </summary>
        public static double NumFromMillimetersOrMils(this Length length, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Millimeters;
            }
            return length.Mils;
        }

        public static string FromMillimetersOrInches(this Length length, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(length.Millimeters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Millimeters.ToString(format);
            }
            return length.Inches.ToString(imperialFormat);
        }

        /// <summary>
        /// For imperial the default format is N0, so mils show as whole numbers; for example, 0.5
        /// mm is 19.69 mil and shows as "20".
        /// </summary>
        public static string FromMillimetersOrMils(this Length length, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = "N0")
        {
            if (double.IsNaN(length.Millimeters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Millimeters.ToString(format);
            }
            return length.Mils.ToString(imperialFormat);
        }
        public static string FromMetersOrFeet(this Length length, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(length.Meters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Meters.ToString(format);
            }
            return length.Feet.ToString(imperialFormat);
        }

        public static string FromKiloMetersOrMiles(this Length length, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(length.Kilometers)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return length.Kilometers.ToString(format);
            }
            return length.Miles.ToString(imperialFormat);
        }

        /// <summary>
        /// Only millimetres are checked, since NaN carries through every unit conversion.
        /// </summary>
        public static bool IsNaN(this Length length)
        {
            return double.IsNaN(length.Millimeters);
        }
    }
}
