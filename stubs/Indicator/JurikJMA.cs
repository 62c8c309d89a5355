// Stand-in for NinjaTrader 7: built-in indicator JurikJMA, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class JurikJMA : Indicator
    {
        public double Phase { get; set; }
        public double Smoothing { get; set; }
    }

    public partial class Indicator
    {
        public JurikJMA JurikJMA(IDataSeries input, double phase, double smoothing)
        {
            return HostBuiltIn<JurikJMA>(input, x => x.Phase == phase && x.Smoothing == smoothing, x => { x.Phase = phase; x.Smoothing = smoothing; });
        }
    }
}
