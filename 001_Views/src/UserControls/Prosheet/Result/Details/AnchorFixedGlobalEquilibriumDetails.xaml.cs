/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent; it holds no logic or state.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result.Details
{
    /// <summary>
    /// Interaction logic for AnchorFixedGlobalEquilibriumDetails.xaml
    /// </summary>
    public partial class AnchorFixedGlobalEquilibriumDetails : UserControl
    {
        public AnchorFixedGlobalEquilibriumDetails()
        {
            InitializeComponent();
        }
    }
}
