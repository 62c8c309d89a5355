// Stand-in for NinjaTrader 7: built-in indicator MAX, the highest of the last Period input values. Not NinjaTrader's code.
using System;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    public class MAX : Indicator
    {
        int period = 14;
        public int Period { get { return period; } set { period = Math.Max(1, value); } }

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, PlotStyle.Line, "MAX"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            int n = Math.Min(Period, CurrentBar + 1);
            double v = Input[0];
            for (int i = 1; i < n; i++)
                if (Input[i] > v) v = Input[i];
            Values[0][0] = v;
        }
    }

    public partial class Indicator
    {
        public MAX MAX(IDataSeries input, int period)
        {
            return HostBuiltIn<MAX>(input, x => x.Period == Math.Max(1, period), x => x.Period = period);
        }
    }
}
