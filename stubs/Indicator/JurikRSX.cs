// Stand-in for NinjaTrader 7: built-in indicator JurikRSX, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class JurikRSX : Indicator
    {
        public double Smooth { get; set; }
    }

    public partial class Indicator
    {
        public JurikRSX JurikRSX(IDataSeries input, double smooth)
        {
            return HostBuiltIn<JurikRSX>(input, x => x.Smooth == smooth, x => { x.Smooth = smooth; });
        }
    }
}
