// Stand-in for NinjaTrader 7: built-in indicator JurikDMX, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class JurikDMX : Indicator
    {
        public int Smoothing { get; set; }
    }

    public partial class Indicator
    {
        public JurikDMX JurikDMX(IDataSeries input, int smoothing)
        {
            return HostBuiltIn<JurikDMX>(input, x => x.Smoothing == smoothing, x => { x.Smoothing = smoothing; });
        }
    }
}
