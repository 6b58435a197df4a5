using System.Collections.Generic;
using Common.Enums;

namespace Views.Drawing.Prosheet
{
    /// <summary>
    /// Draws the cut of a two-wall scenario on a canvas. The extent, in m, is mapped onto the
    /// whole canvas: ZMax at the top, ZMin at the bottom, XMin at the left and XMax at the right.
    /// </summary>
    public interface IDrawingService
    {
        double ZMin { get; }
        double ZMax { get; }
        double XMin { get; }
        double XMax { get; }
        UnitSystem UnitSystem { get; }
        List<SoilLayerDrawingObject> HeadWallFrontSoilLayers { get; }
        List<SoilLayerDrawingObject> HeadWallBackSoilLayers { get; }
        List<SoilLayerDrawingObject> AnchorWallFrontSoilLayers { get; }
        List<SoilLayerDrawingObject> AnchorWallBackSoilLayers { get; }

        void DrawFullDrawingCut();
        void DrawLeftPartDrawingCut(CombinationType combinationType);
        void DrawRightPartDrawingCut(double anchorResultLevel, CombinationType combinationType);
        List<DrawingObject> GetDrawingObjects();

        /// <summary>
        /// The px from the canvas top to the top of the wall.
        /// </summary>
        double MarginTop(WallDisplayType wallType);

        /// <summary>
        /// The px from the bottom of the wall for the combination to the canvas bottom.
        /// </summary>
        double MarginBottom(WallDisplayType wallType, CombinationType combinationType);
    }
}
