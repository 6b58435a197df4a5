namespace ViewModels.ViewModels.Durability.Shared
{
    /// <summary>
    /// A tab whose edits can be pushed into its model.
    /// </summary>
    public interface ITabViewModel
    {
        void SyncWithModel();
    }
}
