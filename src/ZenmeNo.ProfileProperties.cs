#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Design;
#endregion

namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
		/// <summary>
		/// If true, level labels are drawn on the composite profiles
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("Level Labels")]
		public bool CompLineLabels
		{
			get { return compLineLabels; }
			set { compLineLabels = value; }
		}
		/// <summary>
		/// Enables/disables VWAP display for the bar profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("\r\r\r\r\rDisplay VAH / VWAP")]
		public bool DisplayVWAP
		{
			// The leading \r and \t characters are part of the display name and category strings.
			// Adding or removing one changes where the entry sorts in the property grid.
			get { return displayVwap; }
			set { displayVwap = value; }
		}
		/// <summary>
		/// Enables/disables value area display for the bar profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("\r\r\r\r\rDisplay VAH / VAL")]
		public bool DisplayVA
		{
			get { return displayVa; }
			set { displayVa = value; }
		}
		/// <summary>
		/// Enables/disables cluster display for the bar profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("\r\r\r\r\rDisplay Cluster")]
		public bool DisplayCL
		{
			get { return displayCluster; }
			set { displayCluster = value; }
		}
		/// <summary>
		/// Enables/disables POC display for the bar profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("\r\r\r\r\rDisplay POC")]
		public bool DisplayPOC
		{
			get { return displayPoc; }
			set { displayPoc = value; }
		}
		/// <summary>
		/// Width of the histogram lines
		/// </summary>
		[Description("Width of the histogram lines for bar profile, when print is disabled")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("\r\r\r\r\rHistogram Width")]
		public int BarPW
		{
			get { return barHistogramWidth; }
			// Clamped to 0..10000: -5 becomes 0 and 20000 becomes 10000.
			set { barHistogramWidth = Math.Min(10000, Math.Max(value,0)); }
		}	
		/// <summary>
		/// Enables/disables the current composite profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\rCurrent Profile Enabled")]
		public bool CCompositeEnabled
		{
			get { return currentProfileEnabled; }
			set { currentProfileEnabled = value; }
		}
		/// <summary>
		/// Enables/disables the historical composite profiles
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\rHistorical Profiles Enabled")]
		public bool HCompositeEnabled
		{
			get { return historicalProfilesEnabled; }
			set { historicalProfilesEnabled = value; }
		}
		/// <summary>
		/// If true, composite volume numbers will be drawn
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\rVolume Numbers Enabled")]
		public bool DrawCText
		{
			get { return drawVolumeNumbers; }
			set { drawVolumeNumbers = value; }
		}
		/// <summary>
		/// Draws the composite levels on top.
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("Draw On Top")]
		public bool CPONTOP
		{
			get { return compositeDrawOnTop; }
			set { compositeDrawOnTop = value; }
		}
		/// <summary>
		/// Enables/disables level labels for the manually drawn profile
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("Level Labels")]
		public bool MPLabels
		{
			get { return manualLevelLabels; }
			set { manualLevelLabels = value; }
		}
		/// <summary>
		/// Draws the levels of the manually drawn profile on top
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("Draw On Top")]
		public bool MPONTOP
		{
			get { return manualDrawOnTop; }
			set { manualDrawOnTop = value; }
		}
		/// <summary>
		/// Color of the rectangle fill
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\r\rRectangle Fill Color")]
		[XmlIgnore()]
		public Color MPFillColor
		{
			// The Color property is XmlIgnore'd, so only its hidden string twin below is saved.
			// Both read and write the same field. Renaming the string property means values saved
			// under the old name are not read back.
			get { return manualFillColor; }
			set { manualFillColor = value; }
		}
		/// <summary>
		/// Serializer for fill color
		/// </summary>
		[Browsable(false)]
		public string MPFillColorS
		{
			// The colour is stored as text through SerializableColor in both directions. This
			// gives XML a form it can write for a Color.
			get { return (SerializableColor.ToString(manualFillColor)); }
			set { manualFillColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the rectangle outline
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\r\rRectangle Outline Color")]
		[XmlIgnore()]
		public Color MPOutlineColor
		{
			get { return manualOutlineColor; }
			set { manualOutlineColor = value; }
		}
		/// <summary>
		/// Serializer for outline color
		/// </summary>
		[Browsable(false)]
		public string MPOutlineColorS
		{
			get { return (SerializableColor.ToString(manualOutlineColor)); }
			set { manualOutlineColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// In percent, the amount of volume that makes up the value area.
		/// </summary>
		[Description("In percent, the amount of volume that makes up the value area.")]
		[GridCategory("\tProfile (All)")]
		[Gui.Design.DisplayName("\r\r\r\r\rValue Area 1 (%)")]
		public int VAPercent
		{
			// Clamped to 0..100: 150 becomes 100 and -10 becomes 0.
			get { return valueAreaPercent; }
			set { valueAreaPercent = Math.Min(100, Math.Max(value, 0)); }
		}
		/// <summary>
		/// In percent, the amount of volume that makes up the value area.
		/// </summary>
		[Description("In percent, the amount of volume that makes up the value area.")]
		[GridCategory("\tProfile (All)")]
		[Gui.Design.DisplayName("\r\r\r\r\rValue Area 2 (%)")]
		public int VAPercent2
		{
			// Clamped the same way and set independently of Value Area 1. Nothing keeps the two in
			// any order.
			get { return valueArea2Percent; }
			set { valueArea2Percent = Math.Min(100, Math.Max(value, 0)); }
		}
		/// <summary>
		/// Width of lines
		/// </summary>
		[Description("Width of lines")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\rLevels Line Width")]
		public int MPLineWidth
		{
			get { return manualLineWidth; }
			// Zero is allowed, so a line width of 0 can reach the pens.
			set { manualLineWidth = Math.Min(100, Math.Max(value, 0)); }
		}
		/// <summary>
		/// Opacity, in percentage, of the rectangle fill
		/// </summary>
		[Description("In percent, the opacity of the rectangle fill color.")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\r\rRectangle Fill Opacity (%)")]
		public int MPFillOpacity
		{
			get { return manualFillOpacity; }
			// Percent, clamped to 0..100. The other opacity setters below follow the same rule.
			set { manualFillOpacity = Math.Min(100, Math.Max(value,0)); }
		}	
		/// <summary>
		/// Opacity, in percentage, of the profile histogram fill
		/// </summary>
		[Description("In percent, the opacity of the histogram fill color.")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Opacity (%)")]
		public int MPHistogramOpacity
		{
			get { return manualHistogramOpacity; }
			set { manualHistogramOpacity = Math.Min(100, Math.Max(value,0)); }
		}	
		/// <summary>
		/// Color of the profile histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color")]
		[XmlIgnore()]
		public Color MPHistogramMColor
		{
			get { return manualHistogramFillColor; }
			set { manualHistogramFillColor = value; }
		}
		/// <summary>
		/// Serializer for main histogram color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramMColorS
		{
			get { return (SerializableColor.ToString(manualHistogramFillColor)); }
			set { manualHistogramFillColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the value area histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color VA")]
		[XmlIgnore()]
		public Color MPHistogramVAColor
		{
			get { return manualHistogramVaColor; }
			set { manualHistogramVaColor = value; }
		}
		/// <summary>
		/// Serializer for value area histogram color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramVAColorS
		{
			get { return (SerializableColor.ToString(manualHistogramVaColor)); }
			set { manualHistogramVaColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the cluster histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color")]
		[XmlIgnore()]
		public Color MPHistogramClusterColor
		{
			get { return manualHistogramClusterColor; }
			set { manualHistogramClusterColor = value; }
		}
		/// <summary>
		/// Serializer for cluster histogram color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramClusterColorS
		{
			get { return (SerializableColor.ToString(manualHistogramClusterColor)); }
			set { manualHistogramClusterColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the cluster box
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Bar)")]
		[Gui.Design.DisplayName("Cluster Box Color (Print Off)")]
		[XmlIgnore()]
		public Color MPHistogramClusterColor2
		{
			// Despite the name, this property sits in the bar-profile category and sets
			// clusterBoxColor.
			get { return clusterBoxColor; }
			set { clusterBoxColor = value; }
		}
		/// <summary>
		/// Serializer for cluster box color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramClusterColor2S
		{
			get { return (SerializableColor.ToString(clusterBoxColor)); }
			set { clusterBoxColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the POC
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color POC")]
		[XmlIgnore()]
		public Color MPHistogramPOCColor
		{
			get { return manualHistogramPocColor; }
			set { manualHistogramPocColor = value; }
		}
		/// <summary>
		/// Serializer for POC histogram color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramPOCColorS
		{
			get { return (SerializableColor.ToString(manualHistogramPocColor)); }
			set { manualHistogramPocColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the VAH
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color VAH")]
		[XmlIgnore()]
		public Color MPHistogramVAHColor
		{
			get { return manualHistogramVahColor; }
			set { manualHistogramVahColor = value; }
		}
		/// <summary>
		/// Serializer for VAH color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramVAHColorS
		{
			get { return (SerializableColor.ToString(manualHistogramVahColor)); }
			set { manualHistogramVahColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the VAL
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color VAL")]
		[XmlIgnore()]
		public Color MPHistogramVALColor
		{
			get { return manualHistogramValColor; }
			set { manualHistogramValColor = value; }
		}
		/// <summary>
		/// Serializer for VAL color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramVALColorS
		{
			get { return (SerializableColor.ToString(manualHistogramValColor)); }
			set { manualHistogramValColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the VWAP
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Manual)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color VWAP")]
		[XmlIgnore()]
		public Color MPHistogramVWAPColor
		{
			get { return manualHistogramVwapColor; }
			set { manualHistogramVwapColor = value; }
		}
		/// <summary>
		/// Serializer for VWAP color
		/// </summary>
		[Browsable(false)]
		public string MPHistogramVWAPColorS
		{
			get { return (SerializableColor.ToString(manualHistogramVwapColor)); }
			set { manualHistogramVwapColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Width of the profile line
		/// </summary>
		[Description("Width of lines")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\rLevels Line Width")]
		public int CPLineWidth
		{
			get { return compositeLineWidth; }
			// Clamped to 0..100. OnStartUp copies this onto the pens of plots 10 to 15.
			set { compositeLineWidth = Math.Min(100, Math.Max(value, 0)); }
		}
		/// <summary>
		/// Opacity, in percentage, of the rectangle fill
		/// </summary>
		[Description("In percent, the opacity of the rectangle fill color.")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\r\rRectangle Fill Opacity (%)")]
		public int CPFillOpacity
		{
			get { return compositeFillOpacity; }
			set { compositeFillOpacity = Math.Min(100, Math.Max(value, 0)); }
		}	
		/// <summary>
		/// Opacity, in percentage, of the profile histogram fill
		/// </summary>
		[Description("In percent, the opacity of the histogram fill color.")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Opacity (%)")]
		public int CPHistogramOpacity
		{
			get { return compositeHistogramOpacity; }
			set { compositeHistogramOpacity = Math.Min(100, Math.Max(value,0)); }
		}	
		
		/// <summary>
		/// Color of the profile histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color")]
		[XmlIgnore()]
		public Color CPHistogramMColor
		{
			get { return compositeHistogramFillColor; }
			set { compositeHistogramFillColor = value; }
		}
		/// <summary>
		/// Serializer for main histogram color
		/// </summary>
		[Browsable(false)]
		public string CPHistogramMColorS
		{
			get { return (SerializableColor.ToString(compositeHistogramFillColor)); }
			set { compositeHistogramFillColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the value area histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color VA")]
		[XmlIgnore()]
		public Color CPHistogramVAColor
		{
			get { return compositeHistogramVaColor; }
			set { compositeHistogramVaColor = value; }
		}
		/// <summary>
		/// Serializer for value area histogram color
		/// </summary>
		[Browsable(false)]
		public string CPHistogramVAColorS
		{
			get { return (SerializableColor.ToString(compositeHistogramVaColor)); }
			set { compositeHistogramVaColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the cluster histogram
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color Cluster")]
		[XmlIgnore()]
		public Color CPHistogramClusterColor
		{
			get { return compositeHistogramClusterColor; }
			set { compositeHistogramClusterColor = value; }
		}
		/// <summary>
		/// Serializer for cluster histogram color
		/// </summary>
		[Browsable(false)]
		public string CPHistogramClusterColorS
		{
			get { return (SerializableColor.ToString(compositeHistogramClusterColor)); }
			set { compositeHistogramClusterColor = SerializableColor.FromString(value); }
		}
		/// <summary>
		/// Color of the POC
		/// </summary>
		[Description("")]
		[GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("\r\rHistogram Fill Color POC")]
		[XmlIgnore()]
		public Color CPHistogramPOCColor
		{
			// OnStartUp also copies this colour to the pen of plot 10.
			get { return compositeHistogramPocColor; }
			set { compositeHistogramPocColor = value; }
		}
		/// <summary>
		/// Serializer for POC histogram color
		/// </summary>
		[Browsable(false)]
		public string CPHistogramPOCColorS
		{
			get { return (SerializableColor.ToString(compositeHistogramPocColor)); }
			set { compositeHistogramPocColor = SerializableColor.FromString(value); }
		}
    }
}
