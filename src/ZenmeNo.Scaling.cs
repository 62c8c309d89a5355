/*
 * Part of the ZenmeNo indicator that reports the chart's value range, refreshes bar and price
 * points from data series, makes every stored zone visible again, and recolors the chart style's
 * pens and bar fills according to two flags. Small helpers round prices to the instrument's tick
 * size, test the mouse point against a rectangle with margins, and clamp percentages to 0–100.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.Indicator {
    public partial class ZenmeNo : Indicator {
        #region Misc
        /// <summary>
        /// Any exception is swallowed, so min and max keep whatever values were assigned before the
        /// failure.
        /// </summary>
        public override void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max) {
            try {
                min = MinValue;
                max = MaxValue;
            } catch { }
        }
        #endregion

        #region Updates
        /// <summary>
        /// Both bar fields read FlowSeries at the same BarIndex, so they end up equal; the int cast
        /// truncates toward zero. Only the prices differ: upper comes from SecondarySeries and
        /// lower from PrimarySeries.
        /// </summary>
        private void UpdateSeriesValues() {
            upperPointBar = (int)GetSeriesValueAt(FlowSeries, BarIndex);
            upperPointPrice = GetSeriesValueAt(SecondarySeries, BarIndex);
            lowerPointBar = (int)GetSeriesValueAt(FlowSeries, BarIndex);
            lowerPointPrice = GetSeriesValueAt(PrimarySeries, BarIndex);
        }

        private void ResetZoneVisibility() {
            foreach (KeyValuePair<int, List<Zone>> entry in supplyZones)
                foreach (Zone zone in entry.Value)
                    zone.IsHidden = false;

            foreach (KeyValuePair<int, List<Zone>> entry in demandZones)
                foreach (Zone zone in entry.Value)
                    zone.IsHidden = false;

            // Supply and demand zones are unhidden by setting IsHidden directly, while the gap
            // zones go through SetZoneHidden.
            foreach (KeyValuePair<int, List<Zone>> entry in gapDownZones)
                foreach (Zone zone in entry.Value)
                    SetZoneHidden(zone, false);

            foreach (KeyValuePair<int, List<Zone>> entry in gapUpZones)
                foreach (Zone zone in entry.Value)
                    SetZoneHidden(zone, false);
        }

        /// <summary>
        /// useNewScaling takes priority and makes the pens and bar colors transparent before
        /// returning. printEnabled applies alpha-1 versions of the saved style colors and then
        /// falls through to the final statements, which apply the same alpha-1 colors again.
        /// Otherwise, opacity-scaled user colors are applied and the method returns.
        /// </summary>
        private void ApplyChartColors() {
            if (useNewScaling) {
                SetPenColor(((ChartStyle)GetChartStyle(GetChartControl(this))).Pen, GetTransparentColor());
                SetPenColor(GetStylePen2(((ChartControl)GetChartControl(this)).ChartStyle), Color.Transparent);
                SetUpColor(GetChartStyle(GetChartControl(this)), Color.Transparent);
                ChartControl.ChartStyle.DownColor = GetTransparentColor();
                return;
            }

            if (printEnabled) {
                SetPenColor(GetStylePen(GetChartStyle(GetChartControl(this))), Color.FromArgb(1, chartStylePenColor));
                SetPenColor(GetStylePen2(GetChartStyle(ChartControl)), ColorFromArgb(1, chartStylePen2Color));
                SetUpColor(((ChartControl)GetChartControl(this)).ChartStyle, Color.FromArgb(1, chartStyleUpColor));
                ((ChartStyle)GetChartStyle(ChartControl)).DownColor = Color.FromArgb(1, chartStyleDownColor);
            } else {
                ((Pen)GetStylePen(GetChartStyle(ChartControl))).Color = Color.FromArgb((int)(LineOpacity / 100d * 255d), upBarOutlineColor);
                // A percent opacity becomes an alpha byte. For example, LineOpacity 50 gives
                // 50/100*255 = 127.5, which the int cast truncates to 127.
                SetPenColor(((ChartControl)GetChartControl(this)).ChartStyle.Pen2, Color.FromArgb((int)(LineOpacity / 100d * 255d), upBarOutlineColor));
                SetUpColor(((ChartControl)GetChartControl(this)).ChartStyle, ColorFromArgb((int)(upBarFillOpacity / 100d * 255d), upBarFillColor));
                SetDownColor(((ChartControl)GetChartControl(this)).ChartStyle, ColorFromArgb((int)(downBarFillOpacity / 100d * 255d), downBarFillColor));
                return;
            }

            ((Pen)GetStylePen(GetChartStyle(ChartControl))).Color = Color.FromArgb(1, chartStylePenColor);
            ((Pen)GetStylePen2(((ChartControl)GetChartControl(this)).ChartStyle)).Color = ColorFromArgb(1, chartStylePen2Color);
            SetUpColor(ChartControl.ChartStyle, ColorFromArgb(1, chartStyleUpColor));
            SetDownColor(GetChartStyle(GetChartControl(this)), ColorFromArgb(1, chartStyleDownColor));
        }
        #endregion

        #region Helpers
        private double NormalizeToTick(double price) {
            return RoundToTickSize(((Instrument)GetInstrument(this)).MasterInstrument, price);
        }

        /// <summary>
        /// The edges are inclusive and each one is pushed outward by its margin. With Left 100 and
        /// marginX 5, X 95 passes and X 94 fails.
        /// </summary>
        private bool IsPointWithinBounds(Rectangle bounds, int marginX, int marginY) {
            if (mousePoint.X < bounds.Left - marginX)
                return false;
            if (mousePoint.X > bounds.Right + marginX)
                return false;
            if (mousePoint.Y < bounds.Top - marginY)
                return false;
            if (mousePoint.Y > bounds.Bottom + marginY)
                return false;
            return true;
        }

        private double ClampToPercent(double value) {
            double result = value;
            // Math.Min and Math.Max return NaN for NaN input, so the check below maps NaN to 0.
            // For example, 150 becomes 100 and -3 becomes 0.
            result = Math.Max(0d, Math.Min(result, 100d));
            if (double.IsNaN(result))
                result = 0d;
            return result;
        }
        #endregion
    }
}
