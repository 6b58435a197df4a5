using System.Collections.Generic;
using ViewModels.ViewModels.Durability.Results.Data;
using ViewModels.ViewModels.Durability.Shared;

namespace ViewModels.ViewModels.Durability.Results
{
    /// <summary>
    /// The results tab: one result a load, or null before any is computed.
    /// </summary>
    public interface IResultsTabViewModel : ITabViewModel
    {
        IList<LoadResultViewModel> LoadResults { get; }
    }
}
