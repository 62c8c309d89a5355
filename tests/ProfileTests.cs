using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Jobs 6-8: composite profile, gap zones, swing pivots (minute bars, default "Tick" data mode).
    public class ProfileTests
    {
        // Bars 0-14 (09:31-09:45), each from two trades: its first and last price give its low and high.
        static readonly string[] Swings =
        {
            "093010;100.00;1", "093050;100.25;1",   // 0: 100.00-100.25
            "093110;100.25;1", "093150;100.75;1",   // 1: 100.25-100.75
            "093210;100.50;1", "093250;101.00;1",   // 2: 100.50-101.00
            "093310;100.75;1", "093350;101.75;1",   // 3: 100.75-101.75
            "093410;101.25;1", "093450;102.00;1",   // 4: 101.25-102.00  gap up 101.00-101.25 over bar 3
            "093510;101.50;1", "093550;102.25;1",   // 5: 101.50-102.25  swing high
            "093610;101.75;1", "093650;101.00;1",   // 6: 101.00-101.75  tests the gap up
            "093710;101.00;1", "093750;100.50;1",   // 7: 100.50-101.00  breaks it; swing low; gap down 101.00-101.50 over bar 6
            "093810;100.75;1", "093850;101.50;1",   // 8: 100.75-101.50
            "093910;101.75;1", "093950;102.50;1",   // 9: 101.75-102.50  breaks the 102.25 high and the gap down
            "094010;102.00;1", "094050;101.25;1",   // 10: 101.25-102.00
            "094110;101.50;1", "094150;100.75;1",   // 11: 100.75-101.50  gap down 101.50-101.75 over bar 10
            "094210;101.25;1", "094250;101.75;1",   // 12: 101.25-101.75  tests it
            "094310;101.50;1", "094350;102.00;1",   // 13: 101.50-102.00  breaks it
            "094410;100.75;1", "094450;100.25;1",   // 14: 100.25-100.75  breaks the lows of bars 7 and 11
        };

        static double[] ProfilePlots(ZenmeNo z) { return Enumerable.Range(10, 6).Select(i => z.Values[i][0]).ToArray(); }

        static string Zones(ZenmeNo z, string name)
        {
            return string.Join(" ", Run.Field<Dictionary<int, List<ZenmeNo.Zone>>>(z, name).SelectMany(e => e.Value.Select(g =>
                e.Key + ":" + g.BottomPrice + "-" + g.TopPrice + (g.IsBroken ? " broken@" + g.EndBar : " tested@" + g.TestedPrice))));
        }

        [Fact]
        public void DayCompositeRestartsAtTheSessionBreakAndPlotsItsLevels()
        {
            var z = new ZenmeNo();
            Run.Start(z, new[]
            {
                "093010;99.00;1", "093110;99.00;90", "093130;99.25;5",
                "20261202 093010;101.00;1",
                "20261202 093110;101.00;25", "20261202 093130;100.75;10",
                "20261202 093210;101.25;10", "20261202 093230;101.50;20",
                "20261202 093310;101.75;15", "20261202 093320;102.00;10", "20261202 093330;102.25;10",
            });

            // Day 2 (its first bar, 101.00 x1, changes none of these): POC 101.00, VWAP 101.4375 -> 101.50,
            // 70 % taken from the VWAP outwards 101.00-102.00, 90 % 100.75-102.25.
            Assert.Equal(new[] { 101.00, 101.50, 102.00, 101.00, 102.25, 100.75 }, ProfilePlots(z));
            var profiles = Run.Field<Dictionary<int, ZenmeNo.VolumeProfileS>>(z, "profiles");
            Assert.Equal(new[] { 0, 2 }, profiles.Keys.OrderBy(k => k));
            Assert.Equal(99.00, profiles[0].POC);

            // POC 101.00 (26) under the VWAP 101.25 (10), 91 in all: from the VWAP's own volume outwards,
            // 70 % is 100.75-101.75 and 90 % takes 102.00 too
            z = new ZenmeNo();
            Run.Start(z, new[] { "093010;101.00;1", "093110;101.00;25", "093130;100.75;10", "093210;101.25;10", "093230;101.50;20", "093310;101.75;15", "093320;102.00;10" });
            Assert.Equal(new[] { 101.00, 101.25, 101.75, 100.75, 102.00, 100.75 }, ProfilePlots(z));
        }

        [Fact]
        public void TimeCompositeRestartsAfterResetTime1EveryResetMinutes()
        {
            var z = new ZenmeNo { YCompositeType = "Time", ResetTime1 = "09:31", ResetMinutes = 2 };
            Run.Start(z, Enumerable.Range(0, 8).Select(i => "093" + i + "30;100.00;1"));   // bars 09:31 - 09:38

            // Resets on the first bar after 09:33, 09:35 and 09:37.
            Assert.Equal(new[] { 0, 3, 5, 7 }, Run.Field<Dictionary<int, ZenmeNo.VolumeProfileS>>(z, "profiles").Keys.OrderBy(k => k));

            z = new ZenmeNo { YCompositeType = "Time", ResetTime1 = "09:31", ResetMinutes = 0 };   // the mistake is taken as 1
            Run.Start(z, Enumerable.Range(0, 8).Select(i => "093" + i + "30;100.00;1"));
            Assert.Equal(new[] { 0, 2, 3, 4, 5, 6, 7 }, Run.Field<Dictionary<int, ZenmeNo.VolumeProfileS>>(z, "profiles").Keys.OrderBy(k => k));
        }

        [Fact]
        public void GapZonesAreTestedAndBrokenByLaterBars()
        {
            var z = new ZenmeNo();
            Run.Start(z, Swings.Take(14));   // to bar 6
            Assert.Equal("3:101-101.25 tested@101", Zones(z, "gapUpZones"));

            z = new ZenmeNo();
            Run.Start(z, Swings);
            Assert.Equal("3:101-101.25 broken@7", Zones(z, "gapUpZones"));
            Assert.Equal("6:101-101.5 broken@9 10:101.5-101.75 broken@13", Zones(z, "gapDownZones"));
        }

        [Fact]
        public void SwingPivotsOfTicksMoveAndTheBarsThatBreakThem()
        {
            var z = new ZenmeNo { TicksMove = 4 };
            Run.Start(z, Swings);

            Assert.Equal(new Dictionary<int, double> { { 9, 102.50 }, { 13, 102.00 } }, Run.Field<SortedDictionary<int, double>>(z, "swingHighs"));
            Assert.Equal(new Dictionary<int, double> { { 14, 100.25 } }, Run.Field<SortedDictionary<int, double>>(z, "swingLows"));   // the last bar's low, still open
            Assert.Equal(new Dictionary<int, int> { { 5, 9 } }, Run.Field<SortedDictionary<int, int>>(z, "brokenSwingHighs"));
            Assert.Equal(new Dictionary<int, int> { { 7, 14 }, { 11, 14 } }, Run.Field<SortedDictionary<int, int>>(z, "brokenSwingLows"));
        }

        [Fact]
        public void InRealTimeTheOpenSwingFollowsTheNewExtreme()
        {
            var z = new ZenmeNo { TicksMove = 4 };
            var runner = Run.Start(z, Swings.Concat(new[] { "094510;100.00;1" }), null, new DateTime(2026, 12, 1, 9, 45, 0));
            runner.RunRealTime();

            Assert.Equal(new Dictionary<int, double> { { 15, 100.00 } }, Run.Field<SortedDictionary<int, double>>(z, "swingLows"));
        }
    }
}
