namespace ViewModels.ViewModels.Durability.Corrosion
{
    /// <summary>
    /// The corrosion rates of a wall; HasCorrosion is false when none applies.
    /// </summary>
    public interface ICorrosionRatesViewModel
    {
        bool HasCorrosion { get; }
    }
}
