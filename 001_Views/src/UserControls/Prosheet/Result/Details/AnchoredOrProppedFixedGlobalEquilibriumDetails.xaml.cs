/*
 * Code-behind for a WPF user control with no behaviour of its own: the constructor just loads the
 * XAML markup via InitializeComponent.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result.Details
{
    /// <summary>
    /// Interaction logic for AnchoredOrProppedFixedGlobalEquilibriumDetails.xaml
    /// </summary>
    public partial class AnchoredOrProppedFixedGlobalEquilibriumDetails : UserControl
    {
        public AnchoredOrProppedFixedGlobalEquilibriumDetails()
        {
            InitializeComponent();
        }
    }
}
