namespace Common.Enums
{
    /// <summary>
    /// The unit system that values are shown in: metric units, or their imperial counterparts.
    /// </summary>
    public enum UnitSystem
    {
        Metric,
        Imperial
    }
}
