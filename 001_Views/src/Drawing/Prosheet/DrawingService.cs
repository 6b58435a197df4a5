/*
 * Computes the drawing's extent from a scenario's levels and turns walls, soil layers and level
 * lines into DrawingObjects placed in canvas px. Each Draw method first calls Begin to set the X
 * extent and clear the shared object list, then adds soil, walls and level lines in that order.
 * The Z extent is fixed at construction, while XMin and XMax change with each draw, so PxX depends
 * on which cut was drawn last. DrawLeftPartDrawingCut sets only the head wall soil lists and
 * DrawRightPartDrawingCut only the anchor wall ones, so the others keep what an earlier draw left
 * in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Common.Enums;
using Common.Extensions;
using UnitsNet;
using ViewModels.Scenario.Prosheet;
using ViewModels.Scenario.Rsheet.Shared;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// Draws the cut of a scenario: the head wall at x = 0, the anchor wall at the distance
    /// between the walls, the tie rod between them, and each wall's front (left) and back (right)
    /// soil layers. Levels are in m, Z upwards, and NaN while not computed: such levels stay out
    /// of the extent, and a wall without a computed bottom reaches down to ZMin.
    /// </summary>
    public class DrawingService : IDrawingService
    {
        /// <summary>
        /// Both sizes are in px: a wall is drawn this wide, centred on its x, and a label sits this
        /// far above the point it marks.
        /// </summary>
        private const double WallThickness = 4;
        private const double LabelHeight = 16;

        private readonly ProsheetScenario _scenario;
        private readonly double _zHeadBottomUls;
        private readonly double _zHeadBottomSls;
        private readonly double _zAnchorBottomUls;
        private readonly double _zAnchorBottomSls;
        private readonly double _zAnchorTopSls;
        private readonly Canvas _canvas;
        private readonly List<DrawingObject> _drawingObjects = new List<DrawingObject>();

        public double ZMin { get; }
        public double ZMax { get; }
        public double XMin { get; private set; }
        public double XMax { get; private set; }
        public UnitSystem UnitSystem { get; }
        public List<SoilLayerDrawingObject> HeadWallFrontSoilLayers { get; private set; }
        public List<SoilLayerDrawingObject> HeadWallBackSoilLayers { get; private set; }
        public List<SoilLayerDrawingObject> AnchorWallFrontSoilLayers { get; private set; }
        public List<SoilLayerDrawingObject> AnchorWallBackSoilLayers { get; private set; }

        /// <summary>
        /// The Z extent covers every computed level with a tenth of its height to spare; the X
        /// extent starts as that of the whole cut.
        /// </summary>
        public DrawingService(ProsheetScenario scenario, double zHeadBottomUls, double zHeadBottomSls, double zAnchorBottomUls, double zAnchorBottomSls, double zAnchorTopSls, UnitSystem unitSystem, Canvas canvas)
        {
            _scenario = scenario;
            _zHeadBottomUls = zHeadBottomUls;
            _zHeadBottomSls = zHeadBottomSls;
            _zAnchorBottomUls = zAnchorBottomUls;
            _zAnchorBottomSls = zAnchorBottomSls;
            _zAnchorTopSls = zAnchorTopSls;
            UnitSystem = unitSystem;
            _canvas = canvas;

            // NaN entries are filtered out below, so if every level were NaN, Max and Min would
            // throw on the empty list.
            var levels = new List<double> { scenario.HeadWall.ZTop, scenario.AnchorWall.ZTop, scenario.AnchorLevel, zHeadBottomUls, zHeadBottomSls, zAnchorBottomUls, zAnchorBottomSls, zAnchorTopSls };
            foreach (var soil in new[] { scenario.HeadWall.FrontSideProperties.Soil, scenario.HeadWall.BackSideProperties.Soil, scenario.AnchorWall.FrontSideProperties.Soil, scenario.AnchorWall.BackSideProperties.Soil })
            {
                levels.Add(soil.GroundLevel.Z0);
                levels.AddRange(soil.SoilLayers.Select(x => x.ZTop));
            }
            var computedLevels = levels.Where(x => !double.IsNaN(x)).ToList();
            double highest = computedLevels.Max();
            double lowest = computedLevels.Min();
            // With levels from -15 to 5 the height is 20, so spare is 2, ZMax is 7 and ZMin is
            // -17. With a height of 4, spare is 1. The floor of 1 also keeps ZMax above ZMin when
            // all levels are equal, so PxY never divides by zero.
            double spare = Math.Max((highest - lowest) / 10, 1);
            ZMax = highest + spare;
            ZMin = lowest - spare;
            // With walls 10 m apart, SideWidth is 5, so XMin is -5 and XMax is 15.
            XMin = -SideWidth;
            XMax = scenario.DistanceBetweenWalls + SideWidth;
        }

        /// <summary>
        /// The soil drawn beside a wall, on the side away from the other wall.
        /// </summary>
        private double SideWidth => Math.Max(_scenario.DistanceBetweenWalls / 2, 1);

        /// <summary>
        /// The computed SLS top is used when there is one, otherwise the top given in the scenario.
        /// </summary>
        private double AnchorWallTop => double.IsNaN(_zAnchorTopSls) ? _scenario.AnchorWall.ZTop : _zAnchorTopSls;

        /// <summary>
        /// Width is NaN unless set explicitly. ActualWidth then applies, and it is 0 until the
        /// canvas has been laid out.
        /// </summary>
        private double CanvasWidth => double.IsNaN(_canvas.Width) ? _canvas.ActualWidth : _canvas.Width;

        private double CanvasHeight => double.IsNaN(_canvas.Height) ? _canvas.ActualHeight : _canvas.Height;

        public void DrawFullDrawingCut()
        {
            double distance = _scenario.DistanceBetweenWalls;
            // Each wall's inner soil is drawn up to the midpoint between the walls.
            Begin(-SideWidth, distance + SideWidth);
            HeadWallFrontSoilLayers = DrawSoil(_scenario.HeadWall.FrontSideProperties.Soil, XMin, 0);
            HeadWallBackSoilLayers = DrawSoil(_scenario.HeadWall.BackSideProperties.Soil, 0, distance / 2);
            AnchorWallFrontSoilLayers = DrawSoil(_scenario.AnchorWall.FrontSideProperties.Soil, distance / 2, distance);
            AnchorWallBackSoilLayers = DrawSoil(_scenario.AnchorWall.BackSideProperties.Soil, distance, XMax);
            DrawWall(0, _scenario.HeadWall.ZTop, Common.Utils.Utils.NoNaNMin(_zHeadBottomUls, _zHeadBottomSls));
            DrawWall(distance, AnchorWallTop, Common.Utils.Utils.NoNaNMin(_zAnchorBottomUls, _zAnchorBottomSls));
            DrawTieRod(0, distance, _scenario.AnchorLevel);
        }

        public void DrawLeftPartDrawingCut(CombinationType combinationType)
        {
            // The extent is centred on the head wall, and its back soil reaches XMax, which is the
            // same midpoint as in the full cut.
            Begin(-SideWidth, SideWidth);
            HeadWallFrontSoilLayers = DrawSoil(_scenario.HeadWall.FrontSideProperties.Soil, XMin, 0);
            HeadWallBackSoilLayers = DrawSoil(_scenario.HeadWall.BackSideProperties.Soil, 0, XMax);
            // Unlike the full cut, only the bottom for the given combination is drawn.
            DrawWall(0, _scenario.HeadWall.ZTop, WallBottom(WallDisplayType.HeadWall, combinationType));
        }

        public void DrawRightPartDrawingCut(double anchorResultLevel, CombinationType combinationType)
        {
            double distance = _scenario.DistanceBetweenWalls;
            // The extent is centred on the anchor wall, at distance.
            Begin(distance - SideWidth, distance + SideWidth);
            AnchorWallFrontSoilLayers = DrawSoil(_scenario.AnchorWall.FrontSideProperties.Soil, XMin, distance);
            AnchorWallBackSoilLayers = DrawSoil(_scenario.AnchorWall.BackSideProperties.Soil, distance, XMax);
            DrawWall(distance, AnchorWallTop, WallBottom(WallDisplayType.AnchorWall, combinationType));
            // The rod runs from the left edge to the wall at the given result level, not at the
            // scenario's anchor level.
            DrawTieRod(XMin, distance, anchorResultLevel);
        }

        public List<DrawingObject> GetDrawingObjects()
        {
            // The list is returned itself, not a copy, so the next draw clears its contents.
            return _drawingObjects;
        }

        public double MarginTop(WallDisplayType wallType)
        {
            // PxY depends only on the Z extent and the canvas height, so this value does not
            // change with the cut drawn.
            return PxY(wallType == WallDisplayType.HeadWall ? _scenario.HeadWall.ZTop : AnchorWallTop);
        }

        public double MarginBottom(WallDisplayType wallType, CombinationType combinationType)
        {
            // With a canvas 400 px high, ZMax 7, ZMin -17 and a bottom at -10, PxY gives 17/24*400
            // ≈ 283.3, so the margin is ≈ 116.7. A NaN bottom maps to ZMin, which gives a margin
            // of 0.
            return CanvasHeight - PxY(OrZMin(WallBottom(wallType, combinationType)));
        }

        private double WallBottom(WallDisplayType wallType, CombinationType combinationType)
        {
            if (wallType == WallDisplayType.HeadWall)
            {
                return combinationType == CombinationType.ULS ? _zHeadBottomUls : _zHeadBottomSls;
            }
            return combinationType == CombinationType.ULS ? _zAnchorBottomUls : _zAnchorBottomSls;
        }

        private double OrZMin(double z)
        {
            return double.IsNaN(z) ? ZMin : z;
        }

        private double PxX(double x)
        {
            // With XMin -5, XMax 15 and a canvas 200 px wide, x = 0 maps to 50 px.
            return (x - XMin) / (XMax - XMin) * CanvasWidth;
        }

        private double PxY(double z)
        {
            // Z points upwards while canvas Y points downwards: ZMax maps to 0 and ZMin to
            // CanvasHeight.
            return (ZMax - z) / (ZMax - ZMin) * CanvasHeight;
        }

        /// <summary>
        /// Sets the X extent of the part drawn and clears the canvas, so that a redraw replaces
        /// the drawing.
        /// </summary>
        private void Begin(double xMin, double xMax)
        {
            XMin = xMin;
            XMax = xMax;
            // Clearing both the canvas and the list means a redraw does not stack on the old
            // drawing.
            _canvas.Children.Clear();
            _drawingObjects.Clear();
        }

        /// <summary>
        /// Fills each layer between xFrom and xTo, from its top, or the ground level where that
        /// is lower, down to the next layer's top, then draws the ground level.
        /// </summary>
        private List<SoilLayerDrawingObject> DrawSoil(Soil soil, double xFrom, double xTo)
        {
            var layers = new List<SoilLayerDrawingObject>();
            double groundLevel = soil.GroundLevel.Z0;
            for (int i = 0; i < soil.SoilLayers.Count; i++)
            {
                // With a layer top of 2 and a ground level of 0, the fill starts at 0.
                double top = Math.Min(soil.SoilLayers[i].ZTop, groundLevel);
                // The layers are taken as ordered from top to bottom, and the last one reaches
                // down to ZMin.
                double bottom = i + 1 < soil.SoilLayers.Count ? soil.SoilLayers[i + 1].ZTop : ZMin;
                // The layer keeps its position and bottom even when it gets no shape.
                var layer = new SoilLayerDrawingObject(new SolidColorBrush(soil.SoilLayers[i].Color), bottom) { X = PxX(xFrom), Y = PxY(top) };
                // When the ground level lies at or below the next layer's top, top is not above
                // bottom. That layer is skipped, since the height would be zero or negative, and
                // WPF does not accept a negative Height.
                if (top > bottom)
                {
                    // PxY grows downwards, so PxY(bottom) - PxY(top) is positive here.
                    layer.Shapes.Add(new DrawingShape(new Rectangle { Width = PxX(xTo) - PxX(xFrom), Height = PxY(bottom) - PxY(top), Fill = layer.SoilColor }));
                }
                layers.Add(layer);
                _drawingObjects.Add(layer);
            }
            // The ground line is added after the layers, so it follows them in the list.
            DrawLevel(xFrom, xTo, groundLevel);
            return layers;
        }

        private void DrawWall(double x, double top, double bottom)
        {
            // Subtracting half the thickness centres the wall on x.
            var wall = new DrawingObject { X = PxX(x) - WallThickness / 2, Y = PxY(top) };
            // A bottom that is not computed is drawn down to ZMin.
            wall.Shapes.Add(new DrawingShape(new Rectangle { Width = WallThickness, Height = PxY(OrZMin(bottom)) - PxY(top), Fill = Brushes.Black }));
            // The top label goes to the right of the wall, one LabelHeight above its top.
            wall.Texts.Add(Label(PxX(x) + WallThickness, PxY(top) - LabelHeight, top));
            // Without a computed bottom, no bottom label is added.
            if (!double.IsNaN(bottom))
            {
                wall.Texts.Add(Label(PxX(x) + WallThickness, PxY(bottom), bottom));
            }
            _drawingObjects.Add(wall);
        }

        /// <summary>
        /// Nothing is drawn for a level that is not computed.
        /// </summary>
        private void DrawTieRod(double xFrom, double xTo, double level)
        {
            if (!double.IsNaN(level))
            {
                DrawLevel(xFrom, xTo, level);
            }
        }

        /// <summary>
        /// A horizontal line at the level, labelled at its left end.
        /// </summary>
        private void DrawLevel(double xFrom, double xTo, double level)
        {
            var line = new DrawingObject { X = PxX(xFrom), Y = PxY(level) };
            // X1, Y1 and Y2 keep their default of 0, so the line runs horizontally from the
            // object's position over the px width of xFrom to xTo.
            line.Shapes.Add(new DrawingShape(new Line { X2 = PxX(xTo) - PxX(xFrom), Stroke = Brushes.Black }));
            line.Texts.Add(Label(PxX(xFrom), PxY(level) - LabelHeight, level));
            _drawingObjects.Add(line);
        }

        private DrawingText Label(double x, double y, double level)
        {
            // The level in m is turned into text by FromMetersOrFeet for the service's unit
            // system.
            return new DrawingText { X = x, Y = y, Text = Length.FromMeters(level).FromMetersOrFeet(UnitSystem) };
        }
    }
}
