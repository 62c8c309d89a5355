/*
 * Declares the user settings of a NinjaTrader chart indicator as properties on a partial class,
 * grouped by GridCategory in the indicator's property grid. Numeric setters clamp every incoming
 * value into a fixed range, so values typed into the grid or loaded from saved settings are always
 * stored within bounds. Each Color setting is paired with a hidden string property that converts
 * through SerializableColor. Because the Color property is XmlIgnore, that string twin is what
 * gets saved and restored. The properties only read and write the class's backing fields.
 */
#region Using declarations
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
#endregion

namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
		#region Properties
		/// <summary>
		/// Math.Max raises negatives to 0, then Math.Min caps at 100. For example, 150 is stored as
		/// 100 and -5 as 0.
		/// </summary>
		[Description("font will match as configured for the main chart. adjust the size here.")]
        [GridCategory("\t\t\t\t\t\t\t\t\t\tChart Display")]
        [Gui.Design.DisplayName("Chart Button Text Size")]
        public int ButtonTextSize
        {
            // Leading tab characters in GridCategory sort before letters, so when the grid orders
            // categories alphabetically, more tabs place a category earlier. Chart Display has ten
            // tabs, so it sorts ahead of Bar Display (nine), Print Display (eight), Bid/Ask
            // Imbalances (five) and Block Trades (four).
            get { return buttonTextSize; }
            set { buttonTextSize = Math.Min(100,Math.Max(0, value)); }
        }
		#region Properties - CHART SETTINGS
        /// <summary>
        /// Hidden from the grid by Browsable(false), this string is the serialized form of the
        /// background color. The XML serializer uses the property name as the element name, so
        /// renaming it changes which saved element is read back.
        /// </summary>
        [Browsable(false)]
        public string ChartBackColorS
        {
			get { return Gui.Design.SerializableColor.ToString(chartBackColor); }
            set { chartBackColor = Gui.Design.SerializableColor.FromString(value); }
        }
		/// <summary>
		/// Leading carriage returns sort display names within a category. Background (four) comes
		/// before Grid (three), which comes before Axis (two).
		/// </summary>
		[Gui.Design.DisplayName("\r\r\r\rBackground Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\t\tChart Display")]
		public Color ChartBackColor { get { return chartBackColor; } set { chartBackColor = value; } }
		
        /// <summary>
        /// String twin of ChartAxisColor. It follows the same SerializableColor round trip as the
        /// background color.
        /// </summary>
        [Browsable(false)]
        public string ChartAxisColorS
        {
			get { return Gui.Design.SerializableColor.ToString(chartAxisColor); }
            set { chartAxisColor = Gui.Design.SerializableColor.FromString(value);  }
        }
		[Gui.Design.DisplayName("\r\rAxis Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\t\tChart Display")]
		public Color ChartAxisColor { get { return chartAxisColor; } set { chartAxisColor = value; } }
		
        /// <summary>
        /// String twin of ChartGridColor, converted on every get and set rather than cached.
        /// </summary>
        [Browsable(false)]
        public string ChartGridColorS
        {
			get { return Gui.Design.SerializableColor.ToString(chartGridColor); }
            set { chartGridColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("\r\r\rGrid Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\t\tChart Display")]
		public Color ChartGridColor { get { return chartGridColor; } set { chartGridColor = value; } }
		#endregion
		#region Properties - BAR SETTINGS
		/// <summary>
		/// Percent opacity is clamped to 0..100, so 120 is stored as 100.
		/// </summary>
		[Gui.Design.DisplayName("\rUp Bar Fill Opacity (%)")]
        [Description("In percent, the opacity of the ask bars.")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public int OpacityUp
        {
            get { return upBarFillOpacity; }
            set { upBarFillOpacity = Math.Min(100,Math.Max(0, value)); }
        }
		
		[Gui.Design.DisplayName("Down Bar Fill Opacity (%)")]
        [Description("In percent, the opacity of the bid bars.")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public int OpacityDn
        {
            get { return downBarFillOpacity; }
            // Although the order of Min and Max differs, the result is the same 0..100 clamp as
            // OpacityUp.
            set { downBarFillOpacity = Math.Min(Math.Max(0, value), 100); }
        }
		
        /// <summary>
        /// Pixel width is clamped to 0..100, so zero is an accepted value.
        /// </summary>
        [Gui.Design.DisplayName("Ladder Body Display (Pixels)")]
		[Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public int LadderBodyWidth
        {
            get { return ladderBodyWidth; }
            set { ladderBodyWidth = Math.Min(100,Math.Max(0, value)); }
        }
		#region Properties - LAST TRADE HIGHLIGHT
		/// <summary>
		/// Plain flag with no side effects in the setter.
		/// </summary>
		[Gui.Design.DisplayName("Last Trade Highlight")]
		[Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        public bool LastTradeHighlight
        {
            get { return lastTradeHighlight; }
            set { lastTradeHighlight = value; }
        }
		
        /// <summary>
        /// String twin of LastTradeHighlightColor. The Color property below is XmlIgnore, so this
        /// string is what gets persisted.
        /// </summary>
        [Browsable(false)]
        public string LastTradeHighlightColorS
        {
			get { return Gui.Design.SerializableColor.ToString(lastTradeHighlightColor); }
            set { lastTradeHighlightColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("Last Trade Highlight Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
		public Color LastTradeHighlightColor { get { return lastTradeHighlightColor; } set { lastTradeHighlightColor = value; } }
		
		/// <summary>
		/// The lower bound is 1, not 0, so an entry of 0 is stored as 1 and the width never reaches
		/// zero.
		/// </summary>
		[Gui.Design.DisplayName("Last Trade Highlight Width")]
		[Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        public int LastTradeHighlightWidth
        {
            get { return lastTradeHighlightWidth; }
            set { lastTradeHighlightWidth = Math.Min(100,Math.Max(1, value)); }
        }
		#endregion
		/// <summary>
		/// Plain flag stored as given.
		/// </summary>
		[Gui.Design.DisplayName("Show Bar Toggles")]
        [Description("show the buttons above and below the bar to quickly hide or show print (P) and profile (V)")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public bool ShowBarToggles
        {
            get { return showBarToggles; }
            set { showBarToggles = value; }
        }
		#endregion
		#region Properties - BID/ASK IMBALANCES
		/// <summary>
		/// This double is clamped to 1..100000, so a fractional entry such as 0.5 is raised to 1.
		/// </summary>
		[Gui.Design.DisplayName("\r\r\r\r\rMultiplier (x)")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public double ImbalanceOffset
        {
            get { return imbalanceOffset; }
            set { imbalanceOffset = Math.Min(100000,Math.Max(1, value)); }
        }
		
		/// <summary>
		/// Although labelled as a percent, the clamp allows 0..100000, so 250 is stored unchanged.
		/// </summary>
		[Gui.Design.DisplayName("\r\r\r\r\rVolume Qualifier (%)")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public double VolumeQualifier
        {
            get { return volumeQualifier; }
            set { volumeQualifier = Math.Min(100000, Math.Max(0, value)); }
        }
		
		/// <summary>
		/// Dot size has a minimum of 1, so 0 or negative entries become 1.
		/// </summary>
		[Gui.Design.DisplayName("Dot Size")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public int RSSize
        {
            get { return rsSize; }
            set { rsSize = Math.Min(100000,Math.Max(1, value)); }
        }
		
		/// <summary>
		/// A double percent clamped to 0..100, so fractional values such as 37.5 survive.
		/// </summary>
		[Gui.Design.DisplayName("Dot Opacity (%)")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public double BlocksO
        {
            get { return blocksOpacity; }
            set { blocksOpacity =Math.Min(100,Math.Max(0, value)); }
        }

        /// <summary>
        /// String twin of BlocksColor, used for persistence instead of the XmlIgnore Color.
        /// </summary>
        [Browsable(false)]
        public string BlocksColorS
        {
            get { return Gui.Design.SerializableColor.ToString(blocksColor); }
            set { blocksColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("Dot Color Ask")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
		public Color BlocksColor { get { return blocksColor; } set { blocksColor = value; } }
		
        /// <summary>
        /// String twin of Blocks2Color, which follows the same pattern as the ask dot color.
        /// </summary>
        [Browsable(false)]
        public string Blocks2ColorS
        {
            get { return Gui.Design.SerializableColor.ToString(blocks2Color); }
            set { blocks2Color = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("Dot Color Bid")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
		public Color Blocks2Color { get { return blocks2Color; } set { blocks2Color = value; } }
		#endregion
		#region Properties - BLOCK TRADES
		/// <summary>
		/// Minimum size is clamped to 1..100000, so an entry of 0 becomes 1.
		/// </summary>
		[Gui.Design.DisplayName("\r\r\rMinimum Block Trade Size")]
        [Description("")]
        [GridCategory("\t\t\t\tBlock Trades")]
        public int BlockSize
        {
            get { return blockSize; }
            set { blockSize = Math.Min(100000,Math.Max(1, value)); }
        }

        /// <summary>
        /// String twin of IBAskColor3 for saving and loading.
        /// </summary>
        [Browsable(false)]
        public string IBAskColor3S
        {
			get { return Gui.Design.SerializableColor.ToString(ibAskColor3); }
            set { ibAskColor3 = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("Arrow Ask Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\tBlock Trades")]
		public Color IBAskColor3 { get { return ibAskColor3; } set { ibAskColor3 = value; } }
		
        /// <summary>
        /// String twin of IBBidColor3 for saving and loading.
        /// </summary>
        [Browsable(false)]
        public string IBBidColor3S
        {
			get { return Gui.Design.SerializableColor.ToString(ibBidColor3); }
            set { ibBidColor3 = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("Arrow Bid Color")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\tBlock Trades")]
		public Color IBBidColor3 { get { return ibBidColor3; } set { ibBidColor3 = value; } }
		
		/// <summary>
		/// Integer percent clamped to 0..100.
		/// </summary>
		[Gui.Design.DisplayName("Arrow Ask Opacity (%)")]
        [Description("")]
        [GridCategory("\t\t\t\tBlock Trades")]
        public int OpacityUp3
        {
            get { return opacityUp3; }
            set { opacityUp3 = Math.Min(100,Math.Max(0, value)); }
        }
		
		/// <summary>
		/// Same 0..100 clamp as the ask arrow opacity.
		/// </summary>
		[Gui.Design.DisplayName("Arrow Bid Opacity (%)")]
        [Description("")]
        [GridCategory("\t\t\t\tBlock Trades")]
        public int OpacityDn3
        {
            get { return opacityDn3; }
            set { opacityDn3 = Math.Min(100,Math.Max(0, value)); }
        }
		#endregion
		
		
		#region Properties - BAR SPACE AND MARGINS
		/// <summary>
		/// Clamped to 1..1000 pixels. The minimum and maximum bar space are each clamped on their
		/// own into the same range, so either setter accepts any value in 1..1000 regardless of the
		/// other.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\rBar Space Minimum (Pixels)")]
        public int MinBarSpacePixels
        {
            get { return minBarSpacePixels; }
            set { minBarSpacePixels = Math.Min(Math.Max(1, value), 1000); }
        }

		/// <summary>
		/// Same 1..1000 clamp as the minimum, so an entry of 5000 is stored as 1000.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\rBar Space Maximum (Pixels)")]
        public int MaxBarSpacePixels
        {
            get { return maxBarSpacePixels; }
            set { maxBarSpacePixels = Math.Min(1000,Math.Max(1, value)); }
        }

		/// <summary>
		/// Pixel margin clamped to 1..1000, so it is never below one pixel.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [Description("")]
		[Gui.Design.DisplayName("\r\r\rRight Side Margin Minimum (Pixels)")]
        public int RightSideMarginMin
        {
            get { return rightSideMarginMin; }
            set { rightSideMarginMin = Math.Min(1000, Math.Max(1, value)); }
        }
		
		/// <summary>
		/// Same 1..1000 clamp as the margin minimum.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\rRight Side Padding Minimum (Pixels)")]
        public int RightSidePaddingMin
        {
            get { return rightSidePaddingMin; }
            set { rightSidePaddingMin = Math.Min(1000, Math.Max(1, value)); }
        }
		#region Properties - PRINT SETTINGS
		/// <summary>
		/// Plain flag stored as given. The run of carriage returns sorts it ahead of the other
		/// Print Display entries.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rPrint Enabled")]
        public bool PrintEnabled
        {
            get { return printEnabled; }
            set { printEnabled = value; }
        }
		#region Properties - DELTA PERCENTAGE SETTINGS
		/// <summary>
		/// Grid editing goes through BarDeltaModeConverter, while the setter itself stores whatever
		/// string it receives.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\rNet Delta Mode")]
		[TypeConverter(typeof(BarDeltaModeConverter))]
        public string NetDMode
        {
            get { return netDMode; }
            set { netDMode = value; }
        }
		
		/// <summary>
		/// Percent threshold clamped to 0..1000, so 1500 is stored as 1000.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [Description("required % threshold to display the long or short colors.")]
        [Gui.Design.DisplayName("\r\r\r\rNet Delta Threshold %")]
        public int NDThreshold
        {
            get { return ndThreshold; }
            set { ndThreshold = Math.Min(1000, Math.Max(0, value)); }
        }
		/// <summary>
		/// Volume threshold with the same 0..1000 clamp as the percent threshold.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [Description("required volume threshold to display the long or short colors.")]
        [Gui.Design.DisplayName("\r\r\r\rNet Delta Threshold")]
        public int NDThreshold2
        {
            get { return ndThreshold2; }
            set { ndThreshold2 = Math.Min(1000, Math.Max(0, value)); }
        }
		
		/// <summary>
		/// Decimal count clamped to 0..1000, so a negative entry becomes 0.
		/// </summary>
		[GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\rNet Delta % Decimals")]
        public int RoundD
        {
            get { return roundD; }
            set { roundD = Math.Min(1000, Math.Max(0, value)); }
        }

        /// <summary>
        /// String twin of DNUColor, converted through SerializableColor on each access.
        /// </summary>
        [Browsable(false)]
        public string DNUColorS
        {
            get { return Gui.Design.SerializableColor.ToString(dnuColor); }
            set { dnuColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("\r\r\r\rNet Delta Color Neutral")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
		public Color DNUColor { get { return dnuColor; } set { dnuColor = value; } }
		
        /// <summary>
        /// String twin of DPColor, which is persisted in place of the XmlIgnore Color.
        /// </summary>
        [Browsable(false)]
        public string DPColorS
        {
            get { return Gui.Design.SerializableColor.ToString(dpColor); }
            set { dpColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("\r\r\r\rNet Delta Color Positive")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
		public Color DPColor { get { return dpColor; } set { dpColor = value; } }
		
        /// <summary>
        /// String twin of DNColor, using the same round trip as the neutral and positive colors.
        /// </summary>
        [Browsable(false)]
        public string DNColorS
        {
            get { return Gui.Design.SerializableColor.ToString(dnColor); }
            set { dnColor = Gui.Design.SerializableColor.FromString(value); }
        }
		[Gui.Design.DisplayName("\r\r\r\rNet Delta Color Negative")]
		[XmlIgnore]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
		public Color DNColor { get { return dnColor; } set { dnColor = value; } }
		#endregion
		#endregion
		#endregion
		#endregion
	}
}
