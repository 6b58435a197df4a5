/*
 * Code-behind for a WPF user control whose sole behaviour is loading its XAML content through
 * InitializeComponent in the constructor.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.ScenarioSynthesis
{
    /// <summary>
    /// Interaction logic for ProsheetScenarioSynthesisTab.xaml
    /// </summary>
    public partial class ProsheetScenarioSynthesisTab : UserControl
    {
        public ProsheetScenarioSynthesisTab()
        {
            InitializeComponent();
        }
    }
}
