// Stand-in for NinjaTrader 7: built-in indicator JurikVEL, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class JurikVEL : Indicator
    {
        public int Depth { get; set; }
    }

    public partial class Indicator
    {
        public JurikVEL JurikVEL(IDataSeries input, int depth)
        {
            return HostBuiltIn<JurikVEL>(input, x => x.Depth == depth, x => { x.Depth = depth; });
        }
    }
}
