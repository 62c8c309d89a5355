/*
 * Configures the indicator once, before bar data loads. It picks a one-unit tick, second or minute
 * secondary series from modeLabel, registers seventeen line plots and sets chart behaviour. It
 * then builds the brushes, pen, formats and fonts, seeds default settings and allocates the many
 * DataSeries held by the class. Order matters: six profile series are bound directly to plot
 * outputs through Values[10] to Values[15], so the plots must be added before those lines run.
 * Nothing here is computed from prices; the fields set are shared state for the rest of the
 * partial class.
 */
#region Using declarations
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			// Wall-clock time when Initialize runs, not the time of any bar, so it differs from
			// bar timestamps when loading historical data.
			sessionStart = DateTime.Now;

			// Matching is by string value. Any modeLabel equal to neither pooled string, including
			// null, falls through to a one-minute series. The added series follows the chart's own
			// primary series in the indicator's bar series.
			if (modeLabel == StringPool.StringTable.GetString(1274))
				Add(PeriodType.Tick, 1);
			else if (modeLabel == StringPool.StringTable.GetString(1286))
				Add(PeriodType.Second, 1);
			else
				Add(PeriodType.Minute, 1);

			// Plots take their Values index from the order they are added: this one is Values[0]
			// and the DarkGray one at the end is Values[16]. Inserting, removing or reordering an
			// Add shifts every index after it, including the Values[10] to Values[15] bindings
			// below.
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1302)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1318)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1334)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1340)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1358)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1374)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1390)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1334)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1406)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1424)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1440)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1464)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1488)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1512)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1536)));
			Add(new Plot(Color.FromKnownColor(KnownColor.Orange), PlotStyle.Line, StringPool.StringTable.GetString(1560)));
			Add(new Plot(Color.FromKnownColor(KnownColor.DarkGray), PlotStyle.Line, StringPool.StringTable.GetString(1584)));

			// Overlay draws on the price panel. With CalculateOnBarClose false, update logic runs
			// on each incoming tick of the live bar in real time rather than once at its close.
			// The plots are kept out of both the settings dialog and the data box.
			Overlay = true;
			PlotsConfigurable = false;
			CalculateOnBarClose			= false;
			DisplayInDataBox = false;
			Name = indicatorName;

			// These drawing objects capture the colour fields as they stand at this moment.
			// Changing a colour field afterwards does not alter these brushes or the pen.
			upBrush = new SolidBrush(upColor);
			downBrush = new SolidBrush(downColor);
			neutralBrush = new SolidBrush(neutralColor);
			linePen = new Pen(upBarOutlineColor);
			defaultBrush = new SolidBrush(chartStyleUpColor);

			firstLabel = "";
			secondLabel = "";

			leftFormat = new StringFormat();
			leftFormat.Alignment = StringAlignment.Near;
			centerFormat = new StringFormat();
			centerFormat.Alignment = StringAlignment.Center;
			// GraphicsUnit.Pixel fixes the text height at 8 and 9 pixels, whatever the screen DPI.
			labelFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular, GraphicsUnit.Pixel);
			titleFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold, GraphicsUnit.Pixel);

			// -1 lies below every valid bar index, since bar indices start at 0.
			lastBarIndex = -1;
			hasPlots = true;
			labelPosition = TextPosition.BottomLeft;
			labelVisible = true;
			lookbackCount = 100;
			isReady = true;
			showGrid = false;
			alertsEnabled = true;
			overlayEnabled = true;
			maxDepthLevels = 10;

			// Each of these passes MaximumBarsLookBack.Infinite explicitly, so its values are kept
			// for every bar on the chart rather than a rolling window.
			vwapSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			pocSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopOffsetSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterBottomSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			vwapShortAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			pocShortAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopOffsetShortAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopShortAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterBottomShortAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			vwapLongAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			pocLongAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopOffsetLongAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterTopLongAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			clusterBottomLongAverage = new DataSeries(this, MaximumBarsLookBack.Infinite);
			demandZoneTopSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			supplyZoneBottomSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			// Indices 10 to 15 are the eleventh to sixteenth plots added above. Writing to these
			// fields therefore sets the drawn plot values directly instead of filling private
			// series. This needs the Add calls to have run first and at least sixteen plots to
			// exist, or the lookup fails.
			profilePocSeries = Values[10];
			profileVwapSeries = Values[11];
			profileVahSeries = Values[12];
			profileValSeries = Values[13];
			profileVah2Series = Values[14];
			profileVal2Series = Values[15];
			volumeSumSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			cumulativeDelta = new DataSeries(this, MaximumBarsLookBack.Infinite);
			accumulationSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			barDeltaSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			profileStartBarSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			askTotalSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			bidTotalSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			swingMarkerSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			barHighSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			barLowSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			upFlowSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			downFlowSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			U1vuXgAsck = new DataSeries(this, MaximumBarsLookBack.Infinite);
			smoothedSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			signalSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			momentumSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			rateSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			gainSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			lossSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			averageGainSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			minimumSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			oscillatorSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			ratioSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			PrimarySeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			SecondarySeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			FlowSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			// These series are created without a look-back argument, so this call does not set
			// their history limit.
			trapMarkerSeries = new DataSeries(this);
			trapLongSeries = new DataSeries(this);
			trapShortSeries = new DataSeries(this);
			longSignalSeries = new DataSeries(this);
			shortSignalSeries = new DataSeries(this);
			longSignalsSeries = new DataSeries(this);
			shortSignalsSeries = new DataSeries(this);
			longSignalAllSeries = new DataSeries(this);
			shortSignalAllSeries = new DataSeries(this);
			longSignalsAllSeries = new DataSeries(this);
			shortSignalsAllSeries = new DataSeries(this);

			// Sets the indicator's own look-back, which governs its plot series, so every bar's
			// plot values are retained.
			MaximumBarsLookBack = MaximumBarsLookBack.Infinite;

			// These again pass Infinite explicitly, so their retention does not depend on the
			// indicator-level setting just made.
			leftSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			rightSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			highLevelSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			lowLevelSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			barDirectionSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			reversalBarSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			upperSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			lowerSeries = new DataSeries(this, MaximumBarsLookBack.Infinite);
			// Like the trap and signal series above, these omit the look-back argument and leave
			// their history limit to the framework.
			volumeSeries = new DataSeries(this);
			highSeries = new DataSeries(this);
			lowSeries = new DataSeries(this);
			midSeries = new DataSeries(this);
			rangeSeries = new DataSeries(this);
			flowSeries = new DataSeries(this);
		}
	}
}
