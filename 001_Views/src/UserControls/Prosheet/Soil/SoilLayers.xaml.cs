using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Soil
{
    /// <summary>
    /// Interaction logic for SoilLayers.xaml
    /// </summary>
    public partial class SoilLayers : UserControl
    {
        /// <summary>
        /// The layout is defined in the XAML, and InitializeComponent builds it.
        /// </summary>
        public SoilLayers()
        {
            InitializeComponent();
        }
    }
}
