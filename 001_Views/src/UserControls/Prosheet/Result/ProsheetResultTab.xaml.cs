using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result
{
    /// <summary>
    /// Interaction logic for ProsheetResultTab.xaml
    /// </summary>
    public partial class ProsheetResultTab : UserControl
    {
        /// <summary>
        /// The layout is defined in the XAML, and InitializeComponent builds it.
        /// </summary>
        public ProsheetResultTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A selection change replays the last cut message, and nothing is drawn until one has
        /// arrived.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //redessin du graphique avec les bonnes variables
            Graph.Draw();
        }
    }
}
