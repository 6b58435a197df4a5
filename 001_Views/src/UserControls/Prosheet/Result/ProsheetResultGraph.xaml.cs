/*
 * Draws the head-wall and anchor-wall cross sections of a result on two canvases, and exposes
 * layout margins and soil-coloured background brushes for the charts beside them. Drawing is
 * driven by a messenger message sent under the "ResultDrawingCut" token. Draw caches the message,
 * builds one drawing service per canvas, has each service compute its objects and places them on
 * the canvas. The cached message and both services are state shared with the redraw overload, the
 * margin getters and the background getters, so those getters return defaults until a first
 * message has been drawn. Unregister ends the messenger subscription.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Common.Enums;
using ViewModels.Messages.Prosheet;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.ViewModels.Prosheet.Results;
using Views.Drawing.Prosheet;

namespace Views.UserControls.Prosheet.Result
{
    /// <summary>
    /// Interaction logic for ProsheetResultGraph.xaml
    /// </summary>
    public partial class ProsheetResultGraph : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Last message drawn, kept so a resize or the parameterless Draw can repeat the drawing;
        /// the margin and background getters also read its combination type and ground levels.
        /// </summary>
        private DrawProsheetDrawingCutMessage _message;
        /// <summary>
        /// Services built by the latest Draw call; null until then, which the margin and background
        /// getters treat as nothing drawn yet and answer with defaults.
        /// </summary>
        private IDrawingService _headWallDrawingService;
        private IDrawingService _anchorWallDrawingService;

        public ProsheetResultGraph()
        {
            InitializeComponent();

            var messenger = ServiceLocator.Current.GetInstance<IMessenger>();
            // Only messages sent with the "ResultDrawingCut" token reach this control, and each
            // one triggers a full redraw with the received message.
            messenger.Register<DrawProsheetDrawingCutMessage>(this, "ResultDrawingCut", x => { Draw(x); });
        }

        /// <summary>
        /// Removes every messenger registration of this control, not only the drawing-cut one.
        /// </summary>
        public void Unregister()
        {
            var messenger = ServiceLocator.Current.GetInstance<IMessenger>();
            messenger.Unregister(this);
        }

        /// <summary>
        /// Repeats the last drawing from the cached message; does nothing before the first message
        /// arrives.
        /// </summary>
        public void Draw()
        {
            if (_message != null)
                Draw(_message);
        }

        public void Draw(DrawProsheetDrawingCutMessage message)
        {
            // Cached before drawing so later getters and redraws see the same message that the
            // services below are built from.
            _message = message;

            // HEAD WALL
            _headWallDrawingService = new DrawingService(message.Scenario, message.ZHeadBottomUls,
                message.ZHeadBottomSls, message.ZAnchorBottomUls, message.ZAnchorBottomSls, message.ZAnchorTopSls, message.UnitSystem, HeadDrawingCutCanvas);

            // Both services get identical scenario and level inputs and differ only in canvas and
            // drawing call: the head canvas gets the left part, the anchor canvas the right part,
            // which also needs the anchor result level.
            DrawPart(HeadDrawingCutCanvas, _headWallDrawingService, x =>
                x.DrawLeftPartDrawingCut(message.CombinationType));
            
            // ANCHOR WALL
            _anchorWallDrawingService = new DrawingService(message.Scenario, message.ZHeadBottomUls,
                message.ZHeadBottomSls, message.ZAnchorBottomUls, message.ZAnchorBottomSls, message.ZAnchorTopSls, message.UnitSystem, AnchorDrawingCutCanvas);

            DrawPart(AnchorDrawingCutCanvas, _anchorWallDrawingService, x =>
                x.DrawRightPartDrawingCut(message.AnchorResultLevel, message.CombinationType));

            // The background getters depend on the services just replaced, so bindings are told to
            // re-read them; the margin properties are not announced here.
            OnPropertyChanged("LeftChartBackground");
            OnPropertyChanged("RightChartBackground");
        }

        /// <summary>
        /// Redraws from the cached message whenever the zoom control is resized; no effect before
        /// the first message.
        /// </summary>
        private void ZoomControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Draw();
        }

        /// <summary>
        /// The action must run first because it makes the service build its drawing objects, which
        /// are then read back and attached to the container.
        /// </summary>
        private void DrawPart(Canvas container, IDrawingService drawingService, Action<IDrawingService> action)
        {
            action.Invoke(drawingService);

            foreach (var dObj in drawingService.GetDrawingObjects())
            {
                if (dObj.Shapes != null)
                    foreach (var shape in dObj.Shapes)
                    {
                        // Shapes whose object has an infinite coordinate are skipped; every shape
                        // of one object is placed at that object's X and Y, so its shapes share
                        // one origin.
                        if (double.IsInfinity(dObj.Y) || double.IsInfinity(dObj.X))
                            continue;

                        Canvas.SetLeft(shape.Shape, dObj.X);
                        Canvas.SetTop(shape.Shape, dObj.Y);

                        container.Children.Add(shape.Shape);
                    }

                if (dObj.Texts != null)
                    foreach (var text in dObj.Texts)
                    {
                        // Texts carry their own position, unlike shapes, and are likewise skipped
                        // when a coordinate is infinite.
                        if (double.IsInfinity(text.Y) || double.IsInfinity(text.X))
                            continue;

                        Canvas.SetLeft(text, text.X);
                        Canvas.SetTop(text, text.Y);

                        container.Children.Add(text);
                    }
            }
        }

        /// <summary>
        /// Top margin of the wall selected in the tab's wall list; 0 when the data context is not a
        /// result-tab view model or nothing has been drawn.
        /// </summary>
        public double MarginTop
        {
            get
            {
                if(!(DataContext is IProsheetResultTabViewModel viewModel))
                    return 0;

                var wallType = viewModel.WallList[viewModel.SelectedWallListIndex];
                // The selected index must lie within WallList; a head-wall entry picks the head
                // service and any other entry the anchor service.
                var drawingService = wallType == WallDisplayType.HeadWall ? _headWallDrawingService : _anchorWallDrawingService;

                return drawingService?.MarginTop(wallType) ?? 0;
            }
        }

        public double MarginBottom
        {
            get
            {
                if (!(DataContext is IProsheetResultTabViewModel viewModel))
                    return 0;

                var wallType = viewModel.WallList[viewModel.SelectedWallListIndex];
                var drawingService = wallType == WallDisplayType.HeadWall ? _headWallDrawingService : _anchorWallDrawingService;

                // The null-conditional call skips evaluating its argument when the service is
                // null, so the cached message is only read once Draw has run.
                return drawingService?.MarginBottom(wallType, _message.CombinationType) ?? 0;
            }
        }


        /// <summary>
        /// Vertical brush for the chart beside the wall's front side: white above the front ground
        /// level, a thin black line at that level, then one band per front soil layer in that
        /// layer's colour.
        /// </summary>
        public LinearGradientBrush LeftChartBackground
        {
            get
            {
                // Start (1,0) to end (1,1) runs the gradient top to bottom, so offset 0 is the top
                // edge and offsets grow downward.
                var background = new LinearGradientBrush
                {
                    StartPoint = new Point(1, 0),
                    EndPoint = new Point(1, 1)
                };

                if (!(DataContext is IProsheetCaseResultViewModel viewModel))
                    return background;

                // Wall type comes from the first case result, which must exist; the data context
                // here must be a case-result view model, not the tab view model the margins use.
                var wallType = viewModel.ProsheetCaseResult[0].WallType;
                var drawingService = wallType == WallDisplayType.HeadWall ? _headWallDrawingService : _anchorWallDrawingService;

                if (drawingService == null)
                    return background;

                var soilLayers = wallType == WallDisplayType.HeadWall ? _headWallDrawingService?.HeadWallFrontSoilLayers : _anchorWallDrawingService?.AnchorWallFrontSoilLayers;

                if (soilLayers == null)
                    return background;

                double maxY = drawingService.ZMax;
                double minY = drawingService.ZMin;
                // The span between the service's ZMin and ZMax maps elevations to fractions from 0
                // at the bottom to 1 at the top.
                double deltaY = Math.Abs(maxY - minY);

                // zi is the front ground level's height fraction, so 1 - zi is its gradient
                // offset. Example: ZMin -20, ZMax 5 and Z0 0 give deltaY 25, zi 20/25 = 0.8 and
                // offset 0.2.
                double zi = ((wallType == WallDisplayType.HeadWall ? _message.Scenario.HeadWall.FrontSideProperties.Soil.GroundLevel.Z0 : _message.Scenario.AnchorWall.FrontSideProperties.Soil.GroundLevel.Z0) - minY) / deltaY;

                background.GradientStops.Add(new GradientStop(Colors.White, 0));
                background.GradientStops.Add(new GradientStop(Colors.White, 1 - zi));
                background.GradientStops.Add(new GradientStop(Colors.Black, 1 - zi));
                // Lowering zi by 0.003 widens the black stop pair into a visible line: with zi 0.8
                // it runs from offset 0.2 to 0.203.
                zi -= 0.003;
                background.GradientStops.Add(new GradientStop(Colors.Black, 1 - zi));

                // Each layer paints from the current offset down to the offset of its
                // NextSoilZtop; continuing the example, a layer with NextSoilZtop -10 sets zi to
                // 10/25 = 0.4 and fills offsets 0.203 to 0.6, and the next layer starts at 0.6.
                foreach (var layer in soilLayers)
                {
                    // Layers with no shapes add no stops and leave zi unchanged, so the following
                    // layer starts where the previous drawn one ended.
                    if (layer.Shapes.Count == 0)
                        continue;

                    // SoilColor must be a SolidColorBrush; any other brush type makes this cast
                    // throw.
                    background.GradientStops.Add(new GradientStop(((SolidColorBrush)layer.SoilColor).Color, 1 - zi));

                    zi = (layer.NextSoilZtop - minY) / deltaY;

                    background.GradientStops.Add(new GradientStop(((SolidColorBrush)layer.SoilColor).Color, 1 - zi));
                }

                return background;
            }

        }

        /// <summary>
        /// Built the same way as LeftChartBackground, but from the back-side ground level and back
        /// soil layers of the wall.
        /// </summary>
        public LinearGradientBrush RightChartBackground
        {
            get
            {
                var background = new LinearGradientBrush
                {
                    StartPoint = new Point(1, 0),
                    EndPoint = new Point(1, 1)
                };

                if (!(DataContext is IProsheetCaseResultViewModel viewModel))
                    return background;

                var wallType = viewModel.ProsheetCaseResult[0].WallType;
                var drawingService = wallType == WallDisplayType.HeadWall ? _headWallDrawingService : _anchorWallDrawingService;

                if (drawingService == null)
                    return background;

                var soilLayers = wallType == WallDisplayType.HeadWall ? _headWallDrawingService?.HeadWallBackSoilLayers : _anchorWallDrawingService?.AnchorWallBackSoilLayers;

                if (soilLayers == null)
                    return background;

                double maxY = drawingService.ZMax;
                double minY = drawingService.ZMin;
                double deltaY = Math.Abs(maxY - minY);

                double zi = ((wallType == WallDisplayType.HeadWall ? _message.Scenario.HeadWall.BackSideProperties.Soil.GroundLevel.Z0 : _message.Scenario.AnchorWall.BackSideProperties.Soil.GroundLevel.Z0) - minY) / deltaY;

                background.GradientStops.Add(new GradientStop(Colors.White, 0));
                background.GradientStops.Add(new GradientStop(Colors.White, 1 - zi));
                background.GradientStops.Add(new GradientStop(Colors.Black, 1 - zi));
                zi -= 0.003;
                background.GradientStops.Add(new GradientStop(Colors.Black, 1 - zi));

                foreach (var layer in soilLayers)
                {
                    if (layer.Shapes.Count == 0)
                        continue;

                    background.GradientStops.Add(new GradientStop(((SolidColorBrush)layer.SoilColor).Color, 1 - zi));

                    zi = (layer.NextSoilZtop - minY) / deltaY;

                    background.GradientStops.Add(new GradientStop(((SolidColorBrush)layer.SoilColor).Color, 1 - zi));
                }

                return background;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs on Loaded, once the control is in the visual tree, so the enclosing Window can be
        /// found; both drawing-option menus then receive that Window as their command parameter
        /// through one shared binding.
        /// </summary>
        private void GraphResultUC_Loaded(object sender, RoutedEventArgs e)
        {
            var binding = new Binding()
            {
                Source = Utils.UIHelper.FindVisualParent<Window>(this),
            };

            DrawingOptionsMenu.SetBinding(MenuItem.CommandParameterProperty, binding);
            DrawingOptionsMenuAnchor.SetBinding(MenuItem.CommandParameterProperty, binding);
        }
    }
}
