/*
 * Code-behind for a WPF user control whose constructor just loads its XAML content, adding no
 * logic.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.SheetPile
{
    /// <summary>
    /// Interaction logic for ProsheetSheetPileTab.xaml
    /// </summary>
    public partial class ProsheetSheetPileTab : UserControl
    {
        public ProsheetSheetPileTab()
        {
            InitializeComponent();
        }
    }
}
