namespace ViewModels.Scenario.Prosheet.Shared
{
    /// <summary>
    /// One sheet pile wall: its top level in m and the soil on its front (left) and back (right)
    /// sides.
    /// </summary>
    public class Wall
    {
        public double ZTop { get; set; }
        public SideProperties FrontSideProperties { get; } = new SideProperties();
        public SideProperties BackSideProperties { get; } = new SideProperties();
    }
}
