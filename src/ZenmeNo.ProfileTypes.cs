/*
 * Defines three nested data holders: a volume profile keyed by price, per-bar bid and ask totals,
 * and a price zone with its bounds. They only store values. Every property starts at zero or
 * false, except the three dictionaries, which the VolumeProfileS constructor creates empty.
 */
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
            private double profileLow;
            private int startBar;
            private int endBar;
            private int rangeEndBar;
            private bool extendRight;
            /// <summary>
            /// These hold ask and bid values per price. Like AllVolume, they are SortedDictionary
            /// instances, so enumeration runs from the lowest price key upward.
            /// </summary>
            private SortedDictionary<double, double> priceToAskValue;
            private SortedDictionary<double, double> priceToBidValue;
            private SortedDictionary<double, VolumeAtBA> allVolumeValue;

            /// <summary>
            /// The getter returns the stored dictionary itself, so callers that add entries change
            /// this profile directly. The setter replaces the whole map and can set it to null.
            /// </summary>
            public SortedDictionary<double, VolumeAtBA> AllVolume { get { return allVolumeValue; } set { allVolumeValue = value; } }
            public double      VWAP { get; set; }
            public double      POC { get; set; }
            public double      POCV { get; set; }
            public double      VAH { get; set; }
            public double      VAL { get; set; }
            public double      VAH2 { get; set; }
            public double      VAL2 { get; set; }
            public double      Thigh { get; set; }
            public double      ClusterTop { get; set; }
            public double      ClusterBottom { get; set; }
            /// <summary>
            /// Tlow, Tstart, Tend, Rend and ExtendRight read and write the private fields above.
            /// The remaining values are auto-properties.
            /// </summary>
            public double      Tlow { get { return profileLow; } set { profileLow = value; } }
            public int         Tstart { get { return startBar; } set { startBar = value; } }
            public int         Tend { get { return endBar; } set { endBar = value; } }
            public int         Rend { get { return rangeEndBar; } set { rangeEndBar = value; } }
            public bool        ExtendRight { get { return extendRight; } set { extendRight = value; } }
    
            public VolumeProfileS()
            {
                priceToAskValue	= new SortedDictionary<double, double>();
                priceToBidValue	= new SortedDictionary<double, double>();
                allVolumeValue	= new SortedDictionary<double, VolumeAtBA>();
            }
        }
        /// <summary>
        /// Per-bar totals. Every property is an auto-property that starts at zero until assigned.
        /// </summary>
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
		/// <summary>
		/// A price band from BottomPrice to TopPrice. IsBroken and IsHidden start false, and the
		/// numeric values start at zero until set.
		/// </summary>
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
