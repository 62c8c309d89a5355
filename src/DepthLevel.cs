using NinjaTrader.Cbi;
using NinjaTrader.Indicator;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        private class DepthLevel
        {
            public string Label;
            public double Weight;
            public long Volume;

            public DepthLevel(double price, long volume, string marketMaker)
            {
                Weight = price;
                Volume = volume;
                Label = marketMaker;
            }
        }
    }
}
