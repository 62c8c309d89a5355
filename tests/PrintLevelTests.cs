using System.Collections.Generic;
using Xunit;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    public class PrintLevelTests
    {
        [Fact]
        public void AskAndBidVolumeAtEachPriceOfAFinishedBar()
        {
            var z = new ZenmeNo();
            Run.Start(z, new[]
            {
                "093010;100.00;1", "093030;100.25;1",
                "093110;100.00;1", "093130;100.25;1",
                // bar 2 (09:32 - 09:33]: up, up, same, down, down
                "093210;100.25;3", "093220;100.50;2", "093230;100.50;4", "093240;100.25;6", "093250;100.00;1",
                "093310;100.25;1", "093330;100.00;1",
                "093410;100.25;1",
            });

            var bar = Run.Field<Dictionary<int, SortedList<double, NinjaTrader.Indicator.ZenmeNo.PrintLevelDetails>>>(z, "printLevelsByBar")[2];
            Assert.Equal(new[] { 100.00, 100.25, 100.50 }, bar.Keys);
            Assert.Equal(new long[] { 0, 3, 6 }, new[] { bar[100.00].AskSize, bar[100.25].AskSize, bar[100.50].AskSize });
            Assert.Equal(new long[] { 1, 6, 0 }, new[] { bar[100.00].BidSize, bar[100.25].BidSize, bar[100.50].BidSize });
        }
    }
}
