// Stand-in for NinjaTrader 7: built-in indicator EMA, exponential average with k = 2 / (1 + Period). Not NinjaTrader's code.
using System;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    public class EMA : Indicator
    {
        int period = 14;
        public int Period { get { return period; } set { period = Math.Max(1, value); } }

        protected override void Initialize()
        {
            Add(new Plot(Color.Orange, PlotStyle.Line, "EMA"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            double k = 2.0 / (1 + Period);
            Values[0][0] = CurrentBar == 0 ? Input[0] : k * Input[0] + (1 - k) * Values[0][1];
        }
    }

    public partial class Indicator
    {
        public EMA EMA(IDataSeries input, int period)
        {
            return HostBuiltIn<EMA>(input, x => x.Period == Math.Max(1, period), x => x.Period = period);
        }
    }
}
