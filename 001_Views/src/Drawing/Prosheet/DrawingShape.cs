using System.Windows.Shapes;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// A shape of a drawing object, drawn relative to the object's position.
    /// </summary>
    public class DrawingShape
    {
        public Shape Shape { get; }

        public DrawingShape(Shape shape)
        {
            Shape = shape;
        }
    }
}
