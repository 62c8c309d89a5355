// Stand-in for NinjaTrader 7: built-in indicator SMA, the mean of the last Period input values. Not NinjaTrader's code.
using System;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    public class SMA : Indicator
    {
        int period = 14;
        public int Period { get { return period; } set { period = Math.Max(1, value); } }

        protected override void Initialize()
        {
            Add(new Plot(Color.Orange, PlotStyle.Line, "SMA"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            int n = Math.Min(Period, CurrentBar + 1);
            double sum = 0;
            for (int i = 0; i < n; i++) sum += Input[i];
            Values[0][0] = sum / n;
        }
    }

    public partial class Indicator
    {
        public SMA SMA(IDataSeries input, int period)
        {
            return HostBuiltIn<SMA>(input, x => x.Period == Math.Max(1, period), x => x.Period = period);
        }
    }
}
