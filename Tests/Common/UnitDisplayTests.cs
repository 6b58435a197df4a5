/*
 * Checks the display extensions that turn UnitsNet quantities and plain numbers into text in the
 * metric or imperial unit. Most results have two decimals and group separators under the invariant
 * culture.
 */
using System.Globalization;
using Common.Extensions;
using UnitsNet;
using Xunit;

namespace Tests.Common
{
    public class UnitDisplayTests
    {
        public UnitDisplayTests()
        {
            // xUnit builds a new instance for each test, so every test runs with "," grouping and
            // "." decimals.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void LengthShowsMetresFeetOrMils()
        {
            Assert.Equal("1,234.50", Length.FromMeters(1234.5).FromMetersOrFeet(UnitSystem.Metric));
            Assert.Equal("10.00", Length.FromFeet(10).FromMetersOrFeet(UnitSystem.Imperial));
            // 0.0254 mm is one mil, shown without decimals.
            Assert.Equal("1", Length.FromMillimeters(0.0254).FromMillimetersOrMils(UnitSystem.Imperial));
        }

        [Fact]
        public void AreaAndInertiaAreShownPerFootInImperial()
        {
            Assert.Equal("12.00", Area.FromSquareCentimeters(12).FromCentimeters2OrInches2ByMetersOrFeet(UnitSystem.Metric));
            // ByMetersOrFeet values are per metre and are shown per foot: 32.8084 in² × 0.3048 =
            // 10.00, and below, 3280.84 × 0.3048 = 1,000.00.
            Assert.Equal("10.00", Area.FromSquareInches(32.8084).FromCentimeters2OrInches2ByMetersOrFeet(UnitSystem.Imperial));
            Assert.Equal("1,000.00", AreaMomentOfInertia.FromInchesToTheFourth(3280.84).FromCentimeters4OrInches4ByMetersOrFeet(UnitSystem.Imperial));
        }

        [Fact]
        public void ForceShowsKilonewtonsOrKips()
        {
            Assert.Equal("2.50", Force.FromKilonewtons(2.5).FromKNewtonsOrKips(UnitSystem.Metric));
            // 32808.4 lbf is 32.8084 kips, and × 0.3048 per foot gives 10.00.
            Assert.Equal("10.00", Force.FromPoundsForce(32808.4).FromKNewtonsOrKipsByMetersOrFeet(UnitSystem.Imperial));
        }

        [Fact]
        public void PlainNumbersConvertOnlyInImperial()
        {
            Assert.Equal("1.00", 1.0.FromMegaNewtonPerm2OrKipsPerFt2(UnitSystem.Metric));
            Assert.Equal("20.89", 1.0.FromMegaNewtonPerm2OrKipsPerFt2(UnitSystem.Imperial));
            Assert.Equal("6.37", 1.0.FromMegaNewtonM2PermeterOrKipsFt2PerFt(UnitSystem.Imperial));
            // NaN and int.MaxValue both give an empty string, so missing values show as blank.
            Assert.Equal("", double.NaN.FromKiloNewtonM3OrLbfFt3(UnitSystem.Imperial));
            Assert.Equal("1,234", Duration.FromSeconds(1234.4).FromSeconds());
            Assert.Equal("", int.MaxValue.FromInt());
            Assert.Equal("7", 7.FromInt());
        }
    }
}
