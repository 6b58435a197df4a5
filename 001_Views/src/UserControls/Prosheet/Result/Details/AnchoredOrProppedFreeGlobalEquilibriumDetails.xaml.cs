/*
 * Code-behind for a WPF user control; the constructor loads the XAML layout through
 * InitializeComponent, and no other logic or state lives here.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result.Details
{
    /// <summary>
    /// Interaction logic for AnchoredOrProppedFreeGlobalEquilibriumDetails.xaml
    /// </summary>
    public partial class AnchoredOrProppedFreeGlobalEquilibriumDetails : UserControl
    {
        public AnchoredOrProppedFreeGlobalEquilibriumDetails()
        {
            InitializeComponent();
        }
    }
}
