using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using NinjaTrader.Data;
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

        // "price:ask/bid" of each level of a bar, * marking its POC
        static string Levels(ZenmeNo z, int bar)
        {
            return string.Join(" ", Run.Field<Dictionary<int, SortedList<double, ZenmeNo.PrintLevelDetails>>>(z, "printLevelsByBar")[bar]
                .Select(l => FormattableString.Invariant($"{l.Key}:{l.Value.AskSize}/{l.Value.BidSize}") + (l.Value.POC ? "*" : "")));
        }

        static double[] Bars2To5(ZenmeNo z, string series)
        {
            return Enumerable.Range(2, 4).Select(Run.Field<DataSeries>(z, series).Get).ToArray();
        }

        [Fact]
        public void MinuteChartKeepsEachBarsLevelsTotalsDeltaAndACumulativeDeltaRestartingEachSession()
        {
            var z = new Licensed();   // levels stored at each bar's close (isMinutePeriod)
            Run.Start(z, new[]
            {
                "093030;100.00;1", "093130;100.00;1",
                "093210;100.25;3", "093220;100.50;2", "093230;100.50;4", "093240;100.25;6", "093250;100.00;1",
                "093310;100.25;5", "093320;100.00;8",
                "20261202 093010;100.50;2", "20261202 093020;100.25;1",   // second session: bar 4
                "20261202 093110;100.50;4",
            });

            Assert.Equal("100:0/1 100.25:3/6* 100.5:6/0", Levels(z, 2));
            Assert.Equal("100:0/8* 100.25:5/0", Levels(z, 3));
            Assert.Equal(new double[] { 9, 5, 2, 4 }, Bars2To5(z, "askTotalSeries"));
            Assert.Equal(new double[] { 7, 8, 1, 0 }, Bars2To5(z, "bidTotalSeries"));
            Assert.Equal(new double[] { 2, -3, 1, 4 }, Bars2To5(z, "barDeltaSeries"));
            // the first session adds up from bar 1's unset slot, which reads NinjaTrader's dummy value: its Close, 100
            Assert.Equal(new double[] { 102, 99, 1, 5 }, Bars2To5(z, "cumulativeDelta"));
        }

        [Fact]
        public void RangeChartStoresABarsLevelsWhenTheTradeBeyondItOpensTheNextBar()
        {
            var z = new ZenmeNo();
            Run.Start(z, new[]
            {
                "093001;100.00;1", "093002;100.25;1", "093003;101.00;2",
                "093004;101.50;3", "093005;101.25;2", "093006;102.00;4",
                "093007;102.75;6", "093008;102.25;7",   // bar 2: nothing traded at 102.50
                "093009;103.50;1", "093010;103.25;1",
            }, new Period(PeriodType.Range, 4));

            Assert.Equal("102.25:0/7* 102.5:0/0 102.75:6/0", Levels(z, 2));
        }

        [Fact]
        public void InRealTimeTheFormingBarsLevelsFollowEachTrade()
        {
            var z = new Licensed();
            var runner = Run.Start(z, new[]
            {
                "093030;100.00;1", "093130;100.25;1", "093210;100.50;2", "093220;100.25;3",
                "093310;100.50;4", "093320;100.25;5", "093410;100.00;9",   // bar 4 opens with a trade as large as bar 3
            }, null, new DateTime(2026, 12, 1, 9, 33, 5));   // history ends with bar 2
            Assert.Equal("100.25:0/3* 100.5:2/0", Levels(z, 2));

            runner.Step();
            Assert.Equal("100.5:4/0*", Levels(z, 3));
            runner.Step();
            Assert.Equal("100.25:0/5* 100.5:4/0", Levels(z, 3));
            runner.Step();
            Assert.Equal("100.25:0/5* 100.5:4/0", Levels(z, 3));
            Assert.Equal("100:0/9*", Levels(z, 4));
        }

        [Fact]
        public void OnATickChartEachSessionsFirstTradeOpensABarWhereTheCumulativeDeltaRestartsInHistoryAndRealTime()
        {
            var z = new Licensed();
            var runner = Run.Start(z, new[]
            {
                "093010;100.00;1", "093020;100.25;3", "093030;100.00;8", "093040;100.25;2", "093050;100.50;1",
                "20261202 093010;100.25;2", "20261202 093020;100.50;4", "20261202 093030;100.25;1", "20261202 093040;100.00;5",
                "20261202 093050;100.25;3",
                "20261203 093010;100.25;2", "20261203 093020;100.50;4", "20261203 093030;100.25;1",   // real time
            }, new Period(PeriodType.Tick, 3), new DateTime(2026, 12, 3, 9, 30, 0));
            runner.RunRealTime();

            // bars 1 and 3 hold each session's last two trades; bars 2 and 4 open the next sessions
            Assert.Equal(new[] { 130, 150, 230, 250, 330 }, Enumerable.Range(0, 5).Select(i => runner.Bars.GetTime(i)).Select(t => t.Day * 100 + t.Second));
            Assert.Equal("100:0/5* 100.25:3/0", Levels(z, 3));
            DataSeries delta = Run.Field<DataSeries>(z, "barDeltaSeries"), cumulative = Run.Field<DataSeries>(z, "cumulativeDelta");
            Assert.Equal(new[] { 1d, -2, 5 }, new[] { delta.Get(2), delta.Get(3), delta.Get(4) });
            Assert.Equal(new[] { 1d, 5 }, new[] { cumulative.Get(2), cumulative.Get(4) });
        }
    }
}
