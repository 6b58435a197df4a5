using System.Collections.Generic;

namespace ViewModels.Scenario.Rsheet.Shared
{
    /// <summary>
    /// The ground on one side of a wall: its level, and its soil layers from top to bottom.
    /// </summary>
    public class Soil
    {
        public GroundLevel GroundLevel { get; } = new GroundLevel();
        public List<SoilLayer> SoilLayers { get; } = new List<SoilLayer>();
    }
}
