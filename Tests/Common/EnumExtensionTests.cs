/*
 * Checks the enum helpers in Common.Extensions: parsing names with a fallback, and mapping members
 * to and from their Description text.
 */
using System.ComponentModel;
using Common.Extensions;
using Xunit;

namespace Tests.Common
{
    public class EnumExtensionTests
    {
        private enum Side
        {
            [Description("Front side")]
            Front,
            Back
        }

        [Fact]
        public void ToEnumParsesKnownNamesAndGivesTheDefaultOtherwise()
        {
            Assert.Equal(UnitSystem.Imperial, "Imperial".ToEnum(UnitSystem.Metric));
            // Unknown names and null give the default passed in rather than throwing.
            Assert.Equal(UnitSystem.Metric, "Nautical".ToEnum(UnitSystem.Metric));
            Assert.Equal(UnitSystem.Imperial, ((string)null).ToEnum(UnitSystem.Imperial));
        }

        [Fact]
        public void DescriptionsGoBothWaysAndFallBackToTheName()
        {
            Assert.Equal("Front side", Side.Front.GetDescription());
            Assert.Equal("Back", Side.Back.GetDescription());
            Assert.Equal(Side.Front, "Front side".GetValueFromDescription<Side>());
            Assert.Equal(Side.Back, "Back".GetValueFromDescription<Side>());
            // default(Side) is Front, the zero-valued member, so here an unmatched description
            // gives the same result as "Front side".
            Assert.Equal(default(Side), "Left".GetValueFromDescription<Side>());
        }
    }
}
