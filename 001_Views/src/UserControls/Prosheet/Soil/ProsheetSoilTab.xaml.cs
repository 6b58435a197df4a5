/*
 * Code-behind for the Prosheet soil tab. The constructor only builds the XAML-defined content, and
 * the class adds no behavior of its own.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using ViewModels.Messages.Prosheet;
using ViewModels.Scenario.Prosheet.Shared;
using ViewModels.Scenario.Rsheet.Shared;
using Views.Utils;
using static Views.Drawing.Prosheet.DrawingService;
using Views.Drawing.Prosheet;
using System.Windows.Threading;

namespace Views.UserControls.Prosheet.Soil
{
    /// <summary>
    /// Interaction logic for ProsheetSoilTab.xaml
    /// </summary>
    public partial class ProsheetSoilTab : UserControl
    {
        public ProsheetSoilTab()
        {
            InitializeComponent();
        }
    }
}
