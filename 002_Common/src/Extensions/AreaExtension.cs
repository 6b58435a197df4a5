/*
 * Turns a UnitsNet Area into a number or display text for the current unit system: square
 * centimetres for metric, square inches otherwise. The ByMetersOrFeet variants also divide the
 * imperial value by feet per metre, which turns an area per metre of length into an area per foot.
 * The text variants return an empty string for NaN, while the numeric variant passes NaN through.
 */
using Common.Enums;
using UnitsNet;

namespace Common.Extensions
{
    public static class AreaExtension
    {
        public static double NumFromCentimeters2OrInches2ByMetersOrFeet(this Area area, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return area.SquareCentimeters;
            }
            // Example: 100 cm² is about 15.5 in², which is returned as 15.5 / 3.28084 ≈ 4.72.
            return area.SquareInches / Constants.MetersToFeetRatio;
        }

        public static string FromCentimeters2OrInches2ByMetersOrFeet(this Area area, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(area.SquareCentimeters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return area.SquareCentimeters.ToString(format);
            }
            return (area.SquareInches / Constants.MetersToFeetRatio).ToString(imperialFormat);
        }

        public static string FromCentimeters2OrInches2(this Area area, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(area.SquareCentimeters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return area.SquareCentimeters.ToString(format);
            }
            return area.SquareInches.ToString(imperialFormat);
        }

        /// <summary>
        /// Applies the same per-length scaling to square metres and square feet, and one format
        /// string serves both systems.
        /// </summary>
        public static string FromMeters2OrFeet2ByMetersORFeet(this Area area, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(area.SquareMeters)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return area.SquareMeters.ToString(format);
            }
            return (area.SquareFeet / Constants.MetersToFeetRatio).ToString(format);
        }

        /// <summary>
        /// A NaN area stays NaN in every unit, so checking square centimetres alone is enough.
        /// </summary>
        public static bool IsNaN(this Area area)
        {
            return double.IsNaN(area.SquareCentimeters);
        }
    }
}
