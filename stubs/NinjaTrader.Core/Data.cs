// Stand-in for NinjaTrader 7: NinjaTrader.Data (bars built from trades, data series, period, session). Not NinjaTrader's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NinjaTrader.Cbi;
using NinjaTrader.Indicator;

namespace NinjaTrader.Data
{
    public enum PeriodType { Tick, Volume, Second, Minute, Day, Range }
    public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }
    public enum HLCCalculationMode { CalcFromIntradayData, DailyBars, UserDefinedValues }

    public class GridCategoryAttribute : CategoryAttribute
    {
        public GridCategoryAttribute(string category) : base(category) { }
    }

    public class Period
    {
        public Period(PeriodType id, int value) { Id = id; Value = value; }
        public PeriodType Id { get; }
        public int Value { get; }
        public PeriodType BasePeriodType { get { return Id; } }
        public int BasePeriodValue { get { return Value; } }
        public override string ToString() { return Value + " " + Id; }
        internal bool IsTimeBased { get { return Id == PeriodType.Second || Id == PeriodType.Minute; } }
    }

    public class BarsType
    {
        internal BarsType(PeriodType id)
        {
            BuiltFrom = id == PeriodType.Minute ? PeriodType.Minute : id == PeriodType.Day ? PeriodType.Day : PeriodType.Tick;
        }
        public PeriodType BuiltFrom { get; }
    }

    public class MarketData
    {
        public Connection Connection { get; } = new Connection();
    }

    public class Session
    {
        public TimeSpan Begin { get; set; }
        public TimeSpan End { get; set; }

        public bool InSession(DateTime time, Period period, bool includesEndTimeStamp, BarsType barsType)
        {
            if (Begin == End) return true;
            TimeSpan t = time.TimeOfDay;
            if (Begin < End)
                return includesEndTimeStamp ? t > Begin && t <= End : t >= Begin && t < End;
            return includesEndTimeStamp ? t > Begin || t <= End : t >= Begin || t < End;
        }

        internal DateTime SessionDate(DateTime time) { return (time - Begin).Date; }
    }

    public class Bars
    {
        readonly List<DateTime> times = new List<DateTime>();
        readonly List<double> opens = new List<double>(), highs = new List<double>(), lows = new List<double>(), closes = new List<double>();
        readonly List<long> volumes = new List<long>();
        readonly List<int> ticks = new List<int>();
        internal int Closed;                          // bars released to scripts as closed
        internal int HistoricalCount = int.MaxValue;  // bars closed during history
        internal long TickVersion;                    // bumped by each real-time trade
        internal DateTime LastTradeTime;

        internal Bars(Instrument instrument, Period period, Session session, MarketData marketData)
        {
            Instrument = instrument; Period = period; Session = session; MarketData = marketData;
            BarsType = new BarsType(period.Id);
        }

        public BarsType BarsType { get; }
        public Instrument Instrument { get; }
        public MarketData MarketData { get; }
        public Period Period { get; }
        public Session Session { get; }
        public int Count { get { return times.Count; } }

        public DateTime GetTime(int index) { return times[index]; }
        public double GetOpen(int index) { return opens[index]; }
        public double GetHigh(int index) { return highs[index]; }
        public double GetLow(int index) { return lows[index]; }
        public double GetClose(int index) { return closes[index]; }
        public long GetVolume(int index) { return volumes[index]; }

        public int GetBar(DateTime time)
        {
            for (int i = 0; i < times.Count; i++)
                if (times[i] >= time) return i;
            return times.Count - 1;
        }

        internal int CurrentIndex { get { return NinjaScriptBase.ContextIndex(this, Count - 1); } }

        public bool FirstBarOfSession
        {
            get
            {
                int i = CurrentIndex;
                if (i < 0 || i >= Count) return false;
                return i == 0 || SessionDate(i) != SessionDate(i - 1);
            }
        }

        public int TickCount { get { int i = CurrentIndex; return i >= 0 && i < Count ? ticks[i] : 0; } }

        public double PercentComplete
        {
            get
            {
                int i = CurrentIndex;
                if (i < 0 || i >= Count) return 0;
                if (i < Closed) return 1;
                double v = Period.Value, pc;
                switch (Period.Id)
                {
                    case PeriodType.Tick: pc = ticks[i] / v; break;
                    case PeriodType.Volume: pc = volumes[i] / v; break;
                    case PeriodType.Range: pc = (highs[i] - lows[i]) / (v * Instrument.MasterInstrument.TickSize); break;
                    default:
                        TimeSpan span = Span;
                        pc = (MarketData.Connection.Now - (times[i] - span)).Ticks / (double)span.Ticks;
                        break;
                }
                return Math.Max(0, Math.Min(1, pc));
            }
        }

        TimeSpan Span
        {
            get
            {
                return Period.Id == PeriodType.Second ? TimeSpan.FromSeconds(Period.Value)
                    : Period.Id == PeriodType.Minute ? TimeSpan.FromMinutes(Period.Value) : TimeSpan.FromDays(1);
            }
        }

        DateTime SessionDate(int i)
        {
            return Session.SessionDate(Period.IsTimeBased ? times[i].AddTicks(-1) : times[i]);
        }

        // Tick, volume and range bars end with their session: whether bar i's session is not that of `time`.
        bool EndsBeforeSessionOf(int i, DateTime time)
        {
            return !Period.IsTimeBased && Period.Id != PeriodType.Day && Session.SessionDate(time) != SessionDate(i);
        }

        DateTime BarEnd(DateTime t)
        {
            if (Period.Id == PeriodType.Day) return t.Date;
            long span = Span.Ticks, x = t.TimeOfDay.Ticks;
            return t.Date.AddTicks((x + span - 1) / span * span);
        }

        // Adds a trade to the last bar or opens a new bar; returns true when a new bar was opened.
        internal bool AddTrade(DateTime time, double price, long volume)
        {
            int n = Count - 1;
            bool newBar;
            DateTime barTime = time;
            switch (Period.Id)
            {
                case PeriodType.Tick: newBar = n < 0 || ticks[n] >= Period.Value; break;
                case PeriodType.Volume: newBar = n < 0 || volumes[n] >= Period.Value; break;
                case PeriodType.Range:
                    newBar = n < 0 || Math.Max(highs[n], price) - Math.Min(lows[n], price)
                        > Period.Value * Instrument.MasterInstrument.TickSize + 1e-9;
                    break;
                default: barTime = BarEnd(time); newBar = n < 0 || times[n] != barTime; break;
            }
            if (n >= 0 && EndsBeforeSessionOf(n, time))
                newBar = true;   // tick, volume and range bars: a session's first trade opens a bar too
            LastTradeTime = time;
            if (newBar)
            {
                times.Add(barTime); opens.Add(price); highs.Add(price); lows.Add(price); closes.Add(price);
                volumes.Add(volume); ticks.Add(1);
                return true;
            }
            times[n] = barTime;
            highs[n] = Math.Max(highs[n], price); lows[n] = Math.Min(lows[n], price); closes[n] = price;
            volumes[n] += volume; ticks[n]++;
            return false;
        }

        // Whether the last bar is complete when no trade comes before `time`.
        internal bool LastBarComplete(DateTime time)
        {
            int n = Count - 1;
            if (n < 0 || EndsBeforeSessionOf(n, time)) return true;
            switch (Period.Id)
            {
                case PeriodType.Tick: return ticks[n] >= Period.Value;
                case PeriodType.Volume: return volumes[n] >= Period.Value;
                case PeriodType.Range: return false;
                case PeriodType.Day: return time.Date > times[n];
                default: return times[n] < time;
            }
        }

        // The time a bar is processed at: closing time of a closed bar, last trade of the open bar.
        internal DateTime StepTime(int index) { return index >= Closed ? LastTradeTime : times[index]; }
    }

    public interface IDataSeries
    {
        double this[int barsAgo] { get; }
        int Count { get; }
        bool ContainsValue(int barsAgo);
        bool IsValidPlot(int barIndex);
        double Get(int barIndex);
    }

    public interface ITimeSeries
    {
        DateTime this[int barsAgo] { get; }
        int Count { get; }
    }

    public class DataSeries : IDataSeries
    {
        readonly NinjaScriptBase script;
        readonly List<double> values = new List<double>();
        readonly List<bool> isSet = new List<bool>();
        internal long Version;

        public DataSeries(NinjaScriptBase script) : this(script, MaximumBarsLookBack.TwoHundredFiftySix) { }
        public DataSeries(NinjaScriptBase script, MaximumBarsLookBack maximumBarsLookBack)
        {
            this.script = script;
            MaximumBarsLookBack = maximumBarsLookBack;
        }

        public MaximumBarsLookBack MaximumBarsLookBack { get; }
        public int Count { get { Bars b = script.PrimaryBars; return b == null ? 0 : b.Count; } }

        int Slot(int barsAgo)
        {
            Bars b = script.PrimaryBars;
            if (b == null) throw new InvalidOperationException("DataSeries read before the script has bars");
            int i = NinjaScriptBase.ContextIndex(b, script.CurrentBarsOf(0)) - barsAgo;
            if (i < 0 || i >= b.Count)
                throw new ArgumentOutOfRangeException("barsAgo", barsAgo, "Index was out of range. barsAgo " + barsAgo + " reaches bar " + i + " of " + b.Count + ".");
            return i;
        }

        public double this[int barsAgo]
        {
            get { script.PullForRead(); return Get(Slot(barsAgo)); }
            set { Write(Slot(barsAgo), value, true); }
        }

        public void Set(double value) { this[0] = value; }
        public void Set(int barsAgo, double value) { this[barsAgo] = value; }
        public void Reset() { Reset(0); }
        public void Reset(int barsAgo) { Write(Slot(barsAgo), 0, false); }
        public bool ContainsValue(int barsAgo) { script.PullForRead(); return IsValidPlot(Slot(barsAgo)); }
        public bool IsValidPlot(int barIndex) { return barIndex >= 0 && barIndex < isSet.Count && isSet[barIndex]; }
        public double Get(int barIndex)
        {
            if (barIndex < 0 || barIndex >= Count) throw new ArgumentOutOfRangeException("barIndex", barIndex, "No such bar.");
            return barIndex < values.Count && isSet[barIndex] ? values[barIndex] : script.PrimaryInput.Get(barIndex);   // unset: the dummy value
        }

        void Write(int i, double value, bool set)
        {
            while (values.Count <= i) { values.Add(0); isSet.Add(false); }
            values[i] = value; isSet[i] = set;
            Version++;
        }
    }

    // Open/High/Low/Close/Volume of one bar series of a script, read relative to the script's current bar.
    internal class PriceSeries : IDataSeries
    {
        readonly NinjaScriptBase script;
        readonly int series;
        readonly char field;

        internal PriceSeries(NinjaScriptBase script, int series, char field) { this.script = script; this.series = series; this.field = field; }

        Bars Bars { get { return script.BarsAt(series); } }
        public int Count { get { return Bars.Count; } }

        public double this[int barsAgo]
        {
            get
            {
                Bars b = Bars;
                int i = NinjaScriptBase.ContextIndex(b, script.CurrentBarsOf(series)) - barsAgo;
                if (i < 0 || i >= b.Count)
                    throw new ArgumentOutOfRangeException("barsAgo", barsAgo, "Index was out of range. barsAgo " + barsAgo + " reaches bar " + i + " of " + b.Count + ".");
                return Get(i);
            }
        }

        public double Get(int barIndex)
        {
            Bars b = Bars;
            switch (field)
            {
                case 'O': return b.GetOpen(barIndex);
                case 'H': return b.GetHigh(barIndex);
                case 'L': return b.GetLow(barIndex);
                case 'V': return b.GetVolume(barIndex);
                default: return b.GetClose(barIndex);
            }
        }

        public bool ContainsValue(int barsAgo)
        {
            int i = NinjaScriptBase.ContextIndex(Bars, script.CurrentBarsOf(series)) - barsAgo;
            return IsValidPlot(i);
        }

        public bool IsValidPlot(int barIndex) { return barIndex >= 0 && barIndex < Bars.Count; }
    }

    internal class TimeSeries : ITimeSeries
    {
        readonly NinjaScriptBase script;
        readonly int series;

        internal TimeSeries(NinjaScriptBase script, int series) { this.script = script; this.series = series; }

        public int Count { get { return script.BarsAt(series).Count; } }

        public DateTime this[int barsAgo]
        {
            get
            {
                Bars b = script.BarsAt(series);
                int i = NinjaScriptBase.ContextIndex(b, script.CurrentBarsOf(series)) - barsAgo;
                if (i < 0 || i >= b.Count)
                    throw new ArgumentOutOfRangeException("barsAgo", barsAgo, "Index was out of range. barsAgo " + barsAgo + " reaches bar " + i + " of " + b.Count + ".");
                return b.GetTime(i);
            }
        }
    }
}
