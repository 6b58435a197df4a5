namespace ViewModels.ViewModels.Durability.Shared.Print
{
    /// <summary>
    /// One wall in the print wizard: its durability view model and which of its parts to print.
    /// </summary>
    public interface IPrintWallHandlerViewModel
    {
        IDurabilityViewModel DurabilityViewModelToPrint { get; }
        bool PrintSheetPile { get; }
        bool PrintCorrosion { get; }
        bool PrintResults { get; }
    }
}
