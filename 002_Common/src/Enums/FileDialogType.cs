namespace Common.Enums
{
    /// <summary>
    /// Whether a file dialog opens a file or saves one.
    /// </summary>
    public enum FileDialogType
    {
        Open,
        Save
    }
}
