/*
 * Checks the Z item: -3.048 is taken as metres and shown as -3.05 m or, exactly, -10.00 ft.
 */
using System.Globalization;
using Common.Enums;
using Providers.Conversion;
using UnitsNet;
using Xunit;

namespace Tests.Providers
{
    public class ConversionProviderTests
    {
        [Fact]
        public void ZReadoutShowsMetresOrFeet()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Get returns object, so the item must be cast to the quantity type it was registered
            // with.
            var item = new ConversionProvider().Get(DataValueType.Z) as ConversionItem<Length>;

            Assert.Equal("-3.05", item.FromString(item.ToSystem(-3.048), UnitSystem.Metric));
            Assert.Equal("-10.00", item.FromString(item.ToSystem(-3.048), UnitSystem.Imperial));
        }
    }
}
