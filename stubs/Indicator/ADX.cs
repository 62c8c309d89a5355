// Stand-in for NinjaTrader 7: built-in indicator ADX, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class ADX : Indicator
    {
        public int Period { get; set; } = 14;
    }

    public partial class Indicator
    {
        public ADX ADX(IDataSeries input, int period)
        {
            return HostBuiltIn<ADX>(input, x => x.Period == period, x => { x.Period = period; });
        }
    }
}
