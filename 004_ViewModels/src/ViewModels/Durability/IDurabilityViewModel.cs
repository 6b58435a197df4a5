using ViewModels.ViewModels.Durability.Corrosion;
using ViewModels.ViewModels.Durability.Results;
using ViewModels.ViewModels.Durability.Shared;

namespace ViewModels.ViewModels.Durability
{
    /// <summary>
    /// The durability study of one wall, one tab view model a part.
    /// </summary>
    public interface IDurabilityViewModel
    {
        ITabViewModel SheetPileTabViewModel { get; }
        ICorrosionTabViewModel CorrosionTabViewModel { get; }
        IResultsTabViewModel ResultsTabViewModel { get; }
    }
}
