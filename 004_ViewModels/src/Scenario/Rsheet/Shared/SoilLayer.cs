using System.Windows.Media;

namespace ViewModels.Scenario.Rsheet.Shared
{
    /// <summary>
    /// One soil layer: the level of its top in m, and the colour it is drawn in. It reaches down
    /// to the top of the next layer.
    /// </summary>
    public class SoilLayer
    {
        public double ZTop { get; set; }
        public Color Color { get; set; }
    }
}
