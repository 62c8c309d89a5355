// Stand-in for NinjaTrader 7: built-in indicator ATR, the average true range over Period bars. Not NinjaTrader's code.
using System;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    public class ATR : Indicator
    {
        int period = 14;
        public int Period { get { return period; } set { period = Math.Max(1, value); } }

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, PlotStyle.Line, "ATR"));
        }

        protected override void OnBarUpdate()
        {
            double range = High[0] - Low[0];
            if (CurrentBar == 0) { Values[0][0] = range; return; }
            double trueRange = Math.Max(range, Math.Max(Math.Abs(High[0] - Close[1]), Math.Abs(Low[0] - Close[1])));
            int n = Math.Min(CurrentBar + 1, Period);
            Values[0][0] = ((n - 1) * Values[0][1] + trueRange) / n;
        }
    }

    public partial class Indicator
    {
        public ATR ATR(int period) { return ATR(Input, period); }

        public ATR ATR(IDataSeries input, int period)
        {
            return HostBuiltIn<ATR>(input, x => x.Period == Math.Max(1, period), x => x.Period = period);
        }
    }
}
