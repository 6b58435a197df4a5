/*
 * Code-behind for a WPF user control that only loads its XAML layout in the constructor, adding no
 * logic.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Seismic
{
    /// <summary>
    /// Interaction logic for ProsheetSeismicTab.xaml
    /// </summary>
    public partial class ProsheetSeismicTab : UserControl
    {
        public ProsheetSeismicTab()
        {
            InitializeComponent();
        }
    }
}
