using System.Windows.Controls;
using Common.Language;

namespace Views.UserControls.Shared
{
    /// <summary>
    /// The loading view that a dialog shows, from its own thread, while it builds its content.
    /// </summary>
    public partial class SplashScreen : UserControl
    {
        public SplashScreen()
        {
            InitializeComponent();
            LoadingText.Text = LanguageProvider.Get("Loading");
        }
    }
}
