namespace ViewModels.Scenario.Rsheet.Shared
{
    /// <summary>
    /// The level of the ground surface, Z0, in m.
    /// </summary>
    public class GroundLevel
    {
        public double Z0 { get; set; }
    }
}
