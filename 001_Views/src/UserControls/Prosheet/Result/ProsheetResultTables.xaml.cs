/*
 * Code-behind for a WPF user control; its constructor only loads the XAML markup, with no logic
 * here.
 */
using System.Windows.Controls;

namespace Views.UserControls.Prosheet.Result
{
    /// <summary>
    /// Interaction logic for ProsheetResultTables.xaml
    /// </summary>
    public partial class ProsheetResultTables : UserControl
    {
        public ProsheetResultTables()
        {
            InitializeComponent();
        }
    }
}
