using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Job 9: the book as OnMarketDepth keeps it in real time.
    public class DepthTests
    {
        // Two trades of history, then in real time eleven ask rows, two bid rows, and the second bid row removed.
        static readonly IEnumerable<string> Book = new[] { "093010;100.00;1", "093020;100.25;1" }
            .Concat(Enumerable.Range(0, 11).Select(i => "093100;Ask;" + i + ";" + (100.25 + i * 0.25) + ";" + (i + 1)))
            .Concat(new[] { "093101;Bid;0;100.00;7", "093102;Bid;1;99.75;8", "093103;Bid;1;99.75;0" });

        /// <summary>
        /// Everything in Book after 09:31:00 is real time: the two trades are history, and each
        /// depth row comes with one Step. A null w runs without a chart.
        /// </summary>
        static ScriptRunner Runner(ZenmeNo z, ChartWindow w)
        {
            var runner = new ScriptRunner(new Instrument("ES 12-26", 0.25), new Period(PeriodType.Minute, 1), Run.Events(Book), new DateTime(2026, 12, 1, 9, 31, 0));
            runner.ChartControl = w == null ? null : w.ChartControl;
            runner.Add(z);
            runner.Start();
            return runner;
        }

        // price/volume/market maker of each row
        static string Rows(ZenmeNo z, string name)
        {
            // Each row's Price, Volume and MarketMaker are read by reflection and joined with "/";
            // an empty MarketMaker leaves a trailing "/".
            return string.Join(" ", ((IEnumerable)Run.Field<object>(z, name)).Cast<object>()
                .Select(d => string.Join("/", new[] { "Price", "Volume", "MarketMaker" }.Select(f => d.GetType().GetField(f).GetValue(d)))));
        }

        [Fact]
        public void KeepsTheTopTenRowsOfEachSideAndAsksForARepaint()
        {
            var z = new ZenmeNo();
            using var w = new ChartWindow();
            var runner = Runner(z, w);
            int repaints = 0;
            _ = w.ChartControl.ChartPanel.Handle;   // the panel gets a window, so Invalidate reaches it (the host repaints only a chart with one)
            w.ChartControl.ChartPanel.Invalidated += (s, e) => repaints++;

            runner.Step();
            Assert.Equal(1, repaints);
            runner.RunRealTime();

            // Eleven ask rows arrived; the eleventh, 102.75 with 11, is not kept.
            Assert.Equal("100.25/1/ 100.5/2/ 100.75/3/ 101/4/ 101.25/5/ 101.5/6/ 101.75/7/ 102/8/ 102.25/9/ 102.5/10/", Rows(z, "askLevels"));
            // Bid row 1 came again with volume 0, so it was removed.
            Assert.Equal("100/7/", Rows(z, "bidLevels"));
        }

        [Fact]
        public void WithoutAChartNoRowsAreKept()
        {
            var z = new ZenmeNo();
            Runner(z, null).RunRealTime();

            Assert.Equal("", Rows(z, "askLevels") + Rows(z, "bidLevels"));
        }
    }
}
