using System.Windows.Documents;

namespace Views.Printing
{
    /// <summary>
    /// The printed document, which collects the sections of each part chosen for print.
    /// </summary>
    public partial class MainPrint : FlowDocument
    {
        public MainPrint()
        {
            InitializeComponent();
        }
    }
}
