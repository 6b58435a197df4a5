/*
 * Gathers the values shared across the program as compile-time constants or static readonly
 * fields: the default language, unit system and calculation method, number format strings, file
 * extensions, folder and document names, numeric tolerances and coefficients. Most are const, so
 * their values are copied into each assembly that reads them when it is built, and a changed value
 * reaches a caller only once that caller is rebuilt.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Common.Enums;

namespace Common
{
    public static class Constants
    {
        /// <summary>
        /// Culture name that LanguageProvider falls back to when a requested culture cannot be
        /// created or the current one has no name.
        /// </summary>
        public const string DefaultLanguageValue = "en-US";

        public const UnitSystem DefaultUnitSystem = UnitSystem.Metric;

        public const CalculationMethod DefaultCalculationMethod = CalculationMethod.EC3;

        public const string ResourcesAssembly = "Resources";

        /// <summary>
        /// Feet per metre. The unit extensions divide imperial per-metre figures by it to get
        /// per-foot figures; for example, 100 cm² is about 15.5 in², which is shown as 15.5 /
        /// 3.28084 ≈ 4.72.
        /// </summary>
        public const double MetersToFeetRatio = 3.28084;

        /// <summary>
        /// These are standard .NET format strings: N2 adds group separators and two decimals, so
        /// 1234.5 becomes "1,234.50" in en-US, while the F2 formats below give "1234.50" without
        /// separators.
        /// </summary>
        public const string DoubleToStringFormat = "N2";

        public const string ImperialDoubleToStringFormat = "F2";

        public const string LatexDoubleToStringFormat = "F2";

        public const string ProjectName = "AM2017";

        public const string FileExtension = "AM2017";

        public const string AMRetainProjectFileExtension = "AM2";

        public const string AMRetainResultFileExtension = "AM2R";

        /// <summary>
        /// Composite format string: {0} must be replaced with the database file path before the
        /// string is used to open a connection.
        /// </summary>
        public const string PilesDataBaseConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False;Jet OLEDB:Encrypt Database=True;Jet OLEDB:Database Password=<DATABASE_PASSWORD>";

        public const string SheetPileImageImperialSuffix = "-imp";

        public const string SheetPileImageFolder = "SheetPiles";

        public const string SheetPileImageDefaultAZ = "Z";

        public const string SheetPileImageDefaultU = "U";

        public const string ImageFolder = @"Icons";
        public const string AnchorCasesFolder = "AnchorCase";

        public const string NbSheetPilesNotifIndex = "1";

        public const string NbSteelGradesNotifIndex = "2";

        public const string AmLocorSteelGrade = "AMLoCor";
        public const string A690SteelGrade = "A 690";

        public const double Epsilon = 0.00001;
        public const int nbDecimalRound = 9;

        public const double ZCoefClass2 = 45.49;
        public const double ZFactorClass3 = 66.49;
        public const double UCoefClass2 = 37.49;
        public const double UFactorClass3 = 49.49;
        public const double DefaultMinValue = -2e8;
        public const double DefaultMaxValue = 2e8;

        /// <summary>
        /// readonly fixes only the array and list references, not their elements, and these types
        /// could not be const in any case.
        /// </summary>
        public static readonly string[] CIRTypes = new string[] { "WATER_4", "WATER_3" }; 
        public static readonly List<double> KtValues = new List<double> { 0.6, 0.9 };

        public const string BetaStandardPictureSuffix = "_picture";
        public const string BetaStandardFolder = "Beta_Standard";

        /// <summary>
        /// A WPF System.Windows.Input.Key value, so it is compared with the key reported by
        /// keyboard events.
        /// </summary>
        public const Key NewLineShortCut = Key.T;

        public const int MaxCorrosion = 7;
        public const char MagicInvisibleChar = (char)0xAD;

        public const int ProjectSpecificGammaStandard = 4;

        public const double kBaMinValue08 = 0.8;
        public const double kBaMinValue09 = 0.9;
        public const double kBaMinValue1 = 1.0;

        public const double DefaultPlateE = 0.04;

        public const string AmtbPlateSteelGrade = "S 355";

        public const double DoubleAccuracy = 0.0001;
        public const double ZpileLmin = 0.0193;
        public const double TaLimitValueStep2 = 0.01225;
        public const double SminLengthDelta = 0.04;
        public const double SmaxLenghtDelta1 = 0.04;
        public const double SmaxLenghtDelta2 = 0.06;

        public const double EPDManufacturingEcoSheetPile = -1144;
        public const double EPDManufacturingSheetPile = -909;

        public const string EPDEcoSheetPileDocument = "EPD_EcoSheetPile_Plus_IBU_2021-07.pdf";
        public const string EPDHotRolledSheetPileDocument = "AM_EPD_Hot_rolled_steel_sheet_piling_20161123_extension.pdf";
        public const double ASDSismicalValue = 1.15;

        public const string DurabilityUserManual = "Durability_Part_A_User_manual.pdf";
        public const string DurabilityTechnicalManual = "Durability_Part_B_Technical_manual.pdf";
        public const string DurabilityExamples = "Durability_Part_C_Examples.pdf";
        public const string ProsheetUserManual = "Prosheet_Part_A_User_manual.pdf";
        public const string ProsheetTechnicalManual = "Prosheet_Part_B_Technical_manual.pdf";
        public const string ProsheetExamples = "Prosheet_Part_C_Examples.pdf";
        public const double WaterWeightFront = 10;
        public const double WaterWeightBack = 10;

        /// <summary>
        /// Gravitational acceleration in m/s².
        /// </summary>
        public const double G = 9.81;

        public const int MaximumNumberOfIterations = 500;

        public const double E = 2.1e8;

        public const double DeltaLengthForLevelToBeCrossed1 = 0.01;
        public const double DeltaLengthForLevelToBeCrossed2 = 0.2;

        public const string ProsheetVersion = "3.1";

        public const string DurabilityVersion = "4.1";
    }
}
