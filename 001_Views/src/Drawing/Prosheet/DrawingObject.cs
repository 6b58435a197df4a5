using System.Collections.Generic;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// One drawn part of a cut. Its shapes are placed at X and Y (canvas px), while its texts
    /// carry their own positions.
    /// </summary>
    public class DrawingObject
    {
        public double X { get; set; }
        public double Y { get; set; }
        public List<DrawingShape> Shapes { get; } = new List<DrawingShape>();
        public List<DrawingText> Texts { get; } = new List<DrawingText>();
    }
}
