// The example does NinjaTrader's part and no more: it puts ZenmeNo on a chart of recorded data, runs the history,
// prints the data-box values of each bar, then replays the rest of the file as real time until the window closes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

static class Program
{
    // ZenmeNo.Example <data file> [period "1 Minute"] [instrument "ES 12-26"] [tick size 0.25] [real time from "yyyyMMdd HHmmss"] [speed 1]
    [STAThread]
    static int Main(string[] args)
    {
        // Without a data file there is nothing to replay, so the program prints usage and returns
        // 2.
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: ZenmeNo.Example <data file> [period \"1 Minute\"] [instrument \"ES 12-26\"] [tick size 0.25] [real time from \"yyyyMMdd HHmmss\"] [speed 1]");
            return 2;
        }
        // Threads that take the default culture then parse and print numbers with '.' as the
        // decimal point, whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        List<MarketEvent> events = MarketReplay.Load(args[0]);
        // The period is "count unit". "1 Minute" splits into "1" and "Minute", which become the
        // Period's value and its PeriodType name.
        string[] period = (args.Length > 1 ? args[1] : "1 Minute").Split(' ');
        var instrument = new Instrument(args.Length > 2 ? args[2] : "ES 12-26", args.Length > 3 ? double.Parse(args[3], CultureInfo.InvariantCulture) : 0.25);
        // With no start time given, the last tenth of the file replays as real time. With 1000
        // events, history runs up to the time of event 900.
        DateTime realTime = args.Length > 4 ? DateTime.ParseExact(args[4], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture)
            : events[events.Count * 9 / 10].Time;
        double speed = args.Length > 5 ? double.Parse(args[5], CultureInfo.InvariantCulture) : 1;

        var window = new ChartWindow { Text = instrument.FullName + " (" + string.Join(" ", period) + ") ZenmeNo" };
        var runner = new ScriptRunner(instrument, new Period((PeriodType)Enum.Parse(typeof(PeriodType), period[1]), int.Parse(period[0])), events, realTime);
        var indicator = new ZenmeNo();
        runner.ChartControl = window.ChartControl;
        runner.Add(indicator);
        runner.Start();

        // Every public DataSeries property becomes a signal column after the plots, in the order
        // reflection returns them.
        PropertyInfo[] signals = typeof(ZenmeNo).GetProperties().Where(p => p.PropertyType == typeof(DataSeries)).ToArray();
        // Only the first 16 plots get columns. DataBox takes the same 16, so both counts must
        // change together.
        Console.WriteLine("time;open;high;low;close;" + string.Join(";", indicator.Plots.Select(p => p.Name).Take(16)) + ";" + string.Join(";", signals.Select(p => p.Name)));
        int printed = 0;
        Action printClosedBars = () =>
        {
            // The last bar may still be forming, so it is held back. printed persists between
            // ticks, so no bar prints twice.
            for (; printed < runner.Bars.Count - 1; printed++)
                Console.WriteLine(DataBox(runner.Bars, indicator, signals, printed));
        };
        printClosedBars();

        // This is -1 when no event reaches realTime, and then the timer loop never steps.
        int next = events.FindIndex(e => e.Time >= realTime);
        DateTime clock = next < 0 ? realTime : events[next].Time, last = DateTime.Now;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // The elapsed wall time is scaled by speed: 50 ms at speed 2 moves the replay clock
            // 100 ms.
            clock = clock.AddTicks((long)((DateTime.Now - last).Ticks * speed));
            last = DateTime.Now;
            bool stepped = false;
            // This feeds every event due by the clock. A false from Step stops feeding for this
            // tick, and next stays on that event.
            while (next >= 0 && next < events.Count && events[next].Time <= clock && runner.Step())
            {
                next++;
                stepped = true;
            }
            if (stepped)
            {
                printClosedBars();
                window.ChartControl.ChartPanel.Invalidate();
            }
        };
        // The timer is stopped before the runner is terminated, so no later tick steps it.
        window.FormClosed += (s, e) => { timer.Stop(); runner.Terminate(); };
        timer.Start();
        Application.Run(window);
        return 0;
    }

    static string DataBox(Bars bars, ZenmeNo indicator, PropertyInfo[] signals, int bar)
    {
        // Values get at most two decimals. A bar without a valid value leaves its field empty, so
        // the columns stay aligned with the header.
        IEnumerable<string> values = indicator.Values.Take(16).Concat(signals.Select(p => (DataSeries)p.GetValue(indicator)))
            .Select(s => s.IsValidPlot(bar) ? s.Get(bar).ToString("0.##", CultureInfo.InvariantCulture) : "");
        return bars.GetTime(bar).ToString("yyyy-MM-dd HH:mm:ss") + ";" + string.Join(";", new[] { bars.GetOpen(bar), bars.GetHigh(bar), bars.GetLow(bar), bars.GetClose(bar) }
            .Select(v => v.ToString("0.00", CultureInfo.InvariantCulture))) + ";" + string.Join(";", values);
    }
}
