using System.Windows;

namespace ViewModels.Shared
{
    /// <summary>
    /// A view model shown in a dialog window. A Width or Height of -1 lets the window size itself
    /// to its content.
    /// </summary>
    public interface IHandleWindow
    {
        bool IsOpened { get; set; }
        bool CanBeClosed { get; }
        string Title { get; }
        double Width { get; }
        double Height { get; }
        double MinWidth { get; }
        double MinHeight { get; }

        /// <summary>
        /// Called with the window before it is shown.
        /// </summary>
        void Load(Window window);
    }
}
