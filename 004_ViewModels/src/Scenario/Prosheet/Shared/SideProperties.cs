using ViewModels.Scenario.Rsheet.Shared;

namespace ViewModels.Scenario.Prosheet.Shared
{
    /// <summary>
    /// What lies on one side of a wall.
    /// </summary>
    public class SideProperties
    {
        public Soil Soil { get; } = new Soil();
    }
}
