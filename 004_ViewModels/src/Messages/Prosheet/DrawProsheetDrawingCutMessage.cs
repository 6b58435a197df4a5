using Common.Enums;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.Scenario.Prosheet;

namespace ViewModels.Messages.Prosheet
{
    /// <summary>
    /// MVVM Light message asking the drawing cuts to draw a scenario. Levels are in m, and NaN
    /// until they are computed.
    /// </summary>
    public class DrawProsheetDrawingCutMessage : MessageBase
    {
        public ProsheetScenario Scenario { get; }
        public double ZHeadBottomUls { get; }
        public double ZHeadBottomSls { get; }
        public double ZAnchorBottomUls { get; }
        public double ZAnchorBottomSls { get; }
        public double ZAnchorTopSls { get; }
        public UnitSystem UnitSystem { get; }
        public CombinationType CombinationType { get; }

        /// <summary>
        /// The level in m at which the tie rod's result acts on the anchor wall.
        /// </summary>
        public double AnchorResultLevel { get; }

        public DrawProsheetDrawingCutMessage(ProsheetScenario scenario, double zHeadBottomUls, double zHeadBottomSls, double zAnchorBottomUls, double zAnchorBottomSls, double zAnchorTopSls, UnitSystem unitSystem, CombinationType combinationType, double anchorResultLevel)
        {
            Scenario = scenario;
            ZHeadBottomUls = zHeadBottomUls;
            ZHeadBottomSls = zHeadBottomSls;
            ZAnchorBottomUls = zAnchorBottomUls;
            ZAnchorBottomSls = zAnchorBottomSls;
            ZAnchorTopSls = zAnchorTopSls;
            UnitSystem = unitSystem;
            CombinationType = combinationType;
            AnchorResultLevel = anchorResultLevel;
        }
    }
}
