using System.Collections.Generic;
using Common.Enums;

namespace ViewModels.ViewModels.Prosheet.Results
{
    /// <summary>
    /// The results tab: the walls that can be shown, and the one selected.
    /// </summary>
    public interface IProsheetResultTabViewModel
    {
        IList<WallDisplayType> WallList { get; }
        int SelectedWallListIndex { get; set; }
    }
}
