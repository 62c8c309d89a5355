// Stand-in for NinjaTrader 7: the script bases IndicatorBase and StrategyBase and how the host drives them. Not NinjaTrader's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    // What indicators and strategies share: bars, series, the calls the host makes.
    public abstract class NinjaScriptBase : IDisposable
    {
        [ThreadStatic] static NinjaScriptBase active;     // the script whose code is running now

        internal ScriptRunner Runner;
        internal NinjaScriptBase Owner;                    // set on indicators registered with another script
        internal readonly List<NinjaScriptBase> PendingChildren = new List<NinjaScriptBase>();
        internal readonly List<Bars> BarsList = new List<Bars>();
        internal bool Initialized, Started, Terminated, InInitializeFlag;
        readonly List<Period> requested = new List<Period>();
        int[] currentBars = { -1 }, done = { -1 };
        long[] seenTick = { 0 };
        long seenVersion = -1;
        bool busy;
        IDataSeries input;
        ChartControl chartControl;
        readonly DrawObjectCollection ownDrawObjects = new DrawObjectCollection();
        IDataSeries[] opens = new IDataSeries[0], highs = new IDataSeries[0], lows = new IDataSeries[0], closes = new IDataSeries[0], volumes = new IDataSeries[0];
        ITimeSeries[] times = new ITimeSeries[0];

        protected NinjaScriptBase() { Name = GetType().Name; EnsureSeries(); }

        protected virtual void Initialize() { }
        protected virtual void OnStartUp() { }
        protected virtual void OnBarUpdate() { }
        protected virtual void OnTermination() { }
        protected virtual void OnMarketDepth(MarketDepthEventArgs e) { }
        public virtual void Dispose() { }

        public string Name { get; set; }
        public virtual int BarsRequired { get; set; } = 20;
        public virtual bool CalculateOnBarClose { get; set; } = true;
        public virtual bool ForceMaximumBarsLookBack256 { get; set; }
        public virtual MaximumBarsLookBack MaximumBarsLookBack { get; set; } = MaximumBarsLookBack.TwoHundredFiftySix;

        public void Add(PeriodType periodType, int period)
        {
            requested.Add(new Period(periodType, period));
            EnsureSeries();
        }

        [XmlIgnore, Browsable(false)] public ChartControl ChartControl { get { return chartControl; } internal set { chartControl = value; } }
        [XmlIgnore, Browsable(false)] public int BarsInProgress { get; internal set; }
        [XmlIgnore, Browsable(false)] public bool FirstTickOfBar { get; private set; }
        [XmlIgnore, Browsable(false)] public bool Historical { get; private set; } = true;
        public bool InHitTest { get { return false; } }

        [XmlIgnore, Browsable(false)] public Bars[] BarsArray { get { return BarsList.ToArray(); } }
        public Bars Bars { get { return BarsAt(BarsInProgress); } }
        public int[] CurrentBars { get { return currentBars; } }
        public int CurrentBar { get { return CurrentBarsOf(BarsInProgress); } }
        public Instrument Instrument { get { Bars b = Bars; return b != null ? b.Instrument : Runner != null ? Runner.Instrument : null; } }
        [XmlIgnore, Browsable(false)] public Instrument[] Instruments { get { return Array.ConvertAll(BarsArray, b => b.Instrument); } }
        public double TickSize { get { Instrument i = Instrument; return i == null ? 0 : i.MasterInstrument.TickSize; } }

        [XmlIgnore, Browsable(false)] public IDataSeries Input { get { return input ?? closes[Math.Min(BarsInProgress, closes.Length - 1)]; } set { input = value; } }
        public IDataSeries Open { get { return opens[BarsInProgress]; } }
        public IDataSeries High { get { return highs[BarsInProgress]; } }
        public IDataSeries Low { get { return lows[BarsInProgress]; } }
        public IDataSeries Close { get { return closes[BarsInProgress]; } }
        public IDataSeries Volume { get { return volumes[BarsInProgress]; } }
        public ITimeSeries Time { get { return times[BarsInProgress]; } }
        [XmlIgnore, Browsable(false)] public IDataSeries[] Opens { get { return opens; } }
        [XmlIgnore, Browsable(false)] public IDataSeries[] Highs { get { return highs; } }
        [XmlIgnore, Browsable(false)] public IDataSeries[] Lows { get { return lows; } }
        [XmlIgnore, Browsable(false)] public IDataSeries[] Closes { get { return closes; } }
        [XmlIgnore, Browsable(false)] public IDataSeries[] Volumes { get { return volumes; } }
        [XmlIgnore, Browsable(false)] public ITimeSeries[] Times { get { return times; } }

        [XmlIgnore, Browsable(false)] public DrawObjectCollection DrawObjects { get { return chartControl != null ? chartControl.DrawObjects : ownDrawObjects; } }
        public void RemoveDrawObject(IDrawObject drawObject) { DrawObjects.Remove(drawObject); }
        public void RemoveDrawObject(string tag) { DrawObjects.Remove(tag); }

        public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Color backColor, Color foreColor)
        {
            Console.WriteLine("Alert {0} [{1}] {2}: {3}", id, priority, Name, message);
        }

        public double GetCurrentAsk() { return BestOr(Runner == null ? null : Runner.Depth.Ask); }
        public double GetCurrentBid() { return BestOr(Runner == null ? null : Runner.Depth.Bid); }

        double BestOr(MarketDepthRowCollection rows)
        {
            if (rows != null && rows.Count > 0) return rows[0].Price;
            Bars b = BarsAt(0);
            if (b == null || b.Count == 0) return 0;
            int i = Runner != null && !Runner.InHistory ? b.Count - 1 : ContextIndex(b, CurrentBarsOf(0));
            return b.GetClose(Math.Max(0, Math.Min(i, b.Count - 1)));
        }

        // ---- host side ----

        internal Bars PrimaryBars { get { return BarsList.Count > 0 ? BarsList[0] : null; } }
        internal IDataSeries PrimaryInput { get { return input ?? closes[0]; } }   // the Input of the primary series
        internal Bars BarsAt(int series) { return series < BarsList.Count ? BarsList[series] : null; }
        internal int CurrentBarsOf(int series) { return series < currentBars.Length ? currentBars[series] : -1; }

        // The bar index a series on `bars` is read at: the running script's current bar of those bars, else `fallback`.
        internal static int ContextIndex(Bars bars, int fallback)
        {
            NinjaScriptBase a = active;
            if (a != null)
            {
                int j = a.BarsList.IndexOf(bars);
                if (j >= 0) return a.currentBars[j];
            }
            return fallback;
        }

        void EnsureSeries()
        {
            int n = 1 + requested.Count;
            if (closes.Length >= n) return;
            int old = closes.Length;
            Array.Resize(ref opens, n); Array.Resize(ref highs, n); Array.Resize(ref lows, n);
            Array.Resize(ref closes, n); Array.Resize(ref volumes, n); Array.Resize(ref times, n);
            for (int k = old; k < n; k++)
            {
                opens[k] = new PriceSeries(this, k, 'O'); highs[k] = new PriceSeries(this, k, 'H'); lows[k] = new PriceSeries(this, k, 'L');
                closes[k] = new PriceSeries(this, k, 'C'); volumes[k] = new PriceSeries(this, k, 'V'); times[k] = new TimeSeries(this, k);
            }
        }

        internal T Run<T>(Func<T> call)
        {
            NinjaScriptBase previous = active;
            active = this;
            try { return call(); }
            finally { active = previous; }
        }

        internal void Run(Action call) { Run(() => { call(); return 0; }); }

        internal void DoInitialize()
        {
            if (Initialized) return;
            Initialized = true;
            InInitializeFlag = true;
            try { Run(Initialize); }
            finally { InInitializeFlag = false; }
        }

        internal void StartUp()
        {
            if (Started) return;
            DoInitialize();
            BarsList.Clear();
            BarsList.Add(Runner.Bars);
            foreach (Period p in requested) BarsList.Add(Runner.GetBars(p));
            int n = BarsList.Count;
            currentBars = new int[n]; done = new int[n]; seenTick = new long[n];
            for (int k = 0; k < n; k++) { currentBars[k] = -1; done[k] = -1; }
            if (chartControl == null && Owner != null) chartControl = Owner.chartControl;
            Started = true;
            Run(OnStartUp);
        }

        internal void AddChild(NinjaScriptBase child)
        {
            child.Owner = this;
            child.chartControl = chartControl;
            if (Runner != null) Runner.Register(child, this);
            else if (!PendingChildren.Contains(child)) PendingChildren.Add(child);
        }

        // A registered indicator is brought up to date before its owner reads its values.
        internal void PullForRead()
        {
            if (Owner != null && Runner != null && !busy && active == Owner) CatchUp();   // not while a child of it is the one running
        }

        struct Step { public DateTime Time; public int Series, Index; }

        // Processes every bar (and real-time trade) of this script's series it has not seen yet, in time order.
        internal void CatchUp()
        {
            if (Runner == null || busy || Terminated) return;
            busy = true;
            try
            {
                if (!Started) StartUp();
                DataSeries ds = input as DataSeries;
                if (ds != null && ds.Version != seenVersion && done[0] >= 0) Dispatch(0, done[0]);
                bool realTime = !Runner.InHistory;
                List<Step> steps = null;
                for (int k = 0; k < BarsList.Count; k++)
                {
                    Bars b = BarsList[k];
                    int target = CalculateOnBarClose || !realTime ? b.Closed - 1 : b.Count - 1;
                    for (int i = done[k] + 1; i <= target; i++) AddStep(ref steps, b, k, i);
                    if (!CalculateOnBarClose && realTime && done[k] == b.Count - 1 && done[k] >= b.Closed && seenTick[k] != b.TickVersion)
                        AddStep(ref steps, b, k, done[k]);
                }
                if (steps == null) return;
                if (steps.Count > 1)
                    steps.Sort((x, y) => x.Time != y.Time ? x.Time.CompareTo(y.Time) : x.Series != y.Series ? x.Series - y.Series : x.Index - y.Index);
                foreach (Step s in steps) Dispatch(s.Series, s.Index);
            }
            finally { busy = false; }
        }

        static void AddStep(ref List<Step> steps, Bars b, int series, int index)
        {
            if (steps == null) steps = new List<Step>();
            steps.Add(new Step { Time = b.StepTime(index), Series = series, Index = index });
        }

        void Dispatch(int series, int index)
        {
            Bars b = BarsList[series];
            BarsInProgress = series;
            currentBars[series] = index;
            FirstTickOfBar = index != done[series];
            Historical = index < b.HistoricalCount;
            done[series] = index;
            seenTick[series] = b.TickVersion;
            DataSeries ds = input as DataSeries;
            if (ds != null) seenVersion = ds.Version;
            Run(OnBarUpdate);
        }

        internal void DispatchDepth(MarketDepthEventArgs e)
        {
            if (!Started || Terminated) return;
            BarsInProgress = 0;
            Historical = false;
            Run(() => OnMarketDepth(e));
        }

        internal void Terminate()
        {
            if (Terminated || !Initialized) return;
            Terminated = true;
            Run(OnTermination);
        }
    }

    public abstract class IndicatorBase : NinjaScriptBase
    {
        public delegate void CustomEvent(object state);

        Plot[] plots = new Plot[0];
        DataSeries[] values = new DataSeries[0];

        protected IndicatorBase() { Indicators = new IndicatorCollection(this); }

        public NinjaTrader.Strategy.StrategyBase Strategy { get; set; }
        protected IndicatorCollection Indicators { get; }
        public bool AutoScale { get; set; } = true;
        public bool DisplayInDataBox { get; set; } = true;
        public bool Overlay { get; set; }
        public bool PlotsConfigurable { get; set; } = true;
        [XmlIgnore, Browsable(false)] public Plot[] Plots { get { return plots; } }
        [XmlIgnore, Browsable(false)] public DataSeries[] Values { get { return values; } }
        public int LastBarIndexPainted { get { return ChartControl != null ? ChartControl.LastBarPainted : CurrentBar; } }

        public double this[int barsAgo] { get { return values[0][barsAgo]; } }

        public void Add(Plot plot)
        {
            Array.Resize(ref plots, plots.Length + 1);
            plots[plots.Length - 1] = plot;
            Array.Resize(ref values, values.Length + 1);
            values[values.Length - 1] = new DataSeries(this, MaximumBarsLookBack);
        }

        public void SetUp() { DoInitialize(); }

        public void TriggerCustomEvent(CustomEvent customEvent, object state) { TriggerCustomEvent(customEvent, BarsInProgress, state); }

        public void TriggerCustomEvent(CustomEvent customEvent, int barsIndex, object state)
        {
            if (customEvent == null) return;
            int previous = BarsInProgress;
            BarsInProgress = barsIndex;
            try { Run(() => customEvent(state)); }
            finally { BarsInProgress = previous; }
        }

        public virtual void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max) { }

        public virtual void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            ChartControl cc = ChartControl;
            Bars bars = PrimaryBars;
            if (cc == null || bars == null || bars.Count == 0) return;
            double range = max - min == 0 ? 1 : max - min;
            int last = Math.Min(cc.LastBarPainted, bars.Count - 1);
            for (int p = 0; p < plots.Length; p++)
            {
                DataSeries series = values[p];
                Point? previous = null;
                for (int i = cc.FirstBarPainted; i <= last; i++)
                {
                    double value = series.IsValidPlot(i) ? series.Get(i) : double.NaN;
                    if (double.IsNaN(value) || double.IsInfinity(value)) { previous = null; continue; }
                    var pt = new Point(cc.GetXByBarIdx(bars, i), (int)Math.Round(bounds.Bottom - (value - min) / range * bounds.Height));
                    if (previous != null) graphics.DrawLine(plots[p].Pen, previous.Value, pt);
                    previous = pt;
                }
            }
        }

        public override string ToString() { return Name; }
    }

    // What NinjaTrader's generated factory code registers the indicators it creates with.
    public class IndicatorCollection
    {
        readonly IndicatorBase host;
        internal IndicatorCollection(IndicatorBase host) { this.host = host; }

        public void Add(IndicatorBase child)
        {
            NinjaScriptBase owner = (NinjaScriptBase)host.Strategy ?? host;
            owner.AddChild(child);
        }
    }
}

namespace NinjaTrader.Strategy
{
    public abstract class StrategyBase : NinjaTrader.Indicator.NinjaScriptBase
    {
        public virtual NinjaTrader.Indicator.IndicatorBase LeadIndicator { get { return null; } }
        public bool InInitialize { get { return InInitializeFlag; } }
        public void InitializeBase(object strategy) { }
        public override string ToString() { return Name; }
    }
}
