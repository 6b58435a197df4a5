/*
 * Draws a cut view into a canvas when a message arrives, and shows the model coordinates under the
 * mouse. The constructor subscribes to DrawProsheetDrawingCutMessage under the "InputDrawingCut"
 * token. Each message builds a new DrawingService, which computes the cut, and its shapes and
 * texts are then copied onto DrawingCutCanvas. Mouse moves store raw canvas pixels. The StrMouseX
 * and StrMouseY bindings turn those pixels back into model values using the service's extents,
 * then format them with the length conversion item in the service's unit system. Before the first
 * Draw, or after the mouse leaves the canvas, both strings read "-".
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using Providers.Conversion;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Views.Drawing.Prosheet;
using Views.Utils;
using ViewModels.Messages.Prosheet;
using ViewModels.Scenario.Rsheet.Shared;
using UnitsNet.Units;
using UnitsNet;
using Common.Enums;
using Common.Utils;

namespace Views.UserControls.Prosheet.Shared
{
    /// <summary>
    /// Interaction logic for ProsheetDrawingCut.xaml
    /// </summary>
    public partial class ProsheetDrawingCut : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until the first Draw, and every coordinate method and string checks for this. It is
        /// replaced rather than reused on each message, so the mouse readouts follow the extents of
        /// the last drawing.
        /// </summary>
        IDrawingService _drawingService = null;

        public ProsheetDrawingCut()
        {
            InitializeComponent();

            // Only messages sent with this same token reach the control, and the messenger keeps
            // the registration until Unregister is called.
            ServiceLocator.Current.GetInstance<IMessenger>().Register<DrawProsheetDrawingCutMessage>(
                this,
                "InputDrawingCut",
                (x) => Draw(x)
            );
        }

        /// <summary>
        /// Removes every registration this control holds with the messenger, including the token
        /// one, so later draw messages no longer reach it.
        /// </summary>
        public void Unregister()
        {
            ServiceLocator.Current.GetInstance<IMessenger>().Unregister(this);
        }

        /// <summary>
        /// Objects whose Shapes or Texts list is null are skipped for that part.
        /// </summary>
        public void Draw(DrawProsheetDrawingCutMessage message)
        {
            _drawingService = new DrawingService(message.Scenario,message.ZHeadBottomUls,message.ZHeadBottomSls,message.ZAnchorBottomUls,message.ZAnchorBottomSls, double.NaN, message.UnitSystem, DrawingCutCanvas);
            _drawingService.DrawFullDrawingCut();

            //paint all:
            foreach (var drawingObject in _drawingService.GetDrawingObjects())
            {
                if (drawingObject.Shapes != null)
                {
                    foreach (var path in drawingObject.Shapes)
                    {
                        // Shapes are placed at their drawing object's X and Y, while texts below
                        // use their own coordinates.
                        Canvas.SetLeft(path.Shape, drawingObject.X);
                        Canvas.SetTop(path.Shape, drawingObject.Y);

                        DrawingCutCanvas.Children.Add(path.Shape);
                    }
                }
                if (drawingObject.Texts != null)
                {
                    foreach (var text in drawingObject.Texts)
                    {
                        Canvas.SetLeft(text, text.X);
                        Canvas.SetTop(text, text.Y);
                        DrawingCutCanvas.Children.Add(text);
                    }
                }
            }
        }

        /// <summary>
        /// Resolved from the service locator on every access rather than cached.
        /// </summary>
        protected IConversionProvider _conversionProvider
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IConversionProvider>();
            }
        }

        /// <summary>
        /// Maps a canvas Y pixel to a model Z value and returns 0 before the first Draw. The range
        /// is given as ZMax then ZMin, the reverse of GetPositionOfX, while the canvas span runs
        /// from 0 at the top down to Height, as WPF canvas Y grows downward.
        /// </summary>
        protected double GetPositionOfZ(double mouseZ)
        {
            if (_drawingService == null)
                return 0;

            return Common.Utils.Utils.LinearInterpolation(
                _drawingService.ZMax,
                _drawingService.ZMin,
                0,
                this.DrawingCutCanvas.Height,
                mouseZ
            );
        }

        /// <summary>
        /// Maps a canvas X pixel to a model X value, from XMin at pixel 0 to XMax at the canvas
        /// Width.
        /// </summary>
        protected double GetPositionOfX(double mouseX)
        {
            if (_drawingService == null)
                return 0;

            return Common.Utils.Utils.LinearInterpolation(
                _drawingService.XMin,
                _drawingService.XMax,
                0,
                this.DrawingCutCanvas.Width,
                mouseX
            );
        }

        /// <summary>
        /// Setting the fields to NaN makes both strings show "-". The change notifications are
        /// raised here directly because the setters are bypassed.
        /// </summary>
        private void DrawingCutCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            _mouseY = double.NaN;
            _mouseX = double.NaN;
            OnPropertyChanged("StrMouseY");
            OnPropertyChanged("StrMouseX");
        }

        private void DrawingCutCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            var position = e.GetPosition(DrawingCutCanvas);
            MouseX = position.X;
            MouseY = position.Y;
        }

        private double _mouseY;
        /// <summary>
        /// Write-only. The raw pixel is used only by StrMouseY, which the setter reports as
        /// changed.
        /// </summary>
        public double MouseY
        {
            set
            {
                this._mouseY = value;
                OnPropertyChanged("StrMouseY");
            }
        }

        public string StrMouseY
        {
            get
            {
                if (double.IsNaN(_mouseY) || _drawingService == null)
                {
                    return "-";
                }

                ConversionItem<Length> lConvItem = _conversionProvider.Get(DataValueType.Z) as ConversionItem<Length>;
                return lConvItem.FromString(lConvItem.ToSystem(GetPositionOfZ(_mouseY)), _drawingService.UnitSystem);
            }
        }

        private double _mouseX;
        public double MouseX
        {
            set
            {
                this._mouseX = value;
                OnPropertyChanged("StrMouseX");
            }
        }

        public string StrMouseX
        {
            get
            {
                if (double.IsNaN(_mouseX) || _drawingService == null)
                {
                    return "-";
                }

                ConversionItem<Length> lConvItem = _conversionProvider.Get(DataValueType.Z) as ConversionItem<Length>;
                return lConvItem.FromString(lConvItem.ToSystem(GetPositionOfX(_mouseX)), _drawingService.UnitSystem);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs on Loaded because the enclosing Window can only be found once the control is in the
        /// visual tree. The menu's commands then receive that Window as their parameter.
        /// </summary>
        private void DrawingCutUC_Loaded(object sender, RoutedEventArgs e)
        {
            Binding binding = new Binding();
            binding.Source = UIHelper.FindVisualParent<Window>(this);
            DrawingOptionsMenu.SetBinding(MenuItem.CommandParameterProperty, binding);
        }
    }
}
