#region Using declarations
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds indicators in this folder and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        public partial class VolumeProfileS
        {
            public double      Tlow { get { return profileLow; } set { profileLow = value; } }
            public int         Tstart { get { return startBar; } set { startBar = value; } }
            public int         Tend { get { return endBar; } set { endBar = value; } }
            public int         Rend { get { return maxLevels; } set { maxLevels = value; } }
            public bool        ExtendRight { get { return extendRight; } set { extendRight = value; } }
    
            public VolumeProfileS()
            {
                priceToAskValue	= new SortedDictionary<double, double>();
                priceToBidValue	= new SortedDictionary<double, double>();
                allVolumeValue	= new SortedDictionary<double, VolumeAtBA>();
            }
        }
        public class BarTotal
        {
            public long      BidTotal { get; set; }
            public long      AskTotal { get; set; }
            public long      TrappedTraderN { get; set; }
            public long      TrappedTraderS { get; set; }
            public double    POC { get; set; }
    
			public BarTotal()
			{
			}
		}
		public class Zone
		{
			public long TicksWidth { get; set; }
			public int EndBar { get; set; }
			public double BottomPrice { get; set; }
            public double TopPrice { get; set; }
            public double TestedPrice { get; set; }
            public bool IsBroken { get; set; }
            public bool IsHidden { get; set; }
            public Zone()
            {
            }
		}
    }

}
