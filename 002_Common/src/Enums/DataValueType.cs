namespace Common.Enums
{
    /// <summary>
    /// The kind of value that a conversion item converts; Z is a level.
    /// </summary>
    public enum DataValueType
    {
        Z
    }
}
