/*
 * Pins the numeric helpers in Common.Utils: interpolation, rotation, NaN-aware min and max, axis
 * rounding and tick steps. It also covers the slot binding of NamedCircularList and the value
 * equality of Pair.
 */
using System.Collections.Generic;
using Common.Utils;
using Xunit;
using Helpers = Common.Utils.Utils;

namespace Tests.Common
{
    public class NumberHelperTests
    {
        [Fact]
        public void InterpolationAndRotationFollowTheirFormulas()
        {
            // 2 + 0.25 × (6 − 2) = 3.
            Assert.Equal(3, Helpers.LinearInterpolation(2, 6, 0.25));
            Assert.Equal(3, Helpers.LinearInterpolation(1, 5, 0, 2, 1));
            // Compared to 9 decimal places, as the trigonometry leaves rounding error.
            Assert.Equal(3, Helpers.RotateX(1, 90, 2), 9);
            Assert.Equal(3, Helpers.RotateY(1, 0, 2), 9);
        }

        [Fact]
        public void NoNaNMinAndMaxIgnoreMissingValues()
        {
            // A NaN or null argument is ignored and the other one is returned; with both missing
            // the result stays NaN.
            Assert.Equal(2, Helpers.NoNaNMax(double.NaN, 2));
            Assert.Equal(1, Helpers.NoNaNMin(1, double.NaN));
            Assert.Equal(2, Helpers.NoNaNMax((double?)null, 2));
            Assert.Equal(1, Helpers.NoNaNMin((double?)1, 3));
            Assert.True(double.IsNaN(Helpers.NoNaNMin((double?)null, double.NaN)));
        }

        [Fact]
        public void NewMaxAndTicksRoundUpToReadableValues()
        {
            // These pairs fix how an axis maximum is rounded up to a readable value. GetNewMax2
            // uses coarser steps than GetNewMax for the same input: 32 gives 35 against 33.
            Assert.Equal(6, Helpers.GetNewMax(5));
            Assert.Equal(33, Helpers.GetNewMax(32));
            Assert.Equal(40, Helpers.GetNewMax(37));
            Assert.Equal(3.5, Helpers.GetNewMax(3.4), 9);
            Assert.Equal(35, Helpers.GetNewMax2(32));
            Assert.Equal(40, Helpers.GetNewMax2(37));
            Assert.Equal(1, Helpers.GetThicks(8));
            Assert.Equal(5, Helpers.GetThicks(50));
            Assert.Equal(2, Helpers.GetThicks(30));
        }

        [Fact]
        public void NamedCircularListBindsNamesToSlotsInTurn()
        {
            var list = new NamedCircularList<int> { 1, 2, 3 };

            // Each new name takes the next slot in turn, and a known name gets its own slot back.
            Assert.Equal(1, list.Get("a"));
            Assert.Equal(2, list.Get("b"));
            Assert.Equal(3, list.Get("c"));
            Assert.Equal(1, list.Get("a"));

            // The turn is back at "a"'s slot: a unique name skips it for the freed slot of "b".
            list.Remove("b");
            Assert.Equal(2, list.Get("d", true));
            Assert.Equal(1, list.Get("a"));

            // Reset drops every binding and the turn but keeps the values, as the enumeration
            // after it shows.
            list.Reset();
            Assert.Equal(1, list.Get("b"));
            Assert.Equal(new[] { 1, 2, 3 }, list);
        }

        [Fact]
        public void EqualPairsFindTheSameKey()
        {
            // Pair works as a dictionary key by value: a separate but equal instance finds the
            // entry.
            var values = new Dictionary<Pair<string, int>, string> { { new Pair<string, int>("wall", 1), "head" } };

            Assert.Equal("head", values[new Pair<string, int>("wall", 1)]);
            Assert.False(values.ContainsKey(new Pair<string, int>("wall", 2)));
        }
    }
}
