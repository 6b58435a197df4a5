/*
 * Converts a UnitsNet Force to kilonewtons for metric, or otherwise to kips (pounds-force divided
 * by 1000), either as a number or as text that is empty for NaN. The ByMetersOrFeet variants also
 * divide the kips by feet per metre, which turns a force per metre of length into a force per
 * foot.
 */
using Common.Enums;
using UnitsNet;

namespace Common.Extensions
{
    public static class ForceExtension
    {
        public static double NumFromKNewtonsOrKipsByMetersOrFeet(this Force force, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return force.Kilonewtons;
            }
            // Example: 10 kN is about 2248.1 lbf, or 2.248 kips, and dividing by 3.28084 gives
            // about 0.685.
            return (force.PoundsForce / 1000) / Constants.MetersToFeetRatio;
        }

        public static double NumFromKNewtonsOrKips(this Force force, UnitSystem currentUnitSystem)
        {
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return force.Kilonewtons;
            }
            // The numeric variants do not check for NaN, so NaN comes back as NaN.
            return force.PoundsForce / 1000;
        }

        public static string FromKNewtonsOrKipsByMetersOrFeet(this Force force, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(force.Kilonewtons)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return force.Kilonewtons.ToString(format);
            }
            return ((force.PoundsForce / 1000) / Constants.MetersToFeetRatio).ToString(imperialFormat);
        }

        public static string FromKNewtonsOrKips(this Force force, UnitSystem currentUnitSystem, string format = Constants.DoubleToStringFormat, string imperialFormat = Constants.ImperialDoubleToStringFormat)
        {
            if (double.IsNaN(force.Kilonewtons)) return "";
            if (currentUnitSystem == UnitSystem.Metric)
            {
                return force.Kilonewtons.ToString(format);
            }
            return (force.PoundsForce / 1000).ToString(imperialFormat);
        }

        public static bool IsNaN(this Force force)
        {
            return double.IsNaN(force.Kilonewtons);
        }
    }
}
