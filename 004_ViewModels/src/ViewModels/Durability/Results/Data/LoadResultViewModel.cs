namespace ViewModels.ViewModels.Durability.Results.Data
{
    /// <summary>
    /// The result of one load; IsToPrint marks it for the printout of details.
    /// </summary>
    public class LoadResultViewModel
    {
        public bool IsToPrint { get; set; }
    }
}
