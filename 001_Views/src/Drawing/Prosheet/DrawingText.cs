using System.Windows.Controls;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// A label of a drawing, placed at its own X and Y (canvas px).
    /// </summary>
    public class DrawingText : TextBlock
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
