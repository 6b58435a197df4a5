using System.Windows;
using System.Windows.Media;

namespace Views.Utils
{
    /// <summary>
    /// A presentation source for a visual tree built on another thread: the tree renders into the
    /// given HostVisual, which a VisualWrapper shows in the element tree.
    /// </summary>
    public class VisualTargetPresentationSource : PresentationSource
    {
        private readonly VisualTarget _visualTarget;

        public VisualTargetPresentationSource(HostVisual hostVisual)
        {
            _visualTarget = new VisualTarget(hostVisual);
        }

        /// <summary>
        /// Setting it measures and arranges the new root, since no window lays it out.
        /// </summary>
        public override Visual RootVisual
        {
            get { return _visualTarget.RootVisual; }
            set
            {
                Visual oldRoot = _visualTarget.RootVisual;
                _visualTarget.RootVisual = value;
                RootChanged(oldRoot, value);

                if (value is UIElement root)
                {
                    root.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    root.Arrange(new Rect(root.DesiredSize));
                }
            }
        }

        public override bool IsDisposed => false;

        protected override CompositionTarget GetCompositionTargetCore()
        {
            return _visualTarget;
        }
    }
}
