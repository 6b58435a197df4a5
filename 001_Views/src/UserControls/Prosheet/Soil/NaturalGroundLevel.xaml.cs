/*
 * Code-behind for the natural ground level control; the constructor only loads its XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using ViewModels;

namespace Views.UserControls.Prosheet.Soil
{
    /// <summary>
    /// Interaction logic for NaturalGroundLevel.xaml
    /// </summary>
    public partial class NaturalGroundLevel : UserControl
    {
        public NaturalGroundLevel()
        {
            InitializeComponent();
        }
    }
}
