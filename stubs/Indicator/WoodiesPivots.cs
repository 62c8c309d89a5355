// Stand-in for NinjaTrader 7: built-in indicator WoodiesPivots, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class WoodiesPivots : Indicator
    {
        public HLCCalculationMode PriorDayHLC { get; set; }
        public int Width { get; set; }
    }

    public partial class Indicator
    {
        public WoodiesPivots WoodiesPivots(IDataSeries input, HLCCalculationMode priorDayHLC, int width)
        {
            return HostBuiltIn<WoodiesPivots>(input, x => x.PriorDayHLC == priorDayHLC && x.Width == width, x => { x.PriorDayHLC = priorDayHLC; x.Width = width; });
        }
    }
}
