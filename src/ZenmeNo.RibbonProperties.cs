/*
 * Exposes the indicator's settings for bid/ask imbalance text colors, manual and composite profile
 * display, and the totals ribbon to the property grid. Each Color property is marked XmlIgnore and
 * paired with a hidden string property that reads and writes the same field through
 * SerializableColor, so the color is saved as text. The file also holds drawing helpers: a price
 * label formatter for fractional tick sizes, a lookup into the cached priceBoxes geometry, and
 * point builders for step polygons, bar arrows and triangular markers. Signal data series are
 * published at the end as read-only outputs that stay out of the grid and saved settings.
 */
#region NinjaScript
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System.Collections.Generic;
using System.Windows.Forms;
#endregion //Using declarations
namespace NinjaTrader.Indicator {
	public partial class ZenmeNo : Indicator {

		/// <summary>
		/// Both Bid/Ask entries use the identical category string, leading tabs included; changing
		/// it on one alone splits them into separate grid categories.
		/// </summary>
		[XmlIgnore()]
		[NinjaTrader.Data.GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
		[Gui.Design.DisplayName("Text Color Ask")]
		[Description("")]
		public System.Drawing.Color TextColor6
		{
			get { return textColorAsk; }
			set { textColorAsk = value; }
		}

		/// <summary>
		/// Hidden from the grid; the saved settings carry textColorAsk through this string, and it
		/// writes the same field as TextColor6, so the two views never disagree.
		/// </summary>
		[Browsable(false)]
		public string TextColorS6
		{
			get { return Gui.Design.SerializableColor.ToString(textColorAsk); }
			set { textColorAsk = Gui.Design.SerializableColor.FromString(value); }
		}

		[Gui.Design.DisplayName("Text Color Bid")]
		[XmlIgnore()]
		[Description("")]
		[NinjaTrader.Data.GridCategory("\t\t\t\t\tBid/Ask Imbalances")]
		public System.Drawing.Color TextColor7
		{
			get { return textColorBid; }
			set { textColorBid = value; }
		}

		[Browsable(false)]
		public string TextColor7S
		{
			get { return Gui.Design.SerializableColor.ToString(textColorBid); }
			set { textColorBid = Gui.Design.SerializableColor.FromString(value); }
		}

		/// <summary>
		/// HorizontalDisplayConverter supplies the choices offered in the grid; the setter stores
		/// whatever string it receives without checking it.
		/// </summary>
		[Gui.Design.DisplayName("Horizontal Display")]
		[NinjaTrader.Data.GridCategory("\tProfile (Manual)")]
		[TypeConverter(typeof(HorizontalDisplayConverter))]
		[Description("")]
		public string ManualProfileHD
		{
			get { return manualProfileHorizontalDisplay; }
			set { manualProfileHorizontalDisplay = value; }
		}

		[Gui.Design.DisplayName("Horizontal Display")]
		[TypeConverter(typeof(HorizontalDisplayConverter))]
		[Description("")]
		[NinjaTrader.Data.GridCategory("\tProfile (Composite)")]
		public string CompositeProfileHD
		{
			get { return compositeProfileHorizontalDisplay; }
			set { compositeProfileHorizontalDisplay = value; }
		}

		[NinjaTrader.Data.GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("Level Extend")]
		[Description("")]
		public bool CompLineExtend
		{
			get { return compLineExtendEnabled; }
			set { compLineExtendEnabled = value; }
		}

		[NinjaTrader.Data.GridCategory("\tProfile (Composite)")]
		[Gui.Design.DisplayName("Histogram Number Back Color")]
		[Description("")]
		[XmlIgnore()]
		public Color CPHistogramNumberBackColor
		{
			get { return compositeHistogramNumberColor; }
			set { compositeHistogramNumberColor = value; }
		}

		[Browsable(false)]
		public string CPHistogramNumberBackColorS
		{
			get { return Gui.Design.SerializableColor.ToString(compositeHistogramNumberColor); }
			set { compositeHistogramNumberColor = Gui.Design.SerializableColor.FromString(value); }
		}

		[Gui.Design.DisplayName("\r\r\r\r\rEnabled")]
		[Description("")]
		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		public bool RibbonEnabled
		{
			get { return ribbonEnabled; }
			set { ribbonEnabled = value; }
		}

		[Gui.Design.DisplayName("\r\rTotal Volume")]
		[Description("")]
		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		public bool Ribbon1
		{
			get { return ribbonTotalVolume; }
			set { ribbonTotalVolume = value; }
		}

		[Gui.Design.DisplayName("\r\rBar Volume")]
		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		[Description("")]
		public bool Ribbon2
		{
			get { return ribbonBarVolume; }
			set { ribbonBarVolume = value; }
		}

		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		[Description("")]
		[Gui.Design.DisplayName("\r\rTotal Delta")]
		public bool Ribbon3
		{
			get { return ribbonTotalDelta; }
			set { ribbonTotalDelta = value; }
		}

		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		[Gui.Design.DisplayName("\r\rBar Delta")]
		[Description("")]
		public bool Ribbon4
		{
			get { return ribbonBarDelta; }
			set { ribbonBarDelta = value; }
		}

		/// <summary>
		/// BarDeltaModeConverter provides the selectable values; barDeltaMode holds the raw string.
		/// </summary>
		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		[TypeConverter(typeof(BarDeltaModeConverter))]
		[Gui.Design.DisplayName("\r\rBar Delta Mode")]
		[Description("")]
		public string NetDMode2
		{
			get { return barDeltaMode; }
			set { barDeltaMode = value; }
		}

		[NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
		[Gui.Design.DisplayName("Color Volume")]
		[XmlIgnore()] 
		[Description("")]
		public Color RibbonVOLColor
		{
			get { return ribbonVolumeColor; }
			set { ribbonVolumeColor = value; }
		}

		[Browsable(false)]
		public string RibbonVOLColorS
		{
			get { return Gui.Design.SerializableColor.ToString(ribbonVolumeColor); }
			set { ribbonVolumeColor = Gui.Design.SerializableColor.FromString(value); }
		}

		[XmlIgnore()]
        [NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
        [Gui.Design.DisplayName("Color Neutral")]
        [Description("")]
        public Color RibbonNEColor
        {
            get { return ribbonNeutralColor; }
            set { ribbonNeutralColor = value; }
        }

        [Browsable(false)]
        public string RibbonNEColorS
        {
            get { return Gui.Design.SerializableColor.ToString(ribbonNeutralColor); }
            set { ribbonNeutralColor = Gui.Design.SerializableColor.FromString(value); }
        }

        [XmlIgnore()]
        [NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
        [Gui.Design.DisplayName("Color Delta +")]
        [Description("")]
        public Color RibbonUPColor
        {
            get { return ribbonUpColor; }
            set { ribbonUpColor = value; }
        }

        [Browsable(false)]
        public string RibbonUPColorS
        {
            get { return Gui.Design.SerializableColor.ToString(ribbonUpColor); }
            set { ribbonUpColor = Gui.Design.SerializableColor.FromString(value); }
        }

        [XmlIgnore()]
        [NinjaTrader.Data.GridCategory("Ribbon (Totals)")]
        [Gui.Design.DisplayName("Color Delta -")]
        [Description("")]
        public Color RibbonDNColor
        {
            get { return ribbonDownColor; }
            set { ribbonDownColor = value; }
        }

        [Browsable(false)]
        public string RibbonDNColorS
        {
            get { return Gui.Design.SerializableColor.ToString(ribbonDownColor); }
            set { ribbonDownColor = Gui.Design.SerializableColor.FromString(value); }
        }

		#region Generic Drawing Helpers

		/// <summary>
		/// For 1/64 and 1/128 ticks the fraction is written as three digits of 320ths after the
		/// whole part, e.g. 101.5 gives val 160 and "101160". For 1/32 ticks it is two digits of
		/// 32nds, e.g. 101.03125 gives val 10, then 1, and "10101". Any other tick size uses the
		/// platform's tick format string.
		/// </summary>
		private string FormatPriceLabel(double price)
		{
			string retVal = "";
			double rounded = Math.Truncate(price);
			// The added 0.0001 keeps a product such as 9.99999 from truncating to 9 after binary
			// rounding.
			int val = (int)(320 * Math.Abs(price - rounded) + 0.0001);
				
			// Exact equality works here because these tick sizes are powers of two and exactly
			// representable as doubles.
			if (TickSize == 0.015625 || TickSize == 0.0078125)
			{
				if (val <10)
				{
					retVal = rounded.ToString() + "00" +	val.ToString();
				}
				else if (val < 100)
				{
					retVal = rounded.ToString() + "0" +	val.ToString();
				}
				else
				{
					retVal = rounded.ToString() + "" +	val.ToString();
				}
			}
			else if (TickSize == 0.03125)
			{
				// Dividing 320ths by 10 gives 32nds, so 160 becomes 16.
				val /= 10;
				if (val < 10)
				{
					retVal = rounded.ToString() + "0" + val.ToString();
				}	
				else
				{
					retVal = rounded.ToString() + "" + val.ToString();
				}
			}
			else
			{
				retVal = price.ToString(Gui.Globals.GetTickFormatString(TickSize));
			}
			return retVal;
		}

		/// <summary>
		/// Looks up the cached box for a price and returns one measure picked by the field string;
		/// a price not in priceBoxes or an unmatched field both give 0, which callers cannot tell
		/// from a real coordinate of 0.
		/// </summary>
		private int GetPriceBoxValue(double price, string field)
		{
			// Snapping to the tick makes the key match the normalized prices the dictionary is
			// keyed by, so small float drift still finds the box.
			price = NormalizeToTick(price);
			if (!priceBoxes.ContainsKey(price))
				return 0;

			if (field == StringPool.StringTable.GetString(7362))
				return priceBoxes[price].Top;
			if (field == StringPool.StringTable.GetString(7372))
				return GetPriceBoxBottom(priceBoxes[price]);
			if (field == StringPool.StringTable.GetString(7458))
				return priceBoxes[price].Height;

			return 0;
		}

		#endregion

		#region Draw Helpers

		/// <summary>
		/// Returns Count + 2 points: the right edge at the first Y, every coordinate in order, then
		/// the right edge at the last Y, so the filled polygon closes against the screen's right
		/// side. Coordinates (10,5),(20,8) give (right,5),(10,5),(20,8),(right,8). An empty list
		/// returns two points at (0,0).
		/// </summary>
		private Point[] BuildStepPoints(List<Point> coords, int right)
		{
			Point[] points = new Point[coords.Count + 2]; // Need to stop the polygon at the right of the screen as well
			int idx = 0;
			bool first = true;
			foreach (Point point in coords)
			{
				if (first) {
					first = false;
					points[idx++] = new Point(right, point.Y);
				}

				points[idx++] = point;

				// idx reaches Count + 1 only just after the last coordinate is stored, so the
				// closing point is added once.
				if (idx == coords.Count + 1)
					points[idx] = new Point(right, point.Y);
			}
			return points;
		}

		/// <summary>
		/// The incoming align is negated, so a positive argument picks the buy colors and an
		/// upward-opening shaft, and a negative one the sell colors; an align of 0 leaves brush and
		/// pen as passed in. The seven points trace the base left, shaft left, shaft end, shaft
		/// right, base right, base end and tip. With arrowWidth 5 and columnWidth 3 the base spans
		/// x to x+10, the shaft x+3 to x+7 and the tip sits at x+5.
		/// </summary>
		private Point[] BuildBarGeometry(int x,int y, double yMargin, ref SolidBrush brush, ref Pen pen, int width, int align)
		{
			int tipY;
			align *= -1;

            // This clamps the shared columnWidth field itself, not a local copy, so later drawing
            // also sees the narrower value.
            if (columnWidth > arrowWidth + 1)
                columnWidth = arrowWidth + 1;

			// For align of ±1 this moves y by arrowWidth away from the tip side.
			y += (int)(0.5 * (- align * arrowWidth * 2));

			if (align > 0)
				tipY = y + arrowWidth + marginSize;
			else
				tipY = y - arrowWidth - marginSize;

			if (align < 0)
			{
				// arrowShade is a percentage turned into alpha, e.g. 50 gives (int)127.5 = 127.
				brush = new SolidBrush(Color.FromArgb((int)(((double)arrowShade / (double)100)*255), colorArrowBuy));
				pen = new Pen(Color.FromArgb((int)(((double)arrowShade / (double)100)*255), outlineArrowBuy), 1);
			}
			else if (align > 0)
			{
				brush = new SolidBrush(Color.FromArgb((int)(((double)arrowShade / (double)100)*255), colorArrowSell));
				pen = new Pen(Color.FromArgb((int)(((double)arrowShade / (double)100)*255), outlineArrowSell), 1);
			}

			Point[] points = new Point[7];
			points[0] = new Point(x, y);
			points[1] = new Point(x + (arrowWidth * 2 - (columnWidth - 1) * 2) / 2, y);
			points[2] = new Point(x + (arrowWidth * 2 - (columnWidth - 1) * 2) / 2, y + align * -rowHeight);
			points[3] = new Point(x + (columnWidth - 1) * 2 + (arrowWidth * 2 - (columnWidth - 1) * 2) / 2, y + align * -rowHeight);
			points[4] = new Point(x + (columnWidth - 1) * 2 + (arrowWidth * 2 - (columnWidth - 1) * 2) / 2, y);
			points[5] = new Point(x + arrowWidth * 2, y);
			points[6] = new Point(x + arrowWidth * 2 / 2, tipY);

			return points;
		}

		/// <summary>
		/// Builds a triangle whose vertical edge stays at the original x, spanning y ± (size + 1),
		/// with the apex size + 1 pixels to the right when side &gt; 0 and to the left otherwise;
		/// side 0 points left. Size 3 gives (x,y-4),(x,y+4),(x+4,y).
		/// </summary>
		private Point[] BuildMarkerPoints(int x, int y, double height, int size, int side)
		{
			size++;
			Point[] points = new Point[3];
			if (side > 0)
			{
				x--;
				points[0] = new Point(x + 1, y - size);
				points[1] = new Point(x + 1, y + size);
				points[2] = new Point(x + 1 + size, y);
			}
			else
			{
				x++;
				points[0] = new Point(x - 1, y - size);
				points[1] = new Point(x - 1, y + size);
				points[2] = new Point(x - 1 - size, y);
			}

			return points;
		}
		#endregion

		/// <summary>
		/// Lists and pickers that call ToString show the indicator's Name.
		/// </summary>
		public override string ToString() { return Name; }

		/// <summary>
		/// These series are exposed for reading by other scripts; Browsable(false) and XmlIgnore
		/// keep them out of the property grid and the saved settings, and none has a setter.
		/// </summary>
		[Browsable(false)]
        [XmlIgnore()]
        public DataSeries TrappedTraderSignals { get { return trapMarkerSeries; } }
		
		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries LongSignal { get { return longSignalSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries ShortSignal { get { return shortSignalSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries LongSignals { get { return longSignalsSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries ShortSignals { get { return shortSignalsSeries; } }

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries LongSignalAll { get { return longSignalAllSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries ShortSignalAll { get { return shortSignalAllSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries LongSignalsAll { get { return longSignalsAllSeries; } }

        [Browsable(false)]
		[XmlIgnore()]
		public DataSeries ShortSignalsAll { get { return shortSignalsAllSeries; } }
	}
}
#endregion //NinjaScript
