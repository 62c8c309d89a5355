/*
 * Exposes the indicator's display settings as properties grouped in the settings grid by
 * GridCategory: supply and demand zone outline colors and fill opacities, the tested marker,
 * bid/ask imbalance styling, print text, bar colors, scaling and chart button size. Each Color and
 * Font property visible in the grid has a hidden string companion that converts the value to and
 * from text. The XmlIgnore attributes keep the raw Color and Font values out of XML serialization.
 * Integer setters limit input before storing it in backing fields that the rest of the class
 * reads. Differing counts of leading tab characters in category names change how those names sort
 * against each other.
 */
namespace NinjaTrader.Indicator
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using NinjaTrader.Data;

    public partial class ZenmeNo : Indicator
    {
        #region Properties
        /// <summary>
        /// Hidden string form of demandBrokenFillColor. The getter formats with
        /// SerializableColor.ToString and the setter parses with ColorFromString, so the two must
        /// use the same text format for a saved color to come back unchanged.
        /// </summary>
        [Browsable(false)]
        public string DemandZColor3S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(demandBrokenFillColor); }
            set { demandBrokenFillColor = ColorFromString(value); }
        }

        /// <summary>
        /// Grid-facing color for fresh supply zone outlines. XmlIgnore keeps the Color itself out
        /// of XML, so the stored value goes through SupplyZZColor1S instead.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Outline Color (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZZColor1
        {
            get { return supplyFreshOutlineColor; }
            set { supplyFreshOutlineColor = value; }
        }

        /// <summary>
        /// Browsable(false) hides this from the grid. It exists only so supplyFreshOutlineColor can
        /// be saved and reloaded as text.
        /// </summary>
        [Browsable(false)]
        public string SupplyZZColor1S
        {
            get { return (string)ColorToString(supplyFreshOutlineColor); }
            set { supplyFreshOutlineColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Outline Color (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZZColor2
        {
            get { return supplyTestedOutlineColor; }
            set { supplyTestedOutlineColor = value; }
        }

        [Browsable(false)]
        public string SupplyZZColor2S
        {
            get { return (string)ColorToString(supplyTestedOutlineColor); }
            // This setter parses with SerializableColor.FromString directly, while the getter
            // formats through ColorToString.
            set { supplyTestedOutlineColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Outline Color (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color SupplyZZColor3
        {
            get { return supplyBrokenOutlineColor; }
            set { supplyBrokenOutlineColor = value; }
        }

        /// <summary>
        /// String companion of SupplyZZColor3. Both properties write the same backing field, so
        /// setting either one replaces the color the other reports.
        /// </summary>
        [Browsable(false)]
        public string SupplyZZColor3S
        {
            get { return (string)ColorToString(supplyBrokenOutlineColor); }
            set { supplyBrokenOutlineColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Outline Color (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color DemandZZColor1
        {
            get { return demandFreshOutlineColor; }
            set { demandFreshOutlineColor = value; }
        }

        [Browsable(false)]
        public string DemandZZColor1S
        {
            get { return (string)ColorToString(demandFreshOutlineColor); }
            set { demandFreshOutlineColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Outline Color (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        [XmlIgnore()]
        public Color DemandZZColor2
        {
            get { return demandTestedOutlineColor; }
            set { demandTestedOutlineColor = value; }
        }

        [Browsable(false)]
        public string DemandZZColor2S
        {
            get { return (string)ColorToString(demandTestedOutlineColor); }
            set { demandTestedOutlineColor = ColorFromString(value); }
        }

        /// <summary>
        /// The attribute order differs from the neighbouring properties but has no effect.
        /// XmlIgnore still keeps the Color out of XML, and DemandZZColor3S carries it instead.
        /// </summary>
        [XmlIgnore()]
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Outline Color (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public Color DemandZZColor3
        {
            get { return demandBrokenOutlineColor; }
            set { demandBrokenOutlineColor = value; }
        }

        [Browsable(false)]
        public string DemandZZColor3S
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(demandBrokenOutlineColor); }
            set { demandBrokenOutlineColor = ColorFromString(value); }
        }

        /// <summary>
        /// Opacity is held as a percentage, not an alpha byte.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Fill Opacity (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int SupplyZOpacity1
        {
            get { return supplyFreshFillOpacity; }
            // MaxInt is called with 0 and MinOfInts with 100 as the bounds for this percentage.
            set { supplyFreshFillOpacity = MinOfInts(100, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Fill Opacity (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int SupplyZOpacity2
        {
            get { return supplyTestedFillOpacity; }
            // Math.Min caps the stored value at 100, so entering 140 stores 100.
            set { supplyTestedFillOpacity = Math.Min(100, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Supply Fill Opacity (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int SupplyZOpacity3
        {
            get { return supplyBrokenFillOpacity; }
            // Math.Min(100, …) bounds the top, so 250 stores 100.
            set { supplyBrokenFillOpacity = Math.Min(100, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Fill Opacity (Fresh)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int DemandZOpacity1
        {
            get { return demandFreshFillOpacity; }
            set { demandFreshFillOpacity = MinOfInts(100, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Fill Opacity (Tested)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int DemandZOpacity2
        {
            get { return demandTestedFillOpacity; }
            set { demandTestedFillOpacity = MinOfInts(100, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Demand Fill Opacity (Broken)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int DemandZOpacity3
        {
            get { return demandBrokenFillOpacity; }
            // Uses only framework clamping. For example, -20 stores 0, 130 stores 100 and 45 is
            // kept as is.
            set { demandBrokenFillOpacity = Math.Min(100, Math.Max(0, value)); }
        }

        /// <summary>
        /// Drawn on zones that have been tested. TMColorSerialize is the text form of the same
        /// field.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Tested Marker Color")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public Color TMColor
        {
            get { return testedMarkerColor; }
            set { testedMarkerColor = value; }
        }

        [Browsable(false)]
        public string TMColorSerialize
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(testedMarkerColor); }
            set { testedMarkerColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Tested Marker Opacity (%)")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int TMOpacity
        {
            get { return testedMarkerOpacity; }
            // Math.Min caps the percentage at 100, so 120 stores 100.
            set { testedMarkerOpacity = Math.Min(100, MaxInt(0, value)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Tested Marker Width")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\tZones Display")]
        public int TMWidth
        {
            get { return testedMarkerWidth; }
            // Math.Max keeps the marker width at 1 or more, so 0 or a negative entry stores 1.
            set { testedMarkerWidth = Math.Max(1, value); }
        }

        /// <summary>
        /// Colors in the Bid/Ask Imbalances category are saved through their S-suffixed string
        /// companions, because these Color properties are XmlIgnore.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Ask Fill Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [XmlIgnore()]
        public Color IBAskColor
        {
            get { return askFillColor; }
            set { askFillColor = value; }
        }

        [Browsable(false)]
        public string IBAskColorS
        {
            get { return (string)ColorToString(askFillColor); }
            // Parses with SerializableColor.FromString, while IBAskColorS reads back through
            // ColorToString.
            set { askFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Bid Fill Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        [XmlIgnore()]
        public Color IBBidColor
        {
            get { return bidFillColor; }
            set { bidFillColor = value; }
        }

        [Browsable(false)]
        public string IBBidColorS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(bidFillColor); }
            set { bidFillColor = ColorFromString(value); }
        }

        /// <summary>
        /// FontStyle is an enum, and it has no string companion or XmlIgnore, unlike the Color
        /// properties.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Text Style")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public FontStyle IBFS
        {
            get { return textStyle; }
            set { textStyle = value; }
        }

        /// <summary>
        /// Drawn with TextFont for the printed values. TextColorS5 is the hidden text form saved in
        /// its place.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Text Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [XmlIgnore()]
        public Color TextColor5
        {
            get { return textColor; }
            set { textColor = value; }
        }

        [Browsable(false)]
        public string TextColorS5
        {
            get { return (string)ColorToString(textColor); }
            set { textColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Text Size Increase")]
        [Description("")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public int IpButtonSizeI
        {
            get { return textSizeIncrease; }
            // Math.Max(value, 0) keeps the value passed to MinOfInts non-negative, so a negative
            // increase stores 0.
            set { textSizeIncrease = MinOfInts(100, Math.Max(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Ask Fill Opacity (%)")]
        [Description("In percent, the opacity of the ask bars.")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public int OpacityUp2
        {
            get { return askFillOpacity; }
            // Both bounds use Math.Min/Math.Max. For example, -5 stores 0, 101 stores 100 and 60
            // stores 60.
            set { askFillOpacity = Math.Min(100, Math.Max(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Bid Fill Opacity (%)")]
        [Description("In percent, the opacity of the bid bars.")]
        [GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
        public int OpacityDn2
        {
            get { return bidFillOpacity; }
            // Bid opacity is stored under the same percentage bounds as ask opacity, but through
            // MinOfInts and MaxInt.
            set { bidFillOpacity = MinOfInts(100, MaxInt(value, 0)); }
        }

        /// <summary>
        /// Font is a reference type and is stored as given. Callers reading textFont get the same
        /// object the grid assigned.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Text Font")]
        [Description("Choose the font style for the volume numbers.")]
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
        [XmlIgnore()]
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }

        [Browsable(false)]
        public string FontSerialize
        {
            // SerializableFont is used in both directions, so the saved font text is produced and
            // parsed by the same helper.
            get { return NinjaTrader.Gui.Design.SerializableFont.ToString(textFont); }
            set { textFont = NinjaTrader.Gui.Design.SerializableFont.FromString(value); }
        }

        /// <summary>
        /// The leading carriage return is part of the display name string, and it changes how this
        /// name compares when names in the category are sorted.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("\rUp Bar Fill Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [XmlIgnore()]
        public Color ColorBarUp
        {
            get { return upBarFillColor; }
            set { upBarFillColor = value; }
        }

        [Browsable(false)]
        public string ColorBarUpS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(upBarFillColor); }
            set { upBarFillColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Down Bar Fill Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [XmlIgnore()]
        public Color ColorBarDn
        {
            get { return downBarFillColor; }
            set { downBarFillColor = value; }
        }

        /// <summary>
        /// Hidden text form of downBarFillColor. SerializableColor handles both writing and parsing
        /// here.
        /// </summary>
        [Browsable(false)]
        public string ColorBarDnS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(downBarFillColor); }
            set { downBarFillColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Separate from ColorBarUp. This field sets the outline color of up bars, while ColorBarUp
        /// sets their fill.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("\rUp Bar Outline Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [XmlIgnore()]
        public Color ColorBar2Up
        {
            get { return upBarOutlineColor; }
            set { upBarOutlineColor = value; }
        }

        [Browsable(false)]
        public string ColorBar2UpS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(upBarOutlineColor); }
            set { upBarOutlineColor = ColorFromString(value); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Down Bar Outline Color")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        [XmlIgnore()]
        public Color ColorBar2Dn
        {
            get { return downBarOutlineColor; }
            set { downBarOutlineColor = value; }
        }

        [Browsable(false)]
        public string ColorBar2DnS
        {
            get { return NinjaTrader.Gui.Design.SerializableColor.ToString(downBarOutlineColor); }
            set { downBarOutlineColor = NinjaTrader.Gui.Design.SerializableColor.FromString(value); }
        }

        /// <summary>
        /// Toggles the scaling behaviour tuned by ScaleMarginTicks and ScaleTicks below.
        /// </summary>
        [NinjaTrader.Gui.Design.DisplayNameAttribute("Scaling Enabled")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public bool UseNewScaling
        {
            get { return useNewScaling; }
            set { useNewScaling = value; }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Scaling Top / Bottom Margin (Ticks)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public int ScaleMarginTicks
        {
            get { return offsetTicks; }
            // The margin is bounded by MaxInt with 0 and MinOfInts with 1000, measured in ticks.
            set { offsetTicks = MinOfInts(1000, MaxInt(value, 0)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("Scaling Height (Ticks)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
        public int ScaleTicks
        {
            get { return bandWidthTicks; }
            // Unlike the margin, the lower bound passed here is 1, not 0, while the upper bound
            // stays 1000 ticks.
            set { bandWidthTicks = MinOfInts(1000, MaxInt(value, 1)); }
        }

        [NinjaTrader.Gui.Design.DisplayNameAttribute("\rChart Button Size (Pixels)")]
        [Description("")]
        [GridCategory("\t\t\t\t\t\t\t\t\t\tChart Display")]
        public int ButtonSize
        {
            get { return chartButtonSize; }
            // Math.Min caps the button at 100 pixels. The lower bound passed to MaxInt is 0.
            set { chartButtonSize = Math.Min(100, MaxInt(value, 0)); }
        }

        #endregion
    }
}
