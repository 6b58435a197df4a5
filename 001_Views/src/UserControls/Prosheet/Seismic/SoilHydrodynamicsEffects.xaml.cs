/*
 * Code-behind for a WPF user control; the constructor loads the XAML markup via
 * InitializeComponent and nothing else happens here.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Seismic
{
    /// <summary>
    /// Interaction logic for SoilHydrodynamicsEffects.xaml
    /// </summary>
    public partial class SoilHydrodynamicsEffects : UserControl
    {
        public SoilHydrodynamicsEffects()
        {
            InitializeComponent();
        }
    }
}
