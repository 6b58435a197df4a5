using System.Windows;

namespace Views.Windows
{
    /// <summary>
    /// The error, warning and confirmation pop-ups: a message box, owned by parent when there is
    /// one.
    /// </summary>
    public static class PopUpWindow
    {
        public static MessageBoxResult Show(Window parent, string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            if (parent == null)
            {
                return MessageBox.Show(message, caption, button, image);
            }
            return MessageBox.Show(parent, message, caption, button, image);
        }
    }
}
