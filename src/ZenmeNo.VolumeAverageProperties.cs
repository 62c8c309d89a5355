/*
 * Exposes the indicator's user settings to the property grid as public properties over backing
 * fields of the partial class: print display toggles, the net delta font, and two parallel groups
 * of volume average settings. Each group has an enable flag, a period, a moving average type, and
 * POC, VWAP and cluster lines with their own toggles and styling. Every setter writes straight
 * into its field, and some clamp the value first, so drawing code reads periods, widths and
 * opacities inside fixed ranges. Colors and the font are marked XmlIgnore, and each has a hidden
 * string twin that converts the same field to and from text for XML persistence. Both twins read
 * and write one field, so no call order between them is needed.
 */
namespace NinjaTrader.Indicator
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Xml.Serialization;
    using NinjaTrader.Data;
    using NinjaTrader.Gui.Design;

    public partial class ZenmeNo : Indicator
    {
        /// <summary>
        /// XmlIgnore keeps this Font object out of XML output; TextFont4S below carries the same
        /// netDeltaFont value when settings are saved and loaded.
        /// </summary>
        [Description(""), GridCategory("\t\t\t\t\t\t\t\tPrint Display"), Gui.Design.DisplayName("\r\r\r\rNet Delta Font"), XmlIgnore]
        public Font TextFont4
        {
            get { return netDeltaFont; }
            set { netDeltaFont = value; }
        }
        /// <summary>
        /// Browsable(false) hides it from the grid, but it stays public, so XmlSerializer writes it
        /// under the name TextFont4S. Renaming it changes the stored key, and settings saved under
        /// the old name would not be read back into netDeltaFont.
        /// </summary>
        [Browsable(false)]
        public string TextFont4S
        {
            get { return SerializableFont.ToString(netDeltaFont); }
            set { netDeltaFont = SerializableFont.FromString(value); }
        }
        [Description(""), GridCategory("\t\t\t\t\t\t\t\tPrint Display"), Gui.Design.DisplayName("\r\r\r\rNet Delta \rEnabled")]
        public bool ShowNetDelta
        {
            get { return showNetDelta; }
            set { showNetDelta = value; }
        }
        /// <summary>
        /// Shares its display name with CurrentBarPEnabled but sits in a different category and
        /// sets currentBarEnabled. The profile flag is a separate field, so turning one on leaves
        /// the other as it was.
        /// </summary>
        [Gui.Design.DisplayName("\r\r\r\r\r\rCurrent Bar Enabled"), GridCategory("\t\t\t\t\t\t\t\tPrint Display"), Description("")]
        public bool CurrentBarEnabled
        {
            get { return currentBarEnabled; }
            set { currentBarEnabled = value; }
        }
        [Description(""), GridCategory("\tProfile (Bar)"), Gui.Design.DisplayName("\r\r\r\r\r\rCurrent Bar Enabled")]
        public bool CurrentBarPEnabled
        {
            get { return currentBarProfileEnabled; }
            set { currentBarProfileEnabled = value; }
        }
        [GridCategory("\t\t\t\t\t\t\t\tPrint Display"), Description(""), Gui.Design.DisplayName("\r\r\r\r\rVolume Numbers Enabled")]
        public bool ShowVolumeNumbers
        {
            get { return showVolumeNumbers; }
            set { showVolumeNumbers = value; }
        }
        /// <summary>
        /// Set 1 and set 2 are independent copies of the same settings; nothing in these properties
        /// links the value of one set to the other.
        /// </summary>
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\rEnabled"), Description(""), GridCategory("Volume Averages Set 1")]
        public bool VAEnabled
        {
            get { return set1Enabled; }
            set { set1Enabled = value; }
        }
        /// <summary>
        /// The setter clamps to 0..1000: 1500 stores 1000, -5 stores 0, and 200 is kept. Zero
        /// passes the clamp, so readers of set1Period can receive 0.
        /// </summary>
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rMA Period"), GridCategory("Volume Averages Set 1"), Description("")]
        public int VAPeriod
        {
            get { return set1Period; }
            set { set1Period = Math.Min(1000, Math.Max(value, 0)); }
        }
        /// <summary>
        /// MaTypeConverter supplies the grid's choices for this string. The setter does no
        /// checking, so whatever string is assigned from code or from deserialization reaches
        /// set1MaType unchanged.
        /// </summary>
        [GridCategory("Volume Averages Set 1"), Description(""), TypeConverter(typeof(MaTypeConverter)), Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rMA Type")]
        public string VAMode
        {
            get { return set1MaType; }
            set { set1MaType = value; }
        }
        /// <summary>
        /// The numeric suffixes pick the line, not the set: Enabled1 is POC, Enabled2 is VWAP and
        /// Enabled3 is cluster, all belonging to set 1 here.
        /// </summary>
        [Gui.Design.DisplayName("POC \rEnabled"), GridCategory("Volume Averages Set 1"), Description("")]
        public bool VAEnabled1
        {
            get { return set1PocEnabled; }
            set { set1PocEnabled = value; }
        }
        [Description(""), GridCategory("Volume Averages Set 1"), Gui.Design.DisplayName("VWAP \rEnabled")]
        public bool VAEnabled2
        {
            get { return set1VwapEnabled; }
            set { set1VwapEnabled = value; }
        }
        [GridCategory("Volume Averages Set 1"), Gui.Design.DisplayName("Cluster \rEnabled"), Description("")]
        public bool VAEnabled3
        {
            get { return set1ClusterEnabled; }
            set { set1ClusterEnabled = value; }
        }
        [Description(""), GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\r\rEnabled")]
        public bool VA2Enabled
        {
            get { return set2Enabled; }
            set { set2Enabled = value; }
        }
        /// <summary>
        /// Applies the same 0..1000 clamp as VAPeriod, but to set2Period alone.
        /// </summary>
        [Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rMA Period"), GridCategory("Volume Averages Set 2"), Description("")]
        public int VA2Period
        {
            get { return set2Period; }
            set { set2Period = Math.Min(1000, Math.Max(value, 0)); }
        }
        [TypeConverter(typeof(MaTypeConverter)), Gui.Design.DisplayName("\r\r\r\r\r\r\r\r\rMA Type"), GridCategory("Volume Averages Set 2"), Description("")]
        public string VA2Mode
        {
            get { return set2MaType; }
            set { set2MaType = value; }
        }
        /// <summary>
        /// VA2Enabled1, VA2Enabled2 and VA2Enabled3 follow the same suffix order as set 1: POC,
        /// VWAP, cluster.
        /// </summary>
        [Gui.Design.DisplayName("POC \rEnabled"), GridCategory("Volume Averages Set 2"), Description("")]
        public bool VA2Enabled1
        {
            get { return set2PocEnabled; }
            set { set2PocEnabled = value; }
        }
        [Gui.Design.DisplayName("VWAP \rEnabled"), GridCategory("Volume Averages Set 2"), Description("")]
        public bool VA2Enabled2
        {
            get { return set2VwapEnabled; }
            set { set2VwapEnabled = value; }
        }
        [Gui.Design.DisplayName("Cluster \rEnabled"), GridCategory("Volume Averages Set 2"), Description("")]
        public bool VA2Enabled3
        {
            get { return set2ClusterEnabled; }
            set { set2ClusterEnabled = value; }
        }
        /// <summary>
        /// Despite the VAS1 prefix, this property edits set 2's POC color. Every VAS* property
        /// writes a set 2 field, while the VA1, VA2, VA3 and VA33 properties further down write set
        /// 1 fields.
        /// </summary>
        [XmlIgnore, Gui.Design.DisplayName("POC Color"), GridCategory("Volume Averages Set 2"), Description("")]
        public Color VAS1Color
        {
            get { return set2PocColor; }
            set { set2PocColor = value; }
        }
        /// <summary>
        /// String twin of VAS1Color, converted through SerializableColor. Both properties read and
        /// write set2PocColor, so whichever one is assigned last wins.
        /// </summary>
        [Browsable(false)]
        public string VAS1ColorS
        {
            get { return SerializableColor.ToString(set2PocColor); }
            set { set2PocColor = SerializableColor.FromString(value); }
        }
        [GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("POC DashStyle"), Description("")]
        public DashStyle VAS1DashStyle
        {
            get { return set2PocDashStyle; }
            set { set2PocDashStyle = value; }
        }
        /// <summary>
        /// Widths have a floor of 1 and no upper limit: 0 or -3 stores 1, and 8 stays 8.
        /// </summary>
        [GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("POC Width"), Description("")]
        public int VAS1Width
        {
            get { return set2PocWidth; }
            set { set2PocWidth = Math.Max(1, value); }
        }
        [Gui.Design.DisplayName("VWAP Color"), GridCategory("Volume Averages Set 2"), Description(""), XmlIgnore]
        public Color VAS2Color
        {
            get { return set2VwapColor; }
            set { set2VwapColor = value; }
        }
        [Browsable(false)]
        public string VAS2ColorS
        {
            get { return SerializableColor.ToString(set2VwapColor); }
            set { set2VwapColor = SerializableColor.FromString(value); }
        }
        [GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("VWAP DashStyle"), Description("")]
        public DashStyle VAS2DashStyle
        {
            get { return set2VwapDashStyle; }
            set { set2VwapDashStyle = value; }
        }
        [Gui.Design.DisplayName("VWAP Width"), GridCategory("Volume Averages Set 2"), Description("")]
        public int VAS2Width
        {
            get { return set2VwapWidth; }
            set { set2VwapWidth = Math.Max(1, value); }
        }
        [Gui.Design.DisplayName("Cluster Color"), Description(""), XmlIgnore, GridCategory("Volume Averages Set 2")]
        public Color VAS3Color
        {
            get { return set2ClusterColor; }
            set { set2ClusterColor = value; }
        }
        [Browsable(false)]
        public string VAS3ColorS
        {
            get { return SerializableColor.ToString(set2ClusterColor); }
            set { set2ClusterColor = SerializableColor.FromString(value); }
        }
        /// <summary>
        /// The cluster fill color is kept apart from the cluster line color, with its own string
        /// twin and its own opacity setting below.
        /// </summary>
        [Description(""), GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("Cluster Fill Color"), XmlIgnore]
        public Color VAS33Color
        {
            get { return set2ClusterFillColor; }
            set { set2ClusterFillColor = value; }
        }
        [Browsable(false)]
        public string VAS33ColorS
        {
            get { return SerializableColor.ToString(set2ClusterFillColor); }
            set { set2ClusterFillColor = SerializableColor.FromString(value); }
        }
        /// <summary>
        /// The percentage is clamped to 0..100: 150 stores 100, -10 stores 0, and 40 is kept.
        /// </summary>
        [Gui.Design.DisplayName("Cluster Fill Opacity (%)"), Description(""), GridCategory("Volume Averages Set 2")]
        public int VAS3Opacity
        {
            get { return set2ClusterOpacity; }
            set { set2ClusterOpacity = Math.Min(100, Math.Max(value, 0)); }
        }
        [GridCategory("Volume Averages Set 2"), Gui.Design.DisplayName("Cluster DashStyle"), Description("")]
        public DashStyle VAS3DashStyle
        {
            get { return set2ClusterDashStyle; }
            set { set2ClusterDashStyle = value; }
        }
        [GridCategory("Volume Averages Set 2"), Description(""), Gui.Design.DisplayName("Cluster Width")]
        public int VAS3Width
        {
            get { return set2ClusterWidth; }
            set { set2ClusterWidth = Math.Max(1, value); }
        }
        /// <summary>
        /// These are the set 1 counterparts of the set 2 line settings above, with the same
        /// XmlIgnore and string-twin pairs and the same clamps.
        /// </summary>
        [Description(""), GridCategory("Volume Averages Set 1"), Gui.Design.DisplayName("POC Color"), XmlIgnore]
        public Color VA1Color
        {
            get { return set1PocColor; }
            set { set1PocColor = value; }
        }
        [Browsable(false)]
        public string VA1ColorS
        {
            get { return SerializableColor.ToString(set1PocColor); }
            set { set1PocColor = SerializableColor.FromString(value); }
        }
        [Description(""), GridCategory("Volume Averages Set 1"), Gui.Design.DisplayName("POC DashStyle")]
        public DashStyle VA1DashStyle
        {
            get { return set1PocDashStyle; }
            set { set1PocDashStyle = value; }
        }
        [Description(""), Gui.Design.DisplayName("POC Width"), GridCategory("Volume Averages Set 1")]
        public int VA1Width
        {
            get { return set1PocWidth; }
            set { set1PocWidth = Math.Max(1, value); }
        }
        /// <summary>
        /// VA2Color is set 1's VWAP color, not set 2's. In this group the digit after VA picks the
        /// line: 1 is POC, 2 is VWAP and 3 is cluster.
        /// </summary>
        [XmlIgnore, Description(""), Gui.Design.DisplayName("VWAP Color"), GridCategory("Volume Averages Set 1")]
        public Color VA2Color
        {
            get { return set1VwapColor; }
            set { set1VwapColor = value; }
        }
        [Browsable(false)]
        public string VA2ColorS
        {
            get { return SerializableColor.ToString(set1VwapColor); }
            set { set1VwapColor = SerializableColor.FromString(value); }
        }
        [Gui.Design.DisplayName("VWAP DashStyle"), GridCategory("Volume Averages Set 1"), Description("")]
        public DashStyle VA2DashStyle
        {
            get { return set1VwapDashStyle; }
            set { set1VwapDashStyle = value; }
        }
        [Description(""), Gui.Design.DisplayName("VWAP Width"), GridCategory("Volume Averages Set 1")]
        public int VA2Width
        {
            get { return set1VwapWidth; }
            set { set1VwapWidth = Math.Max(1, value); }
        }
        [Description(""), GridCategory("Volume Averages Set 1"), XmlIgnore, Gui.Design.DisplayName("Cluster Color")]
        public Color VA3Color
        {
            get { return set1ClusterColor; }
            set { set1ClusterColor = value; }
        }
        [Browsable(false)]
        public string VA3ColorS
        {
            get { return SerializableColor.ToString(set1ClusterColor); }
            set { set1ClusterColor = SerializableColor.FromString(value); }
        }
        /// <summary>
        /// VA33Color holds set 1's cluster fill color, separate from VA3Color, which holds the
        /// cluster line color.
        /// </summary>
        [Description(""), GridCategory("Volume Averages Set 1"), XmlIgnore, Gui.Design.DisplayName("Cluster Fill Color")]
        public Color VA33Color
        {
            get { return set1ClusterFillColor; }
            set { set1ClusterFillColor = value; }
        }
        [Browsable(false)]
        public string VA33ColorS
        {
            get { return SerializableColor.ToString(set1ClusterFillColor); }
            set { set1ClusterFillColor = SerializableColor.FromString(value); }
        }
        /// <summary>
        /// Applies the same 0..100 clamp as VAS3Opacity, on set1ClusterOpacity.
        /// </summary>
        [Description(""), Gui.Design.DisplayName("Cluster Fill Opacity (%)"), GridCategory("Volume Averages Set 1")]
        public int VA3Opacity
        {
            get { return set1ClusterOpacity; }
            set { set1ClusterOpacity = Math.Min(100, Math.Max(value, 0)); }
        }
        [GridCategory("Volume Averages Set 1"), Description(""), Gui.Design.DisplayName("Cluster DashStyle")]
        public DashStyle VA3DashStyle
        {
            get { return set1ClusterDashStyle; }
            set { set1ClusterDashStyle = value; }
        }
        /// <summary>
        /// This is the last of the set 1 widths; like the other width setters in this file, it
        /// floors the value at 1 and sets no upper bound.
        /// </summary>
        [GridCategory("Volume Averages Set 1"), Description(""), Gui.Design.DisplayName("Cluster Width")]
        public int VA3Width
        {
            get { return set1ClusterWidth; }
            set { set1ClusterWidth = Math.Max(1, value); }
        }
    }
}
