namespace Common.Enums
{
    /// <summary>
    /// The limit state of a load combination: ultimate (ULS) or serviceability (SLS).
    /// </summary>
    public enum CombinationType
    {
        ULS,
        SLS
    }
}
