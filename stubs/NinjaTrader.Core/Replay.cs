// Stand-in for NinjaTrader 7: recorded market data and the runner that replays it through scripts like Market Replay. Not NinjaTrader's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace NinjaTrader.Data
{
    public class MarketEvent
    {
        public DateTime Time;
        public bool IsDepth;
        public bool IsAsk;
        public int Position;
        public double Price;
        public long Volume;
    }

    public static class MarketReplay
    {
        public static List<MarketEvent> Load(string path) { return Parse(File.ReadLines(path)); }

        // trade: yyyyMMdd HHmmss.fff;price;volume   depth: yyyyMMdd HHmmss.fff;Ask|Bid;position;price;volume
        public static List<MarketEvent> Parse(IEnumerable<string> lines)
        {
            var events = new List<MarketEvent>();
            int number = 0;
            foreach (string raw in lines)
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split(';');
                try
                {
                    var e = new MarketEvent
                    {
                        Time = DateTime.ParseExact(f[0].Trim(), new[] { "yyyyMMdd HHmmss.fff", "yyyyMMdd HHmmss" },
                            CultureInfo.InvariantCulture, DateTimeStyles.None)
                    };
                    if (f.Length == 3)
                    {
                        e.Price = double.Parse(f[1], CultureInfo.InvariantCulture);
                        e.Volume = long.Parse(f[2], CultureInfo.InvariantCulture);
                    }
                    else if (f.Length == 5 && (f[1] == "Ask" || f[1] == "Bid"))
                    {
                        e.IsDepth = true;
                        e.IsAsk = f[1] == "Ask";
                        e.Position = int.Parse(f[2], CultureInfo.InvariantCulture);
                        e.Price = double.Parse(f[3], CultureInfo.InvariantCulture);
                        e.Volume = long.Parse(f[4], CultureInfo.InvariantCulture);
                    }
                    else throw new FormatException("expected 3 or 5 fields");
                    events.Add(e);
                }
                catch (FormatException ex)
                {
                    throw new FormatException("Market data line " + number + " (\"" + line + "\"): " + ex.Message, ex);
                }
            }
            return events;
        }
    }

    // Runs indicators and strategies over recorded data: history first, then real time event by event.
    public class ScriptRunner
    {
        readonly List<MarketEvent> events;
        readonly DateTime? realTimeStart;
        readonly int realTimeIndex;
        int position;
        readonly List<Bars> allBars = new List<Bars>();
        readonly List<NinjaScriptBase> scripts = new List<NinjaScriptBase>();   // children before their owner
        readonly List<NinjaScriptBase> topLevel = new List<NinjaScriptBase>();
        readonly Dictionary<Bars, int> historyLimit = new Dictionary<Bars, int>();
        bool started, terminated;

        internal readonly MarketDepth Depth = new MarketDepth();
        internal bool InHistory = true;

        public ScriptRunner(Instrument instrument, Period period, IList<MarketEvent> events, DateTime? realTimeStart = null)
        {
            Instrument = instrument;
            this.events = events.OrderBy(e => e.Time).ToList();
            this.realTimeStart = realTimeStart;
            realTimeIndex = realTimeStart == null ? this.events.Count : this.events.FindIndex(e => e.Time >= realTimeStart.Value);
            if (realTimeIndex < 0) realTimeIndex = this.events.Count;
            Bars = new Bars(instrument, period, Session, MarketData);
            allBars.Add(Bars);
        }

        public Instrument Instrument { get; }
        public Bars Bars { get; }
        public MarketData MarketData { get; } = new MarketData();
        public Session Session { get; } = new Session();
        public ChartControl ChartControl { get; set; }

        public void Add(NinjaScriptBase script)
        {
            if (started) throw new InvalidOperationException("Add scripts before Start().");
            script.Runner = this;
            topLevel.Add(script);
            scripts.Add(script);
            FlushPending(script);
        }

        internal void Register(NinjaScriptBase child, NinjaScriptBase owner)
        {
            if (child.Runner == this && scripts.Contains(child)) return;
            child.Runner = this;
            int at = scripts.IndexOf(owner);
            scripts.Insert(at < 0 ? scripts.Count : at, child);
            FlushPending(child);
        }

        void FlushPending(NinjaScriptBase script)
        {
            foreach (NinjaScriptBase child in script.PendingChildren.ToArray()) Register(child, script);
            script.PendingChildren.Clear();
        }

        // The bars of a period, built from the trades replayed so far (shared by every script asking for it).
        internal Bars GetBars(Period period)
        {
            Bars b = allBars.FirstOrDefault(x => x.Period.Id == period.Id && x.Period.Value == period.Value);
            if (b != null) return b;
            b = new Bars(Instrument, period, Session, MarketData);
            for (int i = 0; i < position; i++)
                if (!events[i].IsDepth) b.AddTrade(events[i].Time, events[i].Price, events[i].Volume);
            if (!started) { allBars.Add(b); return b; }
            SetHistoryLimit(b);
            if (InHistory)
                while (b.Closed < historyLimit[b] && b.GetTime(b.Closed) <= MarketData.Connection.Now) b.Closed++;
            else
            {
                b.Closed = b.LastBarComplete(MarketData.Connection.Now) ? b.Count : b.Count - 1;
                b.HistoricalCount = b.Closed;
            }
            allBars.Add(b);
            return b;
        }

        void SetHistoryLimit(Bars b)
        {
            historyLimit[b] = realTimeStart == null || b.LastBarComplete(realTimeStart.Value) ? b.Count : Math.Max(0, b.Count - 1);
        }

        public void Start()
        {
            if (started) throw new InvalidOperationException("Start() was called already.");
            position = realTimeIndex;
            for (int i = 0; i < position; i++)
                if (!events[i].IsDepth) Bars.AddTrade(events[i].Time, events[i].Price, events[i].Volume);
            if (position > 0) MarketData.Connection.Now = events[0].Time;
            foreach (NinjaScriptBase s in topLevel)
                if (ChartControl != null) s.ChartControl = ChartControl;
            foreach (NinjaScriptBase s in topLevel.ToArray()) s.DoInitialize();
            foreach (NinjaScriptBase s in topLevel.ToArray()) s.StartUp();
            started = true;
            foreach (Bars b in allBars) SetHistoryLimit(b);
            if (ChartControl != null)
            {
                ChartControl.Bars = Bars;
                foreach (NinjaScriptBase s in topLevel)
                    if (s is IndicatorBase) ChartControl.Indicators.Add((IndicatorBase)s);
            }
            while (true)
            {
                Bars next = null;
                DateTime time = DateTime.MaxValue;
                foreach (Bars b in allBars.ToArray())
                    if (b.Closed < historyLimit[b] && b.GetTime(b.Closed) < time) { next = b; time = b.GetTime(b.Closed); }
                if (next == null) break;
                next.Closed++;
                MarketData.Connection.Now = time;
                UpdateScripts();
            }
            foreach (Bars b in allBars) b.HistoricalCount = b.Closed;
            for (int i = 0; i < position; i++)   // the book as history left it; OnMarketDepth runs in real time only
                if (events[i].IsDepth) (events[i].IsAsk ? Depth.Ask : Depth.Bid).Set(events[i].Position, events[i].Price, events[i].Volume);
            InHistory = false;
            if (realTimeStart != null) MarketData.Connection.Now = realTimeStart.Value;
            Invalidate();
        }

        void UpdateScripts()
        {
            foreach (NinjaScriptBase s in scripts.ToArray()) s.CatchUp();
        }

        public bool Step()
        {
            if (!started) throw new InvalidOperationException("Call Start() first.");
            if (terminated || position >= events.Count) return false;
            MarketEvent e = events[position++];
            MarketData.Connection.Now = e.Time;
            if (e.IsDepth)
            {
                (e.IsAsk ? Depth.Ask : Depth.Bid).Set(e.Position, e.Price, e.Volume);
                var args = new MarketDepthEventArgs(Depth, e.IsAsk ? MarketDataType.Ask : MarketDataType.Bid, e.Position, e.Price, e.Volume);
                foreach (NinjaScriptBase s in scripts.ToArray()) s.DispatchDepth(args);
            }
            else
            {
                foreach (Bars b in allBars.ToArray())
                {
                    if (b.AddTrade(e.Time, e.Price, e.Volume)) b.Closed = b.Count - 1;
                    b.TickVersion++;
                }
                UpdateScripts();
            }
            Invalidate();
            return true;
        }

        public void RunRealTime()
        {
            while (Step()) { }
        }

        public void Terminate()
        {
            if (terminated) return;
            terminated = true;
            foreach (NinjaScriptBase s in scripts.ToArray())
            {
                if (ChartControl != null) ChartControl.Indicators.Remove(s as IndicatorBase);   // no longer on the chart
                s.Terminate();
            }
        }

        void Invalidate()
        {
            if (ChartControl != null && ChartControl.IsHandleCreated) ChartControl.ChartPanel.Invalidate();
        }
    }
}
