using System.Windows.Documents;
using Common.Language;

namespace Views.Printing
{
    /// <summary>
    /// The printed part on a wall's sheet pile, titled; its section takes the durability view model.
    /// </summary>
    public partial class SheetPileSection : FlowDocument
    {
        public SheetPileSection()
        {
            InitializeComponent();
            Title.Inlines.Add(LanguageProvider.Get("SheetPile"));
        }
    }
}
