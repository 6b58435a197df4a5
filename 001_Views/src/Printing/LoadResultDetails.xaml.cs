using System.Windows.Documents;
using Common.Language;

namespace Views.Printing
{
    /// <summary>
    /// The printed details of one load result, titled; its section takes that result.
    /// </summary>
    public partial class LoadResultDetails : FlowDocument
    {
        public LoadResultDetails()
        {
            InitializeComponent();
            Title.Inlines.Add(LanguageProvider.Get("Details"));
        }
    }
}
