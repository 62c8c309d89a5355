/*
 * Holds one order-book entry: a price, the size resting at that price and a market maker string,
 * all set by the constructor and kept as public fields.
 */
using NinjaTrader.Cbi;
using NinjaTrader.Indicator;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        private class DepthLevel
        {
            public string MarketMaker;
            public double Price;
            public long Volume;

            public DepthLevel(double price, long volume, string marketMaker)
            {
                Price = price;
                Volume = volume;
                MarketMaker = marketMaker;
            }
        }
    }
}
