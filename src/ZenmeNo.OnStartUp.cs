/*
 * Sets up the ZenmeNo indicator's runtime state when it starts, but only on a machine that passes
 * the EvaluateFlows check against the instrument filter. On a passing machine, StartUpLicensed
 * registers the chart toggle buttons, styles the plots, and works out the decimal count and format
 * used for prices. When a chart is attached, it also recolors the chart, wires mouse and key
 * handlers to the chart panel and creates the brushes and pens used to draw the buttons.
 */
#region Using declarations
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Data;
#endregion

namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        protected override void OnStartUp()
        {
            // The four level lists are created before the machine check, so they exist even when
            // the rest of the startup is skipped.
            upperLevels = new ArrayList();
            sessionLevels = new ArrayList();
            lowerLevels = new ArrayList();
            pivotLevels = new ArrayList();
            BarsRequired = 1;
            // With this false, the indicator updates on every incoming tick rather than once per
            // closed bar.
            CalculateOnBarClose = false;
            AutoScale = true;

            // The result is stored in a field as well as used here; when it is false, nothing
            // below runs, so no buttons, plot styles, ATR, text formats or event handlers are set
            // up.
            isTargetInstrument = EvaluateFlows((string)GetMachineId(), instrumentFilter);
            if (!isTargetInstrument)
                return;
            StartUpLicensed();
        }

        // OnStartUp's work on a licensed machine.
        private void StartUpLicensed()
        {
            bool defaultState = false;
            // Each AddChartButton call is keyed by its position in call order, so reordering these
            // lines changes which key each button gets. Some consecutive pairs share a name string
            // (1636, 1690, 1724), and the two buttons at 42 and 43 both start from magnetsEnabled.
            AddChartButton(StringPool.StringTable.GetString(1610), StringPool.StringTable.GetString(1616), 0, useNewScaling);
            AddChartButton(StringPool.StringTable.GetString(1630), StringPool.StringTable.GetString(1636), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1678), StringPool.StringTable.GetString(1636), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1684), StringPool.StringTable.GetString(1690), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1718), StringPool.StringTable.GetString(1690), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1334), StringPool.StringTable.GetString(1724), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1748), StringPool.StringTable.GetString(1724), 1, defaultState);
            AddChartButton(StringPool.StringTable.GetString(1754), StringPool.StringTable.GetString(1760), 0, unfinishedAuctionsEnabled);
            AddChartButton(StringPool.StringTable.GetString(1802), StringPool.StringTable.GetString(1808), 0, magnetsEnabled);
            AddChartButton(StringPool.StringTable.GetString(1826), StringPool.StringTable.GetString(1834), 0, magnetsEnabled);
            AddChartButton(StringPool.StringTable.GetString(1856), StringPool.StringTable.GetString(1864), 0, washoutSignalsEnabled);
            AddChartButton(StringPool.StringTable.GetString(1898), StringPool.StringTable.GetString(1906), 0, depthEnabled);
            AddChartButton(StringPool.StringTable.GetString(1934), StringPool.StringTable.GetString(1942), 0, compositeEnabled);
            AddChartButton(StringPool.StringTable.GetString(1984), StringPool.StringTable.GetString(1990), 0, ribbonEnabled);
            AddChartButton(StringPool.StringTable.GetString(2006), StringPool.StringTable.GetString(2014), 0, pivotLinesEnabled);
            AddChartButton(StringPool.StringTable.GetString(2048), StringPool.StringTable.GetString(2056), 0, compAllLevelsEnabled);
            AddChartButton(StringPool.StringTable.GetString(2098), StringPool.StringTable.GetString(2106), 0, imbalanceZonesEnabled);
            AddChartButton(StringPool.StringTable.GetString(2144), StringPool.StringTable.GetString(2152), 0, momentumZonesEnabled);

            // All six composite plots (10 to 15) get the shared width, but only 10 to 13 get
            // colors here; 14 and 15 keep whatever colors they already had.
            Plots[10].Pen.Width = compositeLineWidth;
            Plots[11].Pen.Width = compositeLineWidth;
            Plots[12].Pen.Width = compositeLineWidth;
            Plots[13].Pen.Width = compositeLineWidth;
            Plots[14].Pen.Width = compositeLineWidth;
            Plots[15].Pen.Width = compositeLineWidth;
            Plots[10].Pen.Color = compositeHistogramPocColor;
            Plots[11].Pen.Color = histogramVwapColor;
            Plots[12].Pen.Color = histogramVahColor;
            Plots[13].Pen.Color = histogramValColor;

            // When the mode label matches this pooled string, the print, bar composite, current
            // bar and current bar profile features are switched off whatever their settings were.
            if (modeLabel == StringPool.StringTable.GetString(2188))
            {
                printEnabled = false;
                barCompositeEnabled = false;
                currentBarEnabled = false;
                currentBarProfileEnabled = false;
            }

            string tickText = TickSize.ToString();
            // If the tick size text contains the marker string, the decimal count is parsed from
            // the text two characters past where the marker starts. int.Parse throws if that
            // remainder is not an integer.
            if (tickText.Contains(StringPool.StringTable.GetString(2204)))
            {
                tickText = tickText.Substring(tickText.IndexOf(StringPool.StringTable.GetString(2204)) + 2);
                tickDecimals = int.Parse(tickText);
            }
            else
            {
                // Otherwise the count is the text length minus two. For example, "0.25" gives 4 -
                // 2 = 2, and Math.Max keeps a one-character text such as "1" at 0 instead of -1.
                tickDecimals = Math.Max(0, tickText.Length - 2);
            }
            // The decimal count is appended to the pooled prefix to build the format string used
            // for prices.
            priceFormat = string.Concat(StringPool.StringTable.GetString(2212), tickDecimals);
            // Only the primary series' period is checked.
            isMinutePeriod = BarsArray[0].Period.Id == PeriodType.Minute;

            if (ChartControl != null)
            {
                Plots[16].Pen.Color = markerColor;
                ChartControl.BackColor = chartBackColor;
                ChartControl.AxisColor = chartAxisColor;
                ChartControl.HorizontalGridLinesPen.Color = chartGridColor;
                ChartControl.VerticalGridLinesPen.Color = chartGridColor;
                // The chart style's pens and up/down colors are copied into fields before
                // ApplyChartColors is called.
                chartStylePenColor = ChartControl.ChartStyle.Pen.Color;
                chartStylePen2Color = ChartControl.ChartStyle.Pen2.Color;
                chartStyleUpColor = ChartControl.ChartStyle.UpColor;
                chartStyleDownColor = ChartControl.ChartStyle.DownColor;
                ApplyChartColors();

                // Plots 0 to 9 are styled only when a chart is attached. Plots 5 to 7 share the
                // second set's cluster pen and plots 0 to 2 share the first set's.
                Plots[9].Pen.Color = set2PocColor;
                Plots[9].Pen.DashStyle = set2PocDashStyle;
                Plots[9].Pen.Width = set2PocWidth;

                Plots[8].Pen.Color = set2VwapColor;
                Plots[8].Pen.DashStyle = set2VwapDashStyle;
                Plots[8].Pen.Width = set2VwapWidth;

                Plots[7].Pen.Color = set2ClusterColor;
                Plots[7].Pen.DashStyle = set2ClusterDashStyle;
                Plots[7].Pen.Width = set2ClusterWidth;

                Plots[6].Pen.Color = set2ClusterColor;
                Plots[6].Pen.DashStyle = set2ClusterDashStyle;
                Plots[6].Pen.Width = set2ClusterWidth;

                Plots[5].Pen.Color = set2ClusterColor;
                Plots[5].Pen.DashStyle = set2ClusterDashStyle;
                Plots[5].Pen.Width = set2ClusterWidth;

                Plots[4].Pen.Color = set1PocColor;
                Plots[4].Pen.DashStyle = set1PocDashStyle;
                Plots[4].Pen.Width = set1PocWidth;

                Plots[3].Pen.Color = set1VwapColor;
                Plots[3].Pen.DashStyle = set1VwapDashStyle;
                Plots[3].Pen.Width = set1VwapWidth;

                Plots[2].Pen.Color = set1ClusterColor;
                Plots[2].Pen.DashStyle = set1ClusterDashStyle;
                Plots[2].Pen.Width = set1ClusterWidth;

                Plots[1].Pen.Color = set1ClusterColor;
                Plots[1].Pen.DashStyle = set1ClusterDashStyle;
                Plots[1].Pen.Width = set1ClusterWidth;

                Plots[0].Pen.Color = set1ClusterColor;
                Plots[0].Pen.DashStyle = set1ClusterDashStyle;
                Plots[0].Pen.Width = set1ClusterWidth;
            }

            atrIndicator = ATR(14);
            // Converts the percent input to a fraction, for example 25 becomes 0.25.
            percentValue = percentInput / 100d;

            // Resets the display and bar-tracking state so that only the first level starts
            // visible.
            showFirstLevel = true;
            showSecondLevel = false;
            showThirdLevel = false;
            showFourthLevel = false;
            showFifthLevel = false;
            alertOnTouch = false;
            isFirstBar = false;
            hasLastBar = false;
            barCounter = 0;
            labelIndex = 0;

            // All four formats are centered vertically and allow drawing outside their layout box;
            // they differ only in horizontal alignment. The banner and center formats have
            // identical settings.
            bannerTextFormat = new StringFormat(StringFormatFlags.NoClip);
            bannerTextFormat.Alignment = StringAlignment.Center;
            bannerTextFormat.LineAlignment = StringAlignment.Center;

            leftTextFormat = new StringFormat(StringFormatFlags.NoClip);
            leftTextFormat.Alignment = StringAlignment.Near;
            leftTextFormat.LineAlignment = StringAlignment.Center;

            rightTextFormat = new StringFormat(StringFormatFlags.NoClip);
            rightTextFormat.Alignment = StringAlignment.Far;
            rightTextFormat.LineAlignment = StringAlignment.Center;

            centerTextFormat = new StringFormat(StringFormatFlags.NoClip);
            centerTextFormat.Alignment = StringAlignment.Center;
            centerTextFormat.LineAlignment = StringAlignment.Center;

            // Without a chart, startup ends here, so the context menu, panel event handlers, mouse
            // point and drawing brushes are never created.
            if (ChartControl == null)
                return;

            BuildContextMenu();
            ChartControl.AllowDrop = false;
            // The handlers are added with +=, so each run of this code subscribes them once more
            // to the same panel.
            ChartControl.ChartPanel.KeyUp += new KeyEventHandler(OnKeyUp);
            ChartControl.ChartPanel.MouseUp += new MouseEventHandler(OnMouseUp);
            ChartControl.ChartPanel.MouseMove += new MouseEventHandler(OnMouseMove);
            ChartControl.ChartPanel.MouseDown += new MouseEventHandler(OnMouseDown);
            ChartControl.ChartPanel.MouseLeave += new EventHandler(OnMouseLeave);
            mousePoint = new ChartPoint();

            backgroundBrush = new SolidBrush(Color.LightGray);
            buttonBorderPen = new Pen(ChartControl.AxisColor, 1f);
            axisBrush = new SolidBrush(ChartControl.AxisColor);
            // The highlight pen is 3 pixels wide and uses the color from TextColor for the
            // background, at alpha 153 out of 255.
            buttonHighlightPen = new Pen(Color.FromArgb(153, TextColor(ChartControl.BackColor)), 3f);

            // On a black background, the button background becomes dark gray (50, 50, 50) instead
            // of light gray; the border and axis colors are set to the same axis color they were
            // created with.
            if (ChartControl.BackColor == Color.Black)
            {
                backgroundBrush.Color = Color.FromArgb(50, 50, 50);
                buttonBorderPen.Color = ChartControl.AxisColor;
                axisBrush.Color = ChartControl.AxisColor;
            }
        }

        /// <summary>
        /// Creates one toggle button from a display text, a name, a width value and an initial
        /// on/off state. It stores the button under the key Count + 1.0, so successive calls get
        /// the keys 1.0, 2.0, 3.0 and so on.
        /// </summary>
        private void AddChartButton(string text, string name, int width, bool enabled)
        {
            ButtonZ buttonZ = new ButtonZ();
            SetButtonText(buttonZ, text);
            SetButtonName(buttonZ, name);
            SetButtonWidth(buttonZ, width);
            SetButtonSwitch(buttonZ, enabled);
            chartButtons.Add(chartButtons.Count + 1.0, buttonZ);
        }
    }
}
