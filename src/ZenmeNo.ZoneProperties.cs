/*
 * Declares the user-editable settings of the ZenmeNo indicator for three groups: the composite
 * profile, the per-bar profile, and the supply and demand zone display. Each property reads and
 * writes a field of the class, so the grid and the drawing code share one value. Color properties
 * are excluded from XML, and a hidden string twin converts the same field through
 * SerializableColor so it can still be saved and restored. Numeric setters clamp their input into
 * a fixed range instead of rejecting it. The reset time is kept as a TimeSpan and shown to the
 * user as "HH:mm" text.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        #region Properties
		
        #region Profile box - histogram
        /// <summary>
        /// The grid sorts entries by display text, and leading "\r" characters sort before letters,
        /// so the count of "\r" moves this entry up or down within its category. The GridCategory
        /// tab prefixes order the categories in the same way.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rHistogram Fill Color VAH")]
        [Description("")]
        [GridCategory("\tProfile (Composite)")]
        [XmlIgnore()]
        public Color CPHistogramVAHColor
        {
            // Shares histogramVahColor with CPHistogramVAHColorS, so a change made through either
            // property is seen by both.
            get { return histogramVahColor; }
            set { histogramVahColor = value; }
        }
		/// <summary>
		/// Hidden from the grid by Browsable(false). Because the Color property above is XmlIgnore,
		/// this string is what gets stored. Loading a template runs the setter, which rebuilds
		/// histogramVahColor through SerializableColor.FromString.
		/// </summary>
		[Browsable(false)]
        public string CPHistogramVAHColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(histogramVahColor); }
            set { histogramVahColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Uses the same pairing as the VAH color: the Color property is for the grid and is
        /// skipped by XML.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rHistogram Fill Color VAL")]
        [Description("")]
        [GridCategory("\tProfile (Composite)")]
        [XmlIgnore()]
        public Color CPHistogramVALColor
        {
            get { return histogramValColor; }
            set { histogramValColor = value; }
        }
		/// <summary>
		/// Serialized twin of CPHistogramVALColor; it writes into histogramValColor.
		/// </summary>
		[Browsable(false)]
        public string CPHistogramVALColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(histogramValColor); }
            set { histogramValColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// The VWAP histogram color follows the same Color-plus-string pattern.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rHistogram Fill Color VWAP")]
        [Description("")]
        [GridCategory("\tProfile (Composite)")]
        [XmlIgnore()]
        public Color CPHistogramVWAPColor
        {
            get { return histogramVwapColor; }
            set { histogramVwapColor = value; }
        }
		/// <summary>
		/// Serialized form of histogramVwapColor.
		/// </summary>
		[Browsable(false)]
        public string CPHistogramVWAPColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(histogramVwapColor); }
            set { histogramVwapColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }
		
        /// <summary>
        /// The choices come from CompositeTypeConverter. The value is stored as a plain string, so
        /// the setter keeps any text, including text read back from a saved file, without checking
        /// it.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rComposite Type")]
        [Description("Day - reset at the session break. Time - reset at specified time and interval.")]
        [GridCategory("\tProfile (Composite)")]
        [TypeConverter(typeof(CompositeTypeConverter))]
        public string YCompositeType
        {
            get { return compositeType; }
            set { compositeType = value; }
        }

        /// <summary>
        /// Shows resetTimeSpan as text. The field stays a TimeSpan internally, and this string is
        /// the form the grid edits.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rTime Start")]
        [Description("Enter the time to reset.")]
        [GridCategory("\tProfile (Composite)")]
        public string ResetTime1
        {
            // Only the Hours and Minutes components are formatted, each padded to two digits. A
            // span of 9:05:30 reads back as "09:05", with the seconds and any whole days dropped.
            get { return resetTimeSpan.Hours.ToString("00") + ":" + resetTimeSpan.Minutes.ToString("00"); }
            set
            {
                // TryParse writes straight into resetTimeSpan. If parsing fails, the field falls
                // back to midnight, so "abc" reads back as "00:00". A bare "7" parses as seven
                // days with zero hours, so it also displays as "00:00".
                if (!TimeSpan.TryParse(value, out resetTimeSpan))
                    resetTimeSpan = new TimeSpan(0, 0, 0);
            }
        }

        /// <summary>
        /// Clamped to 1..1440, which is one minute up to one full day. Entering 0 stores 1, and
        /// entering 2000 stores 1440.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\rTime Interval (Minutes)")]
        [Description("Minutes To Reset")]
        [GridCategory("\tProfile (Composite)")]
        public int ResetMinutes { get { return resetIntervalMinutes; } set { resetIntervalMinutes = Math.Min(1440, Math.Max(value, 1)); } }
        #endregion 

        #region Profile - bar
        /// <summary>
        /// Clamped to 0..100 percent, so -5 becomes 0 and 150 becomes 100.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rCluster Box Fill Opacity (%) (Print Off)")]
        [Description("In percent, the opacity of the Cluster Box color.")]
        [GridCategory("\tProfile (Bar)")]
        public int MPBarOpacity2 { get { return clusterBoxOpacity; } set { clusterBoxOpacity = Math.Min(100, Math.Max(value, 0)); } }
		
        /// <summary>
        /// Uses the same 0..100 clamp as the cluster box opacity, but it backs a separate field,
        /// barOpacity.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Opacity (%)")]
        [Description("In percent, the opacity of the Bar fill color.")]
        [GridCategory("\tProfile (Bar)")]
		public int MPBarOpacity { get { return barOpacity; } set { barOpacity = Math.Min(100, Math.Max(value, 0)); } }

        /// <summary>
        /// The bar fill color is shown in the grid, and MPBarMColorS below carries it through XML.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarMColor
        {
            // Backed by barFillColor, the same field the string twin converts.
            get { return barFillColor; }
            set { barFillColor = value; }
        }
		/// <summary>
		/// Hidden serialized copy of barFillColor.
		/// </summary>
		[Browsable(false)]
        public string MPBarMColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barFillColor); }
            set { barFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// The value-area fill color for the per-bar profile.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color VA")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarVAColor
        {
            get { return barVaColor; }
            set { barVaColor = value; }
        }
 		/// <summary>
 		/// Serializes barVaColor.
 		/// </summary>
 		[Browsable(false)]
        public string MPBarVAColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barVaColor); }
            set { barVaColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }
		
        /// <summary>
        /// The cluster fill color, paired with MPBarClusterColorS for saving.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color Cluster")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarClusterColor
        {
            get { return barClusterColor; }
            set { barClusterColor = value; }
        }
 		/// <summary>
 		/// Serializes barClusterColor.
 		/// </summary>
 		[Browsable(false)]
        public string MPBarClusterColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barClusterColor); }
            set { barClusterColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// The POC fill color for each bar profile.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color POC")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarPOCColor
        {
            get { return barPocColor; }
            set { barPocColor = value; }
        }
 		/// <summary>
 		/// Serializes barPocColor.
 		/// </summary>
 		[Browsable(false)]
        public string MPBarPOCColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barPocColor); }
            set { barPocColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Per-bar VAH color; it is separate from the composite CPHistogramVAHColor field.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color VAH")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarVAHColor
        {
            get { return barVahColor; }
            set { barVahColor = value; }
        }
        /// <summary>
        /// Serializes barVahColor.
        /// </summary>
        [Browsable(false)]
        public string MPBarVAHColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barVahColor); }
            set { barVahColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Per-bar VAL color.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color VAL")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarVALColor
        {
            get { return barValColor; }
            set { barValColor = value; }
        }
        /// <summary>
        /// Serializes barValColor.
        /// </summary>
        [Browsable(false)]
        public string MPBarVALColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barValColor); }
            set { barValColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Per-bar VWAP color.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\rBar Fill Color VWAP")]
        [Description("")]
        [GridCategory("\tProfile (Bar)")]
        [XmlIgnore()]
        public Color MPBarVWAPColor
        {
            get { return barVwapColor; }
            set { barVwapColor = value; }
        }
        /// <summary>
        /// Serializes barVwapColor.
        /// </summary>
        [Browsable(false)]
        public string MPBarVWAPColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(barVwapColor); }
            set { barVwapColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }
        #endregion 

        #region Zone
        /// <summary>
        /// Toggles imbalance zones through imbalanceZonesEnabled. The momentum zone toggle below
        /// has its own field, so each zone kind can be turned on or off by itself.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rZones (Imbalance) Enabled")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ZonesEnabled
        {
            // Plain pass-through with no validation.
            get { return imbalanceZonesEnabled; }
            set { imbalanceZonesEnabled = value; }
        }

        /// <summary>
        /// Backed by momentumZonesEnabled. It is independent of ZonesEnabled despite the similar
        /// property name.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\rZones (Momentum) Enabled")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ZonesEnabled2
        {
            get { return momentumZonesEnabled; }
            set { momentumZonesEnabled = value; }
        }

        /// <summary>
        /// The "\r" in the middle of this display text also shapes where the entry sorts and how it
        /// renders.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Tested Marker \rEnabled")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ZonesTMEnabled
        {
            // Toggles the tested marker independently of the shading toggle that follows.
            get { return zonesTestedMarkerEnabled; }
            set { zonesTestedMarkerEnabled = value; }
        }

        /// <summary>
        /// Backed by zonesTestedShadingEnabled.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Tested Shading Enabled")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ZonesTSEnabled
        {
            get { return zonesTestedShadingEnabled; }
            set { zonesTestedShadingEnabled = value; }
        }

        /// <summary>
        /// Clamped to 1..100 pixels, so a width of 0 still draws one pixel.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\rDraw - Tick Level Width (Pixels)")]
        [Description("set the width for levels that consist of only one imbalance block when print is disabled.")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int TickLevelWidth { get { return tickLevelWidth; } set { tickLevelWidth = Math.Min(100, Math.Max(value, 1)); } }

        /// <summary>
        /// Each of the three Show flags below has its own field, so fresh, tested and broken zones
        /// can be shown or hidden in any combination.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rShow Fresh Zones")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ShowFreshZones
        {
            get { return showFreshZones; }
            set { showFreshZones = value; }
        }

        /// <summary>
        /// Backed by showTestedZones.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rShow Tested Zones")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ShowTestedZones
        {
            get { return showTestedZones; }
            set { showTestedZones = value; }
        }

        /// <summary>
        /// Backed by showBrokenZones.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\rShow Broken Zones")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ShowBrokenZones
        {
            get { return showBrokenZones; }
            set { showBrokenZones = value; }
        }
		
		
        /// <summary>
        /// Clamped to 1..1000, so a zone needs at least one imbalance. Entering 0 stores 1, and
        /// entering 5000 stores 1000.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\rMinimum Size (Ticks)")]
        [Description("the minimum number of stacked imbalances required to form a supply or demand zone.")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int MinZWidth { get { return minZWidth; } set { minZWidth = Math.Min(1000, Math.Max(value, 1)); } }

        /// <summary>
        /// Backed by extendZonesRight with no checking.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("\r\r\r\r\r\rDraw - Extend Right")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public bool ExtendZonesRight
        {
            get { return extendZonesRight; }
            set { extendZonesRight = value; }
        }

        /// <summary>
        /// Supply zones use three fill colors, one for each state: fresh, tested and broken. Each
        /// is a Color property for the grid with a string twin for XML.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Supply Fill Color (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZColor1
        {
            // Reads and writes supplyFreshFillColor, which SupplyZColor1S also converts.
            get { return supplyFreshFillColor; }
            set { supplyFreshFillColor = value; }
        }
 		/// <summary>
 		/// Serializes supplyFreshFillColor.
 		/// </summary>
 		[Browsable(false)]
        public string SupplyZColor1S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(supplyFreshFillColor); }
            set { supplyFreshFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Fill color for supply zones in the tested state.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Supply Fill Color (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZColor2
        {
            get { return supplyTestedFillColor; }
            set { supplyTestedFillColor = value; }
        }
 		/// <summary>
 		/// Serializes supplyTestedFillColor.
 		/// </summary>
 		[Browsable(false)]
        public string SupplyZColor2S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(supplyTestedFillColor); }
            set { supplyTestedFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Fill color for supply zones in the broken state.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Supply Fill Color (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZColor3
        {
            get { return supplyBrokenFillColor; }
            set { supplyBrokenFillColor = value; }
        }
		/// <summary>
		/// Serializes supplyBrokenFillColor by the same SerializableColor round trip as the others.
		/// </summary>
		[Browsable(false)]
		public 	string SupplyZColor3S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(supplyBrokenFillColor); }
            set { supplyBrokenFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Demand zones mirror the supply colors, with fresh, tested and broken fills.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Demand Fill Color (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color DemandZColor1
        {
            get { return demandFreshFillColor; }
            set { demandFreshFillColor = value; }
        }
		/// <summary>
		/// Serializes demandFreshFillColor.
		/// </summary>
		[Browsable(false)]
        public string DemandZColor1S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(demandFreshFillColor); }
            set { demandFreshFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }
		
        /// <summary>
        /// Fill color for demand zones in the tested state.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Demand Fill Color (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color DemandZColor2
        {
            get { return demandTestedFillColor; }
            set { demandTestedFillColor = value; }
        }
		/// <summary>
		/// Serializes demandTestedFillColor.
		/// </summary>
		[Browsable(false)]
        public string DemandZColor2S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(demandTestedFillColor); }
            set { demandTestedFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Fill color for demand zones in the broken state. Like the other Color properties it is
        /// marked XmlIgnore.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayName("Demand Fill Color (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color DemandZColor3
        {
            // Reads and writes demandBrokenFillColor directly.
            get { return demandBrokenFillColor; }
            set { demandBrokenFillColor = value; }
        }
        #endregion 
		#endregion // Properties
    }
}
