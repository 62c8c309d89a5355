using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Job 11: a strategy reading ZenmeNo through NinjaTrader's generated Strategy.ZenmeNo(...) wrapper.
    public class StrategyTests
    {
        static readonly string[] Trades =
        {
            "093010;101.00;1", "093110;101.00;25", "093130;100.75;10", "093210;101.25;10", "093230;101.50;20",
            "093310;101.75;15", "093320;102.00;10", "093330;102.25;10", "093410;101.00;5",
        };

        // Calls the 268-argument wrapper on each bar and real-time trade with the settings of a fresh ZenmeNo, VAPercent 100.
        class Reader : NinjaTrader.Strategy.Strategy
        {
            static readonly MethodInfo Wrapper = typeof(NinjaTrader.Strategy.Strategy).GetMethods().Single(m => m.Name == "ZenmeNo" && m.GetParameters().Length == 268);
            static readonly ZenmeNo Fresh = new ZenmeNo();
            readonly object[] args = Wrapper.GetParameters().Select(p => p.Name == "vAPercent" ? 100
                : typeof(ZenmeNo).GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(Fresh)).ToArray();
            public readonly List<ZenmeNo> Got = new List<ZenmeNo>();
            public string Read;   // what it read last

            protected override void OnBarUpdate()
            {
                ZenmeNo z = (ZenmeNo)Wrapper.Invoke(this, args);
                Got.Add(z);
                Read = Plots(z, p => p[0]);
            }
        }

        // plot 3 (SMA of the VWAP), VAL-VAH, long/short
        static string Plots(ZenmeNo z, Func<DataSeries, double> at)
        {
            return at(z.Values[3]) + " " + at(z.Values[13]) + "-" + at(z.Values[12]) + " " + at(z.LongSignal) + "/" + at(z.ShortSignal);
        }

        [Fact]
        public void TheStrategyReadsOneZenmeNoWithItsSettingsKeptUpToDate()
        {
            var strategy = new Reader { CalculateOnBarClose = false };   // reads on every real-time trade
            var realTime = new DateTime(2026, 12, 1, 9, 33, 0);
            var runner = new ScriptRunner(new Instrument("ES 12-26", 0.25), new Period(PeriodType.Minute, 1), Run.Events(Trades), realTime);
            runner.Add(strategy);
            runner.Start();
            var chart = new ZenmeNo { VAPercent = 100 };   // the same settings on a chart, the same replay
            ScriptRunner chartRunner = Run.Start(chart, Trades, null, realTime);

            ZenmeNo z = strategy.Got[0];
            Assert.Equal(new[] { 0, 1 }.Select(i => Plots(chart, p => p.Get(i))), new[] { 0, 1 }.Select(i => Plots(z, p => p.Get(i))));   // history
            var expected = new List<string>();
            var read = new List<string>();
            while (runner.Step() & chartRunner.Step())   // each real-time trade: what the strategy read last, the chart's forming bar
            {
                read.Add(strategy.Read);
                expected.Add(Plots(chart, p => p.Get(chartRunner.Bars.Count - 1)));
            }
            Assert.Equal(expected, read);
            Assert.EndsWith(" 100.75-102 0/0", read[2]);   // bar 3 complete; VAPercent 70 would give 100.75-101.75
            Assert.All(strategy.Got, g => Assert.Same(z, g));
            Assert.Equal(100, z.VAPercent);
            Assert.Same(strategy.Input, z.Input);
        }
    }
}
