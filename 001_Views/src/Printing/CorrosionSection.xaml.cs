using System.Windows.Documents;
using Common.Language;

namespace Views.Printing
{
    /// <summary>
    /// The printed part on a wall's corrosion, titled; its section takes the durability view model.
    /// </summary>
    public partial class CorrosionSection : FlowDocument
    {
        public CorrosionSection()
        {
            InitializeComponent();
            Title.Inlines.Add(LanguageProvider.Get("Corrosion"));
        }
    }
}
