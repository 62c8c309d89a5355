using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

// WinForms and GDI+ under Mono are not safe to drive from several threads at once: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenmeNoTests
{
    // Runs ZenmeNo in the NinjaTrader stand-in on trades written as "HHmmss[.fff];price;volume" (2026-12-01).
    static class Run
    {
        public static List<MarketEvent> Events(IEnumerable<string> lines, string date = "20261201")
        {
            return MarketReplay.Parse(lines.Select(l => l.Length > 8 && l[8] == ' ' ? l : date + " " + l));
        }

        public static ScriptRunner Start(ZenmeNo z, IEnumerable<string> lines, Period period = null, DateTime? realTime = null)
        {
            var runner = new ScriptRunner(new Instrument("ES 12-26", 0.25), period ?? new Period(PeriodType.Minute, 1), Events(lines), realTime);
            runner.Add(z);
            runner.Start();
            return runner;
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); ; t = t.BaseType)   // private fields of a base type too (Licensed)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(target);
            }
        }
    }

    // ZenmeNo started as on a licensed machine: OnStartUp, then the lines behind its licence check.
    public class Licensed : ZenmeNo
    {
        protected override void OnStartUp()
        {
            base.OnStartUp();
            typeof(ZenmeNo).GetMethod("StartUpLicensed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
        }
    }
}
