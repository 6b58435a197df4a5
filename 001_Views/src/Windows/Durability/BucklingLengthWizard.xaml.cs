using System.Windows.Controls;

namespace Views.Windows.Durability
{
    /// <summary>
    /// Interaction logic for BucklingLengthWizard.xaml
    /// </summary>
    public partial class BucklingLengthWizard : UserControl
    {
        /// <summary>
        /// Holds only the XAML layout; any behaviour comes from its DataContext.
        /// </summary>
        public BucklingLengthWizard()
        {
            InitializeComponent();
        }
    }
}
