namespace Common.Enums
{
    /// <summary>
    /// The design standard that calculations follow.
    /// </summary>
    public enum CalculationMethod
    {
        EC3
    }
}
