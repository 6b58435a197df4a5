using System.Windows.Documents;
using Common.Language;

namespace Views.Printing
{
    /// <summary>
    /// The printed part on a wall's results, titled; its section takes the durability view model.
    /// </summary>
    public partial class ResultsSection : FlowDocument
    {
        public ResultsSection()
        {
            InitializeComponent();
            Title.Inlines.Add(LanguageProvider.Get("Results"));
        }
    }
}
