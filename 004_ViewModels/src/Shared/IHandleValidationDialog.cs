using Common.Enums;

namespace ViewModels.Shared
{
    /// <summary>
    /// A view model that asks a question or for a file, and is given the answer.
    /// </summary>
    public interface IHandleValidationDialog
    {
        DialogResult DialogResult { get; set; }
        string DialogFileName { get; set; }
    }
}
