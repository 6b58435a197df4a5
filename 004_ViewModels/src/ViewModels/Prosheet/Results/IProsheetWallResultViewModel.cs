using Common.Enums;

namespace ViewModels.ViewModels.Prosheet.Results
{
    /// <summary>
    /// The result of a case for one wall.
    /// </summary>
    public interface IProsheetWallResultViewModel
    {
        WallDisplayType WallType { get; }
    }
}
