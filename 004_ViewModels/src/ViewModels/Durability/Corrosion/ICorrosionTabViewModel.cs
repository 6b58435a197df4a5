/*
 * A tab, which can push its edits into its model, that also exposes a wall's corrosion rates.
 */
using ViewModels.ViewModels.Durability.Shared;

namespace ViewModels.ViewModels.Durability.Corrosion
{
    /// <summary>
    /// The corrosion tab.
    /// </summary>
    public interface ICorrosionTabViewModel : ITabViewModel
    {
        ICorrosionRatesViewModel CorrosionRates { get; }
    }
}
