/*
 * Exposes the indicator's user settings to the NinjaTrader property grid, with each property
 * reading and writing a private backing field. Numeric setters clamp input into fixed ranges, so
 * out-of-range values typed into the grid or loaded from saved settings are pulled to the nearest
 * bound rather than rejected. Each visible Color property is marked XmlIgnore and paired with a
 * hidden string property that converts through SerializableColor, so colors are saved and restored
 * as text. The leading tab and carriage-return characters in categories and display names are not
 * visible text; they change where entries fall in the grid's alphabetical ordering.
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
    using DisplayNameAttribute = NinjaTrader.Gui.Design.DisplayNameAttribute;

    public partial class ZenmeNo : Indicator
    {
        #region Properties
            /// <summary>
            /// Clamped to 1..100 in the setter, so a value of 0 is stored as 1 and 250 is stored as
            /// 100; the getter returns the clamped value.
            /// </summary>
            [Description("Max Levels to Display")]
            [GridCategory("\t\tMarket Depth Display")]
            [DisplayName("\r\r\rMax Levels")]
            public int MaxLevels
            {
                get { return maxDepthLevels; }
                set { maxDepthLevels = Math.Max(1,Math.Min(100, value)); }
            }

            /// <summary>
            /// Hidden from the grid and used only to save bidOutColor as text; the setter parses
            /// that text back into the color through SerializableColor.FromString.
            /// </summary>
            [Browsable(false)]
            public string BidOutColor1S { get { return Gui.Design.SerializableColor.ToString(bidOutColor); } set { bidOutColor = Gui.Design.SerializableColor.FromString(value); } }

            [Description("")]
            [DisplayName("\r\r\r\r\rTotal Display")]
            [GridCategory("\t\tMarket Depth Display")]
            public bool DisplayTotal
            {
                get { return displayTotal; }
                set { displayTotal = value; }
            }

            /// <summary>
            /// The mode is kept as a plain string, and TriModeConverter supplies the choices shown
            /// in the grid. The setter does no checking, so any string read back from saved
            /// settings is stored unchanged.
            /// </summary>
            [Description("")]
            [DisplayName("\r\r\r\r\rTotal Mode")]
            [GridCategory("\t\tMarket Depth Display")]
            [TypeConverter(typeof(TriModeConverter))]
            public string TriMode2
            {
                get { return depthTotalMode; }
                set { depthTotalMode = value; }
            }

            /// <summary>
            /// Despite its name, this property holds the bid-side fill opacity. The setter clamps
            /// it to 0..100, so -5 becomes 0 and 140 becomes 100.
            /// </summary>
            [Description("The opacity in percent.")]
            [DisplayName("Bid Fill Opacity (%)")]
            [GridCategory("\t\tMarket Depth Display")]
            public int SwingOpacity2
            {
                get { return depthBidFillOpacity; }
                set { depthBidFillOpacity = Math.Min(100, Math.Max(0, value)); }
            }

            /// <summary>
            /// Holds the ask-side fill opacity, clamped to 0..100 in the same way as the bid-side
            /// value.
            /// </summary>
            [Description("The opacity in percent.")]
            [DisplayName("Ask Fill Opacity (%)")]
            [GridCategory("\t\tMarket Depth Display")]
            public int SwingOpacity
            {
                get { return depthAskFillOpacity; }
                set { depthAskFillOpacity = Math.Min(100, Math.Max(0, value)); }
            }

            /// <summary>
            /// Pixel length of the market depth histogram, clamped to 0..10000. Zero is accepted.
            /// </summary>
            [Description("the maximum length of the histogram display, in pixels.")]
            [DisplayName("\r\rHistogram Length (Pixels)")]
            [GridCategory("\t\tMarket Depth Display")]
            public int InvLength
            {
                get { return invLength; }
                set { invLength = Math.Min(10000, Math.Max(0, value)); }
            }

            /// <summary>
            /// Uses the same display name as InvLength, but the two sit in different grid
            /// categories and are backed by separate fields. It is clamped to 0..10000 pixels in
            /// the same way.
            /// </summary>
            [Description("the maximum length of the histogram display, in pixels.")]
            [DisplayName("\r\rHistogram Length (Pixels)")]
            [GridCategory("\tProfile (Composite)")]
            public int CompLength
            {
                get { return compLength; }
                set { compLength = Math.Min(10000, Math.Max(0, value)); }
            }

            /// <summary>
            /// Excluded from XML because Color is saved through MarkerColorS.
            /// </summary>
            [Description("")]
            [DisplayName("Marker Color")]
            [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
            [XmlIgnore()]
            public Color MarkerColor
            {
                get { return markerColor; }
                set { markerColor = value; }
            }
            /// <summary>
            /// String form of markerColor used for saving and loading. It is hidden from the grid
            /// so only the Color editor above is shown.
            /// </summary>
            [Browsable(false)]
            public string MarkerColorS { get { return Gui.Design.SerializableColor.ToString(markerColor); } set { markerColor = Gui.Design.SerializableColor.FromString(value); } }

            /// <summary>
            /// Clamped to 0..100 on its own. Nothing ties it to OpacityHigh, so the low value may
            /// end up above the high value.
            /// </summary>
            [Description("The opacity in percent.")]
            [DisplayName("Ladder Opacity Low (%)")]
            [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
            public int OpacityLow
            {
                get { return opacityLow; }
                set { opacityLow = Math.Min(100, Math.Max(0, value)); }
            }

            /// <summary>
            /// Clamped to 0..100 separately from OpacityLow.
            /// </summary>
            [Description("The opacity in percent.")]
            [DisplayName("Ladder Opacity High (%)")]
            [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
            public int OpacityHigh
            {
                get { return opacityHigh; }
                set { opacityHigh = Math.Min(100, Math.Max(0, value)); }
            }

            /// <summary>
            /// Shown in the grid as "Ladder Mode Enabled" and stored in useVolumeColor.
            /// </summary>
            [Description("")]
            [DisplayName("Ladder Mode Enabled")]
            [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
            public bool UseVolumeColor
            {
                get { return useVolumeColor; }
                set { useVolumeColor = value; }
            }

            /// <summary>
            /// Turns unfinished-auction marking on or off. It is stored separately from the extend
            /// flag below, and neither setter changes the other flag.
            /// </summary>
            [Description("")]
            [DisplayName("Unfinished Auctions \r\r\rEnabled")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public bool UFAEnabled
            {
                get {return unfinishedAuctionsEnabled;}
                set {unfinishedAuctionsEnabled = value;}
            }
            
            /// <summary>
            /// Backs unfinishedAuctionsExtend, shown as the "Extend" option for unfinished
            /// auctions.
            /// </summary>
            [Description("")]
            [DisplayName("Unfinished Auctions \r\rExtend")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public bool UFAEnabled2
            {
                get {return unfinishedAuctionsExtend;}
                set {unfinishedAuctionsExtend = value;}
            }
            
            /// <summary>
            /// Turns magnets on or off, independently of the magnets extend flag below.
            /// </summary>
            [Description("")]
            [DisplayName("Magnets \r\r\rEnabled")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public bool MAGEnabled
            {
                get {return magnetsEnabled;}
                set {magnetsEnabled = value;}
            }

            /// <summary>
            /// Backs magnetsExtend, shown as the "Extend" option for magnets.
            /// </summary>
            [Description("")]
            [DisplayName("Magnets \r\r\rExtend")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public bool MAGEnabled2
            {
                get {return magnetsExtend;}
                set {magnetsExtend = value;}
            }

            /// <summary>
            /// Clamped to 0..100, so a stored spread of 0 stays at 0 and 250 becomes 100.
            /// </summary>
            [Description("the maximum difference between the bid and ask volume to qualify a magnet.")]
            [DisplayName("Magnets \rMax Spread Volume")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public int MAGSpreadMax
            {
                get { return magSpreadMax;}
                set {magSpreadMax = Math.Min(100, Math.Max(0, value));}
            }

            /// <summary>
            /// Clamped to 0..100 like the spread limit, so an entry of 500 is stored as 100.
            /// </summary>
            [Description("the minimum size of bid and ask volume to qualify a magnet.")]
            [DisplayName("Magnets \r\rMin Volume")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public int MAGSizeMin
            {
                get { return magSizeMin;}
                set {magSizeMin = Math.Min(100, Math.Max(0, value));}
            }

            /// <summary>
            /// Excluded from XML because the color is saved through CandleBackFillS.
            /// </summary>
            [Description("")]
            [DisplayName("Ladder Body BackColor")]
            [GridCategory("\t\t\t\t\t\t\t\t\tBar Display")]
            [XmlIgnore()]
            public Color CandleBackFill
            {
                get { return candleBackFill; }
                set { candleBackFill = value; }
            }
            /// <summary>
            /// Text form of candleBackFill, converted both ways with SerializableColor.
            /// </summary>
            [Browsable(false)]
            public string CandleBackFillS { get { return Gui.Design.SerializableColor.ToString(candleBackFill); } set { candleBackFill = Gui.Design.SerializableColor.FromString(value); } }

            /// <summary>
            /// Excluded from XML because the color is saved through SignalsUFAColorS.
            /// </summary>
            [Description("")]
            [DisplayName("Unfinished Auctions Color")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            [XmlIgnore()]
            public Color SignalsUFAColor
            {
                get { return signalsUfaColor; }
                set { signalsUfaColor = value; }
            }
            [Browsable(false)]
            public string SignalsUFAColorS { get { return Gui.Design.SerializableColor.ToString(signalsUfaColor); } set { signalsUfaColor = Gui.Design.SerializableColor.FromString(value); } }

            /// <summary>
            /// Backs the unfinished-auction fill opacity. Math.Max takes its arguments in the
            /// reverse order from the other opacity setters, which gives the same 0..100 clamp.
            /// </summary>
            [Description("In percent, the opacity of the signals fill color.")]
            [DisplayName("Unfinished Auctions Opacity (%)")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public int SignalsOpacity2
            {
                get { return signalsUfaOpacity; }
                set { signalsUfaOpacity = Math.Min(100, Math.Max(value, 0)); }
            }

            /// <summary>
            /// Excluded from XML because the color is saved through SignalsMAGColorS.
            /// </summary>
            [Description("")]
            [DisplayName("Magnets Color")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            [XmlIgnore()]
            public Color SignalsMAGColor
            {
                get { return signalsMagColor; }
                set { signalsMagColor = value; }
            }
            [Browsable(false)]
            public string SignalsMAGColorS { get { return Gui.Design.SerializableColor.ToString(signalsMagColor); } set { signalsMagColor = Gui.Design.SerializableColor.FromString(value); } }

            /// <summary>
            /// Backs the magnet fill opacity, clamped to 0..100.
            /// </summary>
            [Description("In percent, the opacity of the signals fill color.")]
            [DisplayName("Magnets Opacity (%)")]
            [GridCategory("\t\t\t\t\t\t\t\tPrint Display")]
            public int SignalsOpacity
            {
                get { return signalsMagOpacity; }
                set { signalsMagOpacity = Math.Min(100, Math.Max(value, 0)); }
            }

            /// <summary>
            /// Only the lower bound is enforced: values below 1, including 0 and negatives, become
            /// 1, and larger values are stored as given.
            /// </summary>
            [Description("")]
            [DisplayName("\r\r\rMinimum Move (Ticks)")]
            [GridCategory("Levels (Pivots)")]
            public int TicksMove
            {
                get { return ticksMove; }
                set { ticksMove = Math.Max(1, value); }
            }

            /// <summary>
            /// Width has a floor of 1 and no ceiling, so 0 is stored as 1.
            /// </summary>
            [Description("")]
            [DisplayName("Width")]
            [GridCategory("Levels (Pivots)")]
            public int LineWidth
            {
                get { return lineWidth; }
                set { lineWidth = Math.Max(1, value); }
            }

            /// <summary>
            /// Uses the GDI+ DashStyle enum directly. The setter does no range check, so the stored
            /// value is whatever is assigned.
            /// </summary>
            [Description("DashStyle of line.")]
            [DisplayName("DashStyle")]
            [GridCategory("Levels (Pivots)")]
            public System.Drawing.Drawing2D.DashStyle LineDashStyle
            {
                get { return lineDashStyle; }
                set { lineDashStyle = value; }
            }

            /// <summary>
            /// Pivot line opacity, clamped to 0..100.
            /// </summary>
            [Description("The opacity in percent.")]
            [DisplayName("Opacity (%)")]
            [GridCategory("Levels (Pivots)")]
            public int PivotsOpacity
            {
                get { return pivotsOpacity; }
                set { pivotsOpacity = Math.Min(100, Math.Max(0, value)); }
            }

            /// <summary>
            /// Support color, saved through ColorPivotSS because this property is excluded from
            /// XML.
            /// </summary>
            [Description("")]
            [DisplayName("Color Support")]
            [GridCategory("Levels (Pivots)")]
            [XmlIgnore()]
            public Color ColorPivotS
            {
                get { return colorPivotSupport; }
                set { colorPivotSupport = value; }
            }
            /// <summary>
            /// Hidden string twin of colorPivotSupport used for saving.
            /// </summary>
            [Browsable(false)]
            public string ColorPivotSS { get { return Gui.Design.SerializableColor.ToString(colorPivotSupport); } set { colorPivotSupport = Gui.Design.SerializableColor.FromString(value); } }

            /// <summary>
            /// Resistance color, saved through ColorPivotRS because this property is excluded from
            /// XML.
            /// </summary>
            [Description("")]
            [DisplayName("Color Resistance")]
            [GridCategory("Levels (Pivots)")]
            [XmlIgnore()]
            public Color ColorPivotR
            {
                get { return colorPivotResistance; }
                set { colorPivotResistance = value; }
            }
            /// <summary>
            /// Hidden string twin of colorPivotResistance used for saving.
            /// </summary>
            [Browsable(false)]
            public string ColorPivotRS { get { return Gui.Design.SerializableColor.ToString(colorPivotResistance); } set { colorPivotResistance = Gui.Design.SerializableColor.FromString(value); } }

            [Description("")]
            [DisplayName("\r\r\r\r\rEnabled")]
            [GridCategory("Levels (Pivots)")]
            public bool PivotLinesEnabled
            {
                get { return pivotLinesEnabled; }
                set { pivotLinesEnabled = value; }
            }

            /// <summary>
            /// Backs historicalLevelsEnabled, shown in the grid as "Closed Levels Enabled".
            /// </summary>
            [Description("")]
            [DisplayName("\r\rClosed Levels Enabled")]
            [GridCategory("Levels (Pivots)")]
            public bool HistoricalLevelsEnabled
            {
                get { return historicalLevelsEnabled; }
                set { historicalLevelsEnabled = value; }
            }

            /// <summary>
            /// Backs levelsEnabled, shown in the grid as "Open Levels Enabled".
            /// </summary>
            [Description("")]
            [DisplayName("\r\rOpen Levels Enabled")]
            [GridCategory("Levels (Pivots)")]
            public bool LevelsEnabled
            {
                get { return levelsEnabled; }
                set { levelsEnabled = value; }
            }

            [Description("")]
            [DisplayName("POC Enabled")]
            [GridCategory("Levels (Value Area)")]
            public bool CompAllLevelsEnabled
            {
                get { return compAllLevelsEnabled; }
                set { compAllLevelsEnabled = value; }
            }

            /// <summary>
            /// Backs compPocEnabled.
            /// </summary>
            [Description("")]
            [DisplayName("POC Enabled")]
            [GridCategory("Levels (Value Area)")]
            public bool CompPOCEnabled
            {
                get { return compPocEnabled; }
                set { compPocEnabled = value; }
            }

            /// <summary>
            /// Backs compVwapEnabled.
            /// </summary>
            [Description("")]
            [DisplayName("VWAP Enabled")]
            [GridCategory("Levels (Value Area)")]
            public bool CompVWAPEnabled
            {
                get { return compVwapEnabled; }
                set { compVwapEnabled = value; }
            }

            /// <summary>
            /// Backs compVa1Enabled.
            /// </summary>
            [Description("")]
            [DisplayName("VA1 Enabled")]
            [GridCategory("Levels (Value Area)")]
            public bool CompVA1Enabled
            {
                get { return compVa1Enabled; }
                set { compVa1Enabled = value; }
            }

            /// <summary>
            /// Backs compVa2Enabled.
            /// </summary>
            [Description("")]
            [DisplayName("VA1 Enabled")]
            [GridCategory("Levels (Value Area)")]
            public bool CompVA2Enabled
            {
                get { return compVa2Enabled; }
                set { compVa2Enabled = value; }
            }

            /// <summary>
            /// Timer alert switch, marked VisualizationOnly together with its color below.
            /// </summary>
            [Description("")]
            [GridCategory("Timer")]
            [DisplayName("Alert \r\rEnabled")]
            [Gui.Design.VisualizationOnly]
            public bool Alert1Enabled
            {
                get { return alert1Enabled; }
                set { alert1Enabled = value; }
            }

            /// <summary>
            /// Excluded from XML because the alert color is saved through Alert1ColorS.
            /// </summary>
            [Description("")]
            [GridCategory("Timer")]
            [DisplayName("Alert Color")]
            [Gui.Design.VisualizationOnly]
            [XmlIgnore()]
            public Color Alert1Color
            {
                get { return alert1Color; }
                set { alert1Color = value; }
            }
            /// <summary>
            /// Hidden string twin of alert1Color, converted both ways with SerializableColor.
            /// </summary>
            [Browsable(false)]
            public string Alert1ColorS { get { return Gui.Design.SerializableColor.ToString(alert1Color); } set { alert1Color = Gui.Design.SerializableColor.FromString(value); } }
        #endregion
    }
}
