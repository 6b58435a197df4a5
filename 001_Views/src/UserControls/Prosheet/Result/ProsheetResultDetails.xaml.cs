/*
 * Code-behind for a WPF user control that only loads its XAML content in the constructor, adding
 * no logic.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result
{
    /// <summary>
    /// Interaction logic for ProsheetResultDetails.xaml
    /// </summary>
    public partial class ProsheetResultDetails : UserControl
    {
        public ProsheetResultDetails()
        {
            InitializeComponent();
        }
    }
}
