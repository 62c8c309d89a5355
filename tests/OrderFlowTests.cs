using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Imbalance zones and their signals, washout signals, unfinished auctions and magnets, volume averages
    // of a licensed minute chart (bar 0 is 09:31, bar 2 is 09:33).
    public class OrderFlowTests
    {
        /// <summary>
        /// Values of s from bar from to bar to, both included.
        /// </summary>
        static double[] At(DataSeries s, int from, int to)
        {
            return Enumerable.Range(from, to - from + 1).Select(s.Get).ToArray();
        }

        /// <summary>
        /// Indexing throws when the bar has no entry, so the Assert.Empty calls show that a bar
        /// without zones still gets an empty list.
        /// </summary>
        static List<ZenmeNo.Zone> Zones(ZenmeNo z, string name, int bar)
        {
            return Run.Field<Dictionary<int, List<ZenmeNo.Zone>>>(z, name)[bar];
        }

        static SortedList<double, ZenmeNo.PrintLevelDetails> Levels(ZenmeNo z, int bar)
        {
            return Run.Field<Dictionary<int, SortedList<double, ZenmeNo.PrintLevelDetails>>>(z, "printLevelsByBar")[bar];
        }

        // bar 2: asks of 10 at 100.25, 100.50, 100.75 over bids of 2 one tick lower: three stacked ask imbalances
        static readonly string[] DemandZone =
        {
            "093030;99.75;1", "093130;99.75;1",
            "093210;100.25;10", "093215;100.00;2", "093220;100.50;10", "093225;100.25;2", "093230;100.75;10", "093235;100.50;2",
        };

        [Fact]
        public void StackedAskImbalancesMakeAZoneThatSignalsLongWhenFirstTestedAndBreaksBelow()
        {
            var z = new Licensed();   // bars 3-5 in real time
            // Bar 3 trades 100.75, the zone's top; bar 4 trades 100.50 inside it; bar 5 trades
            // 100.00, below its bottom of 100.25.
            Run.Start(z, DemandZone.Concat(new[] { "093310;100.75;1", "093410;100.50;2", "093510;100.00;3" }), null, new DateTime(2026, 12, 1, 9, 33, 5))
                .RunRealTime();

            // Asks of 10 over bids of 2 give an imbalance of 5 at each of the three levels.
            Assert.Equal(new[] { 100.25, 100.50, 100.75 }, Levels(z, 2).Where(l => l.Value.AskImbalance == 5).Select(l => l.Key));
            ZenmeNo.Zone zone = Zones(z, "demandZones", 2).Single();
            Assert.Equal(new[] { 100.25, 100.75 }, new[] { zone.BottomPrice, zone.TopPrice });
            Assert.True(zone.IsBroken);
            Assert.Equal(5, zone.EndBar);
            // bars 2-5: zone made, tested, tested again, broken
            Assert.Equal(new double[] { 0, 1, 0, 0 }, At(z.LongSignal, 2, 5));
            // The plural series stay 1 from the first test on, even after the break; the singular
            // ones mark only the bar of the first test.
            Assert.Equal(new double[] { 0, 1, 1, 1 }, At(z.LongSignals, 2, 5));
            Assert.Equal(new double[] { 0, 1, 0, 0 }, At(z.LongSignalAll, 2, 5));
            Assert.Equal(new double[] { 0, 1, 1, 1 }, At(z.LongSignalsAll, 2, 5));
            Assert.Equal(new double[] { 0, 0, 0, 0 }, At(z.ShortSignal, 2, 5));

            // bar 4 makes a zone 101.50-102.00 above it, bar 5 breaks that and tests this one, bar 6 stays below 100.75:
            // the level falls back to 100.75 with price already under it, no fresh cross down
            z = new Licensed();
            Run.Start(z, DemandZone.Concat(new[] { "093310;101.00;1",
                "093410;101.50;10", "093415;101.25;2", "093420;101.75;10", "093425;101.50;2", "093430;102.00;10", "093435;101.75;2",
                "093510;100.50;1", "093610;100.50;1", "093710;100.75;1" }));
            Assert.Equal(new double[] { 0, 0, 0, 1, 0 }, At(z.LongSignalAll, 2, 6));
        }

        [Fact]
        public void StackedBidImbalancesMakeAZoneThatSignalsShortWhenTestedAndBreaksAbove()
        {
            var z = new Licensed();
            // The mirror of DemandZone: 10 at 100.50, 100.25 and 100.00 against 2 one tick higher.
            // Bar 3 reaches the zone's bottom of 100.00, and bar 4 trades 100.75, above its top of
            // 100.50.
            Run.Start(z, new[]
            {
                "093030;101.00;1", "093130;101.00;1",
                "093210;100.50;10", "093215;100.75;2", "093220;100.25;10", "093225;100.50;2", "093230;100.00;10", "093235;100.25;2",
                "093310;99.75;1", "093320;100.00;3",
                "093410;100.75;1",
            });

            ZenmeNo.Zone zone = Zones(z, "supplyZones", 2).Single();
            Assert.Equal(new[] { 100.00, 100.50 }, new[] { zone.BottomPrice, zone.TopPrice });
            Assert.Equal(4, zone.EndBar);
            Assert.Empty(Zones(z, "demandZones", 2));
            Assert.Equal(new double[] { 0, 1, 0 }, At(z.ShortSignal, 2, 4));
            Assert.Equal(new double[] { 0, 1, 1 }, At(z.ShortSignals, 2, 4));
            Assert.Equal(new double[] { 0, 1, 0 }, At(z.ShortSignalAll, 2, 4));
            Assert.Equal(new double[] { 0, 1, 1 }, At(z.ShortSignalsAll, 2, 4));
        }

        [Fact]
        public void ImbalancesNeedMoreThanTheMultiplierAndTheQualifyingVolumeAndZonesMinZWidthOfThem()
        {
            var z = new Licensed { ImbalanceOffset = 5 };   // the ratio is 5, not above it
            Run.Start(z, DemandZone);
            Assert.DoesNotContain(Levels(z, 2).Values, l => l.AskImbalance != 0);
            Assert.Empty(Zones(z, "demandZones", 2));

            z = new Licensed { VolumeQualifier = 150 };     // bids of 2 < 150 % of the 1.5 bid volume a level
            Run.Start(z, DemandZone);
            Assert.DoesNotContain(Levels(z, 2).Values, l => l.AskImbalance != 0);

            // Three imbalances are made, fewer than MinZWidth 4, so no zone.
            z = new Licensed { MinZWidth = 4 };
            Run.Start(z, DemandZone);
            Assert.Equal(3, Levels(z, 2).Values.Count(l => l.AskImbalance != 0));
            Assert.Empty(Zones(z, "demandZones", 2));
        }

        // bar 2 sells 4, 3, 2, 1 down to a lower low; bar 3 buys 4, 3, 2 then 1 up to a higher high
        static readonly string[] Washouts =
        {
            "093030;101.00;1", "093130;101.25;1",
            "093210;100.75;4", "093220;100.50;3", "093230;100.25;2", "093240;100.00;1",
            "093310;100.25;4", "093320;100.50;3", "093330;100.75;2", "093340;101.50;1",
            "093410;101.00;1",
        };

        [Fact]
        public void DecliningBidsToALowerLowSignalLongAndDecliningAsksToAHigherHighShort()
        {
            var z = new Licensed();
            Run.Start(z, Washouts);

            // Bar 2 ends at 100.00, under bar 1's low of 101.25, on volumes falling 4, 3, 2, 1:
            // +1. Bar 3 ends at 101.50, above bar 2's high of 100.75, on the same volumes: -1.
            Assert.Equal(new double[] { 0, 1, -1, 0 }, At(z.TrappedTraderSignals, 1, 4));
        }

        [Fact]
        public void WashoutsAreHeldBackByTheRangeAndDirectionFiltersAndByTooFewDecliningLevels()
        {
            var z = new Licensed { HighLowRangeFilter2 = true };   // bar 2 is a down bar, bar 3 an up bar
            Run.Start(z, Washouts);
            Assert.Equal(new double[] { 0, 0 }, At(z.TrappedTraderSignals, 2, 3));

            // Each bar has four declining levels, one short of 5.
            z = new Licensed { MinimumDecliningLevels = 5 };
            Run.Start(z, Washouts);
            Assert.Equal(new double[] { 0, 0 }, At(z.TrappedTraderSignals, 2, 3));

            // bar 2's low is above bar 1's
            string[] noLowerLow = { "093030;101.00;1", "093110;99.00;1", "093130;101.00;1", "093210;100.75;4", "093220;100.50;3", "093230;100.25;2", "093240;100.00;1" };
            z = new Licensed();
            Run.Start(z, noLowerLow);
            // HighLowRangeFilter is on unless set off and holds this signal back; with it off, the
            // same bar signals 1.
            Assert.Equal(0, z.TrappedTraderSignals.Get(2));
            z = new Licensed { HighLowRangeFilter = false };
            Run.Start(z, noLowerLow);
            Assert.Equal(1, z.TrappedTraderSignals.Get(2));
        }

        // bar 2: bid and ask at its high 100.50; 20 asks and 25 bids at 100.25
        static readonly string[] AuctionAndMagnet =
        {
            "093030;100.00;1", "093110;100.75;1",
            "093210;100.50;1", "093215;100.25;25", "093220;100.00;1", "093225;100.25;20", "093230;100.50;2",
            "093310;101.00;1",
            "093410;100.50;1", "093420;100.25;3",
        };

        [Fact]
        public void UnfinishedAuctionAtABarsHighAndAMagnetAreFilledByTheNextBarTradingThere()
        {
            var z = new Licensed();
            Run.Start(z, AuctionAndMagnet);

            Assert.Equal(new[] { 100.25, 100.50 }, Levels(z, 2).Where(l => l.Value.UFA).Select(l => l.Key));
            // price -> bar that filled it (bar 3 traded only at 101.00)
            Assert.Equal(new Dictionary<double, int> { { 100.50, 4 } }, Run.Field<Dictionary<int, SortedList<double, int>>>(z, "unfinishedAuctionLevels")[2]);
            // The magnet is at 100.25, with 20 asks and 25 bids, and is filled when bar 4 trades
            // 100.25.
            Assert.Equal(new Dictionary<double, int> { { 100.25, 4 } }, Run.Field<Dictionary<int, SortedList<double, int>>>(z, "magnetLevels")[2]);
        }

        [Fact]
        public void UnfinishedAuctionAtALowAndMagnetsWithinMAGSpreadMaxAndOfMAGSizeMin()
        {
            var z = new Licensed();
            Run.Start(z, new[] { "093030;99.50;1", "093130;99.50;1", "093210;99.75;1", "093220;100.00;1", "093230;99.75;2" });
            // Bar 2 is the last bar, so no later bar fills 99.75 and its value stays 0.
            Assert.Equal(new Dictionary<double, int> { { 99.75, 0 } }, Run.Field<Dictionary<int, SortedList<double, int>>>(z, "unfinishedAuctionLevels")[2]);

            z = new Licensed { MAGSpreadMax = 4 };   // 25 - 20 = 5
            Run.Start(z, AuctionAndMagnet);
            // Unlike the zones, a bar without magnets has no entry at all.
            Assert.False(Run.Field<Dictionary<int, SortedList<double, int>>>(z, "magnetLevels").ContainsKey(2));

            // The 20 asks at 100.25 are below MAGSizeMin 21.
            z = new Licensed { MAGSizeMin = 21 };
            Run.Start(z, AuctionAndMagnet);
            Assert.False(Run.Field<Dictionary<int, SortedList<double, int>>>(z, "magnetLevels").ContainsKey(2));
        }

        // bars 1-3 around 100, 101, 102: 2 at p - 0.25, 1 at p, 1 at p + 0.25 (VWAP p, POC p - 0.25, cluster p +- 0.25)
        static readonly string[] ThreeBars =
        {
            "093030;99.00;1",
            "093110;99.75;2", "093120;100.00;1", "093130;100.25;1",
            "093210;100.75;2", "093220;101.00;1", "093230;101.25;1",
            "093310;101.75;2", "093320;102.00;1", "093330;102.25;1",
        };

        static double[] Plots(ZenmeNo z, int bar, params int[] plots)
        {
            // Each plot's value at the bar, in the order the plots are given.
            return plots.Select(p => z.Values[p].Get(bar)).ToArray();
        }

        [Fact]
        public void VolumeAveragesAreSmaForSet1AndEmaForSet2OfTheBarsClusterVwapAndPoc()
        {
            var z = new Licensed { VAPeriod = 2, VA2Period = 3 };
            Run.Start(z, ThreeBars);

            // plots 0, 1, 3, 4: SMA(2) of cluster low, cluster high, VWAP, POC; bar 0 sets none: each reads its Close, 99
            Assert.Equal(new[] { 99.375, 99.625, 99.5, 99.375 }, Plots(z, 1, 0, 1, 3, 4));
            // Bar 3 from bars 2 and 3: cluster low (100.75 + 101.75) / 2 = 101.25, high (101.25 +
            // 102.25) / 2 = 101.75, VWAP (101 + 102) / 2 = 101.5.
            Assert.Equal(new[] { 101.25, 101.75, 101.5, 101.25 }, Plots(z, 3, 0, 1, 3, 4));
            // plots 5, 6, 8, 9: EMA(3) of the same from bar 0; VWAP 99, 100, 101, 102 -> 101.125
            Assert.Equal(new[] { 100.90625, 101.34375, 101.125, 100.90625 }, Plots(z, 3, 5, 6, 8, 9));
        }

        [Fact]
        public void VolumeAveragesFollowVAModeAndVA2Mode()
        {
            var z = new Licensed { VAPeriod = 2, VA2Period = 3, VAMode = "EMA", VA2Mode = "SMA" };
            Run.Start(z, ThreeBars);

            // EMA(2) weights each new value by 2/3: 99, 99.667, 100.556, 101.519.
            Assert.Equal(101.51852, z.Values[3].Get(3), 5);   // EMA(2) of VWAP 99, 100, 101, 102
            Assert.Equal(101, z.Values[8].Get(3));           // SMA(3) of 100, 101, 102
        }

        [Fact]
        public void EachVolumeAverageIsSwitchedOnItsOwn()
        {
            var z = new Licensed { VAEnabled1 = false, VA2Enabled3 = false };   // set 1 POC, set 2 cluster
            Run.Start(z, ThreeBars);
            // VAEnabled1 drops plot 4, and VA2Enabled3 drops plots 5 and 6; plots 0, 1, 3, 8 and 9
            // stay.
            Assert.Equal(new[] { 0, 1, 3, 8, 9 }, Enumerable.Range(0, 10).Where(p => z.Values[p].IsValidPlot(3)));

            z = new Licensed { VAEnabled = false, VA2Enabled = false };
            Run.Start(z, ThreeBars);
            // VAEnabled and VA2Enabled switch off all ten plots.
            Assert.DoesNotContain(Enumerable.Range(0, 10), p => z.Values[p].IsValidPlot(3));
        }
    }
}
