/*
 * Exposes the indicator's user settings to the NinjaTrader property grid and to XML persistence.
 * Each public property reads and writes a private field of the partial class, so drawing and
 * signal code reads the fields, not these properties. Numeric setters clamp input into fixed
 * ranges. Color and Font values get hidden string twins that convert through the SerializableColor
 * and font helpers. GridCategory strings group properties by their exact text, including leading
 * tabs, so a property joins a group only when its category string matches character for character.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Design;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        #region Properties

        /// <summary>
        /// ShowImbalanceB turns on the imbalance fill (showImbalanceFill), despite the letter in
        /// its name; ShowImbalanceA below controls the dots.
        /// </summary>
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rBid/Ask Imbalances \r\r\rFill Enabled")]
        public bool ShowImbalanceB
        {
            get { return showImbalanceFill; }
            set { showImbalanceFill = value; }
        }

        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rBid/Ask Imbalances Text Enabled")]
        public bool ShowImbalanceText
        {
            get { return showImbalanceTextEnabled; }
            set { showImbalanceTextEnabled = value; }
        }

        /// <summary>
        /// Sets showImbalanceDots. Its display name differs from the fill toggle only in its
        /// carriage-return padding and wording, so keep both names distinct when editing.
        /// </summary>
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rBid/Ask Imbalances \r\rDots Enabled")]
        public bool ShowImbalanceA
        {
            get { return showImbalanceDots; }
            set { showImbalanceDots = value; }
        }

        /// <summary>
        /// Sets showImbalance; the category text matches the three imbalance toggles above, which
        /// keeps all four in one grid group.
        /// </summary>
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [Description("")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rBid/Ask Imbalances \r\r\r\rEnabled")]
        public bool ShowImbalance
        {
            get { return showImbalance; }
            set { showImbalance = value; }
        }

        /// <summary>
        /// TTEnabled maps to washoutSignalsEnabled. XmlSerializer stores public properties under
        /// their property names, so renaming this or any other persisted property stops saved
        /// values from loading into it.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\rWashout Signals Enabled")]
        [Description("")]
        public bool TTEnabled
        {
            get { return washoutSignalsEnabled; }
            set { washoutSignalsEnabled = value; }
        }

        /// <summary>
        /// Sets highLowRangeFilter; per its description, a short needs a higher high and a long a
        /// lower low.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rHigh Low Range Filter")]
        [Description("require a higher high for a short and lower low for a long")]
        public bool HighLowRangeFilter
        {
            get { return highLowRangeFilter; }
            set { highLowRangeFilter = value; }
        }

        /// <summary>
        /// HighLowRangeFilter2 holds barDirectionFilter, the up-bar or down-bar requirement, not a
        /// second range filter.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rBar Direction Filter")]
        [Description("require an up bar for long and down bar for short")]
        public bool HighLowRangeFilter2
        {
            get { return barDirectionFilter; }
            set { barDirectionFilter = value; }
        }

        /// <summary>
        /// DotModeConverter supplies the choices the grid offers. The setter stores any string
        /// unchecked, including one read from a saved file.
        /// </summary>
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [TypeConverter(typeof(DotModeConverter))]
        [Gui.Design.DisplayName("Marker Display Mode")]
        [Description("")]
        public string DotMode
        {
            get { return dotMode; }
            set { dotMode = value; }
        }

        [GridCategory("\t\t\t\tBlock Trades")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rBlock Trades Enabled")]
        [Description("")]
        public bool ShowBlocks
        {
            get { return showBlocks; }
            set { showBlocks = value; }
        }

        [GridCategory("\t\t\t\tBlock Trades")]
        [Gui.Design.DisplayName("Arrow Size")]
        [Description("")]
        public int TriSize
        {
            get { return arrowSize; }
            // Clamps to 1..1000, so 0 becomes 1 and 5000 becomes 1000; the arrow size can never
            // reach zero.
            set { arrowSize = Math.Min(1000, Math.Max(1, value)); }
        }

        /// <summary>
        /// TriMode uses the same DotModeConverter as DotMode, so block-trade arrows and imbalance
        /// markers offer the same list of modes.
        /// </summary>
        [GridCategory("\t\t\t\tBlock Trades")]
        [TypeConverter(typeof(DotModeConverter))]
        [Gui.Design.DisplayName("Arrow Display Mode")]
        [Description("")]
        public string TriMode
        {
            get { return arrowDisplayMode; }
            set { arrowDisplayMode = value; }
        }

        /// <summary>
        /// The fill color for long washout arrows; upSerialize below is its string form for saving
        /// and loading.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\rArrows - Long (Fill)")]
        [Description("")]
        public Color ColorArrowBuy
        {
            get { return colorArrowBuy; }
            set { colorArrowBuy = value; }
        }

        /// <summary>
        /// Hidden from the grid. It writes the color through SerializableColor.ToString and reads
        /// it back through ColorFromString, so both sides must agree on one text format.
        /// </summary>
        [Browsable(false)]
        public string upSerialize
        {
            get { return Gui.Design.SerializableColor.ToString(colorArrowBuy); }
            set { colorArrowBuy = ColorFromString(value); }
        }


        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\rArrows - Short (Fill)")]
        [Description("")]
        public Color ColorArrowSell
        {
            get { return colorArrowSell; }
            set { colorArrowSell = value; }
        }


        /// <summary>
        /// String twin of colorArrowSell, with the same conversion pair as upSerialize.
        /// </summary>
        [Browsable(false)]
        public string dnSerialize
        {
            get { return Gui.Design.SerializableColor.ToString(colorArrowSell); }
            set { colorArrowSell = ColorFromString(value); }
        }


        /// <summary>
        /// The outline color for long arrows, stored in outlineArrowBuy separately from the fill
        /// color.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\rArrows - Long (Outline)")]
        [Description("")]
        public Color oColorArrowBuy
        {
            get { return outlineArrowBuy; }
            set { outlineArrowBuy = value; }
        }

        /// <summary>
        /// Converts outlineArrowBuy to and from text, like the fill twins.
        /// </summary>
        [Browsable(false)]
        public string upoSerialize
        {
            get { return Gui.Design.SerializableColor.ToString(outlineArrowBuy); }
            set { outlineArrowBuy = ColorFromString(value); }
        }


        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\rArrows - Short (Outline)")]
        [Description("")]
        public Color oColorArrowSell
        {
            get { return outlineArrowSell; }
            set { outlineArrowSell = value; }
        }

        /// <summary>
        /// String twin of outlineArrowSell.
        /// </summary>
        [Browsable(false)]
        public string odnSerialize
        {
            get { return Gui.Design.SerializableColor.ToString(outlineArrowSell); }
            set { outlineArrowSell = ColorFromString(value); }
        }


        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\rArrows - Opacity (%)")]
        [Description("In percent, the opacity of the arrow fill.")]
        public int ArrowShade
        {
            get { return arrowShade; }
            // Clamps the fill opacity to 0..100 percent: -5 stores 0 and 150 stores 100.
            set { arrowShade = Math.Min(100, Math.Max(value, 0)); }
        }

        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\rArrows - Offset (Pixels)")]
        [Description("Number of pixels distance arrows and signal level.")]
        public int Separation
        {
            get { return separation; }
            // Range 0..1000; unlike the arrow size, zero is allowed, which puts the arrow right at
            // the signal level.
            set { separation = Math.Min(1000, Math.Max(0, value)); }
        }

        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\r\rArrows - Size")]
        [Description("Arrow size, in pixels")]
        public int ArrowWidth
        {
            get { return arrowWidth; }
            // Range 1..1000, so the arrow always keeps at least one pixel of size.
            set { arrowWidth = Math.Min(1000, Math.Max(1, value)); }
        }

        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\rDeclining Levels (Min)")]
        [Description("the minimum number of declining levels on the price scale to qualify a signal.")]
        public int MinimumDecliningLevels
        {
            get { return minimumDecliningLevels; }
            // Range 0..1000; with 0, the declining-level count sets no minimum on a signal.
            set { minimumDecliningLevels = Math.Min(1000, Math.Max(0, value)); }
        }

        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("Labels Enabled")]
        [Description("")]
        public bool LabelsEnabled
        {
            get { return labelsEnabled; }
            set { labelsEnabled = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the Font object out of the saved XML; FontText2S carries it instead.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("Labels Font")]
        [Description("Choose the font style for the numbers displayed.")]
        [XmlIgnore()]
        public Font FontText2
        {
            get { return labelsFont; }
            set { labelsFont = value; }
        }
		
        [Browsable(false)]
        public string FontText2S
        {
            // FontToString's result is cast to string before it is returned. Loading goes through
            // SerializableFont.FromString and replaces labelsFont with the parsed font.
            get { return (string)FontToString(labelsFont); }
            set { labelsFont = SerializableFont.FromString(value); }
        }

        /// <summary>
        /// The label text for long signals, stored as given with no check for empty or null.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("Labels Long")]
        [Description("")]
        public string SignalNameP1
        {
            get { return longLabel; }
            set { longLabel = value; }
        }

        /// <summary>
        /// The short-signal counterpart of SignalNameP1, also stored unchecked.
        /// </summary>
        [GridCategory("\t\t\tWashout Signals")]
        [Gui.Design.DisplayName("Labels Short")]
        [Description("")]
        public string SignalNameN1
        {
            get { return shortLabel; }
            set { shortLabel = value; }
        }

        /// <summary>
        /// Sets compositeAdjustMargin for the composite profile.
        /// </summary>
        [GridCategory("\tProfile (Composite)")]
        [Gui.Design.DisplayName("Adjust Margin")]
        [Description("")]
        public bool CompositeARM
        {
            get { return compositeAdjustMargin; }
            set { compositeAdjustMargin = value; }
        }

        [GridCategory("\tProfile (Composite)")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rProfile (Composite) Enabled")]
        [Description("")]
        public bool CompositeEnabled
        {
            get { return compositeEnabled; }
            set { compositeEnabled = value; }
        }

        /// <summary>
        /// MPDisplay and CPDisplay share ProfileDisplayModeConverter and the display name Display
        /// Mode; only their categories, manual and composite, tell them apart in the grid.
        /// </summary>
        [GridCategory("\tProfile (Manual)")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rDisplay Mode")]
        [Description("")]
        [TypeConverter(typeof(ProfileDisplayModeConverter))]
        public string MPDisplay
        {
            get { return manualProfileDisplayMode; }
            set { manualProfileDisplayMode = value; }
        }

        /// <summary>
        /// Writes compositeProfileDisplayMode, separate from the manual profile's mode field.
        /// </summary>
        [GridCategory("\tProfile (Composite)")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\rDisplay Mode")]
        [Description("")]
        [TypeConverter(typeof(ProfileDisplayModeConverter))]
        public string CPDisplay
        {
            get { return compositeProfileDisplayMode; }
            set { compositeProfileDisplayMode = value;}
        }

        /// <summary>
        /// Sets barCompositeEnabled in its own Profile (Bar) group.
        /// </summary>
        [GridCategory("\tProfile (Bar)")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\rProfile (Bar) Enabled")]
        [Description("")]
        public bool BarCompositeEnabled
        {
            get { return barCompositeEnabled; }
            set { barCompositeEnabled = value; }
        }

        /// <summary>
        /// Sets depthEnabled; the color properties after it share this group's category string.
        /// </summary>
        [GridCategory("\t\tMarket Depth Display")]
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\r\r\r\r\rDepth Enabled")]
        [Description("")]
        public bool DepthEnabled
        {
            get { return depthEnabled; }
            set { depthEnabled = value; }
        }

        /// <summary>
        /// XmlIgnore drops the Color itself from saved XML; pTextColorMDS holds the value as text.
        /// </summary>
        [GridCategory("\t\tMarket Depth Display")]
        [Gui.Design.DisplayName("Text Color")]
        [Description("")]
        [XmlIgnore()]
        public Color TextColorMD
        {
            get { return depthTextColor; }
            set { depthTextColor = value; }
        }
		
		[Browsable(false)]
		public string pTextColorMDS
		{
			// Both directions use SerializableColor, ToString when saving and FromString when
			// loading.
			get { return SerializableColor.ToString(depthTextColor); }
			set { depthTextColor = SerializableColor.FromString(value); }
		}

		/// <summary>
		/// The fill color for ordinary ask depth levels, kept apart from the largest-level color
		/// below.
		/// </summary>
		[Gui.Design.DisplayName("Ask Normal Fill Color")]
        [GridCategory("\t\tMarket Depth Display")]
        [Description("")]
        [XmlIgnore()]
        public Color AskHistColor1
        {
            get { return askNormalFillColor; }
            set { askNormalFillColor = value; }
        }
		
		[Browsable(false)]
		public string AskHistColor1S
		{
			// Writes through ColorToString, cast to string, and reads through
			// SerializableColor.FromString. The two helpers must produce and parse the same
			// format, or the color changes after a save and reload.
			get { return (string)ColorToString(askNormalFillColor); }
			set { askNormalFillColor = SerializableColor.FromString(value); }
		}

		[Gui.Design.DisplayName("Ask Largest Fill Color")]
        [GridCategory("\t\tMarket Depth Display")]
        [Description("")]
        [XmlIgnore()]
        public Color AskHistColor2
        {
            // The fill for the largest ask level, stored in askLargestFillColor.
            get { return askLargestFillColor; }
            set { askLargestFillColor = value; }
        }
		
		[Browsable(false)]
        public string AskHistColor2S
        {
            // The opposite helper pairing to AskHistColor1S: SerializableColor.ToString writes and
            // ColorFromString reads.
            get { return SerializableColor.ToString(askLargestFillColor); }
            set { askLargestFillColor = ColorFromString(value); }
        }

		[Gui.Design.DisplayName("Bid Normal Fill Color")]
        [GridCategory("\t\tMarket Depth Display")]
        [Description("")]
        [XmlIgnore()]
        public Color BidHistColor1
        {
            // The fill color for ordinary bid depth levels.
            get { return bidNormalFillColor; }
            set { bidNormalFillColor = value; }
        }
		
		[Browsable(false)]
		public string BidHistColor1S
		{
			// Round-trips bidNormalFillColor through SerializableColor in both directions.
			get { return SerializableColor.ToString(bidNormalFillColor); }
			set { bidNormalFillColor = SerializableColor.FromString(value); }
		}

        [XmlIgnore()]
        [GridCategory("\t\tMarket Depth Display")]
		[Gui.Design.DisplayName("Bid Largest Fill Color")]
        [Description("")]
        public Color BidHistColor2
        {
            // The bid counterpart of AskHistColor2, kept in bidLargestFillColor.
            get { return bidLargestFillColor; }
            set { bidLargestFillColor = value; }
        }
		
		[Browsable(false)]
		public string BidHistColor2S
		{
			// Uses ColorToString to write and ColorFromString to read, one more pairing of the
			// color helpers.
			get { return (string)ColorToString(bidLargestFillColor); }
			set { bidLargestFillColor = ColorFromString(value); }
		}

		[Description("")]
        [GridCategory("\t\tMarket Depth Display")]
		[Gui.Design.DisplayName("Ask Outline Color")]
        [XmlIgnore()]
        public Color AskOutColor1
        {
            // The outline drawn around ask depth fills, separate from the fill colors.
            get { return askOutlineColor; }
            set { askOutlineColor = value; }
        }

        [Browsable(false)]
        public string AskOutColor1S
        {
            // Saves askOutlineColor as text through ColorToString and restores it through
            // SerializableColor.FromString.
            get { return (string)ColorToString(askOutlineColor); }
            set { askOutlineColor = SerializableColor.FromString(value); }
        }

        [Gui.Design.DisplayName("Bid Outline Color")]
        [GridCategory("\t\tMarket Depth Display")]
        [Description("")]
        [XmlIgnore()]
        public Color BidOutColor1
        {
            // Holds the bid outline color in bidOutColor and carries XmlIgnore like the other
            // depth colors.
            get { return bidOutColor; }
            set { bidOutColor = value; }
        }
        #endregion
    }
}
