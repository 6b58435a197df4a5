/*
 * Gives an AreaMomentOfInertia in cm⁴ for metric, or otherwise in in⁴ divided by feet per metre,
 * i.e. per foot of length instead of per metre. It can return a number or text, and the text is
 * empty for NaN.
 */
using Common.Enums;
using UnitsNet;

namespace Common.Extensions
{
    public static class AreaMomentOfInertiaExtension
    {
        public static double NumFromCentimeters4OrInches4ByMetersOrFeet(this AreaMomentOfInertia inertia, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return inertia.CentimetersToTheFourth;
            }
            return inertia.InchesToTheFourth / Constants.MetersToFeetRatio;
        }

        /// <summary>
        /// Here the imperial format defaults to N2 rather than F2, so imperial text also gets group
        /// separators.
        /// </summary>
        public static string FromCentimeters4OrInches4ByMetersOrFeet(this AreaMomentOfInertia inertia, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.DoubleToStringFormat)
        {
            if (double.IsNaN(inertia.CentimetersToTheFourth)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return inertia.CentimetersToTheFourth.ToString(format);
            }
            // Example: 1000 cm⁴ is about 24.0 in⁴, which is shown per foot as about 7.32.
            return (inertia.InchesToTheFourth / Constants.MetersToFeetRatio).ToString(imperialFormat);
        }

        public static bool IsNaN(this AreaMomentOfInertia inertia)
        {
            return double.IsNaN(inertia.CentimetersToTheFourth);
        }
    }
}
