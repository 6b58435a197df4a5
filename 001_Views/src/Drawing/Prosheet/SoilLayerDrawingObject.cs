using System.Windows.Media;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// One soil layer of one side of a wall. It reaches down to NextSoilZtop (m), and has no
    /// shapes when it lies wholly above that side's ground level.
    /// </summary>
    public class SoilLayerDrawingObject : DrawingObject
    {
        public Brush SoilColor { get; }
        public double NextSoilZtop { get; }

        public SoilLayerDrawingObject(Brush soilColor, double nextSoilZtop)
        {
            SoilColor = soilColor;
            NextSoilZtop = nextSoilZtop;
        }
    }
}
