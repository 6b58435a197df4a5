using ViewModels.Scenario.Prosheet.Shared;

namespace ViewModels.Scenario.Prosheet
{
    /// <summary>
    /// A head wall held by a tie rod to an anchor wall behind it. Levels and distances are in m.
    /// </summary>
    public class ProsheetScenario
    {
        public Wall HeadWall { get; } = new Wall();
        public Wall AnchorWall { get; } = new Wall();

        /// <summary>
        /// The level of the tie rod on the head wall.
        /// </summary>
        public double AnchorLevel { get; set; }

        public double DistanceBetweenWalls { get; set; }
    }
}
