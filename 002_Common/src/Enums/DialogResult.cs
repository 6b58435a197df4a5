namespace Common.Enums
{
    /// <summary>
    /// The answer given to a dialog.
    /// </summary>
    public enum DialogResult
    {
        Yes,
        No,
        Cancel
    }
}
