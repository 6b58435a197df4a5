using System.Collections.Generic;

namespace ViewModels.ViewModels.Prosheet.Results
{
    /// <summary>
    /// The results of one case, one entry a wall.
    /// </summary>
    public interface IProsheetCaseResultViewModel
    {
        IList<IProsheetWallResultViewModel> ProsheetCaseResult { get; }
    }
}
