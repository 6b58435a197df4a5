using System;
using System.Windows;
using System.Windows.Media;
using Common;
using Common.Enums;
using Common.Language;
using Common.Messages;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Providers.Conversion;
using ViewModels.Messages.Prosheet;
using ViewModels.Scenario.Prosheet;
using ViewModels.Scenario.Rsheet.Shared;
using Views.UserControls.Prosheet.Shared;
using Views.Utils;

namespace Example
{
    /// <summary>
    /// Does the caller's part for the views library: registers the messenger and the conversion
    /// provider, starts the dialog handler, then shows a drawing cut and an error.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            SimpleIoc.Default.Register<IMessenger>(() => Messenger.Default);
            SimpleIoc.Default.Register<IConversionProvider, ConversionProvider>();
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            DialogHandler.Init();
            LanguageProvider.ChangeLanguage(Constants.DefaultLanguageValue);

            var application = new Application();
            var window = new Window { Content = new ProsheetDrawingCut(), SizeToContent = SizeToContent.WidthAndHeight };
            window.Loaded += (sender, e) =>
            {
                var messenger = ServiceLocator.Current.GetInstance<IMessenger>();
                // The walls' bottoms are not computed yet.
                messenger.Send(new DrawProsheetDrawingCutMessage(Scenario(), double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, UnitSystem.Metric, CombinationType.ULS, double.NaN), "InputDrawingCut");
                messenger.Send(new OnErrorDialogMessage(LanguageProvider.GetError("DistanceBetweenWallsError"), window));
            };
            application.Run(window);
        }

        /// <summary>
        /// A head wall excavated in front, tied 15 m back to an anchor wall; two soil layers on
        /// each side.
        /// </summary>
        private static ProsheetScenario Scenario()
        {
            var scenario = new ProsheetScenario { AnchorLevel = -1, DistanceBetweenWalls = 15 };
            scenario.HeadWall.ZTop = 0;
            scenario.AnchorWall.ZTop = -0.5;
            foreach (var side in new[] { scenario.HeadWall.FrontSideProperties, scenario.HeadWall.BackSideProperties, scenario.AnchorWall.FrontSideProperties, scenario.AnchorWall.BackSideProperties })
            {
                side.Soil.GroundLevel.Z0 = side == scenario.HeadWall.FrontSideProperties ? -6 : 0;
                side.Soil.SoilLayers.Add(new SoilLayer { ZTop = 0, Color = Colors.SandyBrown });
                side.Soil.SoilLayers.Add(new SoilLayer { ZTop = -9, Color = Colors.SlateGray });
            }
            return scenario;
        }
    }
}
