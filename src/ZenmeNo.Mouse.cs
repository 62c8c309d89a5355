/*
 * Chart-interaction and band helpers for the ZenmeNo indicator: they rank the entries of
 * priceLevels, map mouse pixels to a bar offset and a tick-rounded price, and rebuild a pair of
 * price bands that step with the bars. Mouse, key and repaint events from the chart are passed
 * through TriggerCustomEvent into handlers that keep the latest cursor position and place the
 * upper and lower points. Those handlers share mousePoint and the placing flags. RecalculateBands
 * clamps its tick settings and then walks every bar through UpdateBandAt from oldest to newest.
 */
namespace NinjaTrader.Indicator
{
    #region Using declarations
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Xml.Serialization;
    using NinjaTrader.Cbi;
    using NinjaTrader.Data;
    using NinjaTrader.Gui.Chart;
    #endregion

    public partial class ZenmeNo : Indicator
    {
        /// <summary>
        /// Position is 1-based. A position below 1 or past the number of entries returns 0.0, so
        /// callers cannot tell a miss from a real price of zero.
        /// </summary>
        private double GetNthHighestPrice(int position)
        {
            int count = 0;
            foreach (KeyValuePair<double, double> level in priceLevels.OrderByDescending(GetLevelValue))
            {
                count++;
                if (count != position)
                    continue;
                return level.Key;
            }
            return 0.0;
        }
        
        private double GetNthLowestPrice(int position)
        {
            int count = 0;
            foreach (KeyValuePair<double, double> level in priceLevels.OrderBy(GetPriceValue))
            {
                count++;
                if (count != position)
                    continue;
                return level.Key;
            }
            return 0.0;
        }
        
        private double GetNextPriceAbove()
        {
            double reference = GetNthHighestPrice(1);
            // The first key greater than the reference in this ordering is returned, or 0.0 if no
            // key is greater.
            foreach (KeyValuePair<double, double> level in priceLevels.OrderBy(GetVolumeValue))
            {
                if (level.Key > reference)
                    return level.Key;
            }
            return 0.0;
        }
        
        private double GetNextPriceBelow()
        {
            double reference = GetNthHighestPrice(1);
            foreach (KeyValuePair<double, double> level in priceLevels.OrderBy(GetTotalValue))
            {
                if (level.Key < reference)
                    return level.Key;
            }
            return 0.0;
        }
        
        private long GetMaxVolume(SortedList<double, PrintLevelDetails> levels)
        {
            // Starting at 0 means an empty list returns 0.
            long maxVolume = 0;
            foreach (KeyValuePair<double, PrintLevelDetails> level in levels)
            {
                long volume = level.Value.AskSize + level.Value.BidSize;
                maxVolume = Math.Max(maxVolume, volume);
            }
            return maxVolume;
        }
        
        private void ResetSeries(DataSeries series)
        {
            // Clears offsets 0 up to but not including CurrentBars[0] - 1.
            int lastBar = CurrentBars[0] - 1, barsAgo = 0;
            while (barsAgo < lastBar)
            {
                series.Reset(barsAgo);
                barsAgo++;
            }
        }
        
        private void CopyBandValues(DataSeries target, DataSeries source)
        {
            int lastBar = CurrentBars[0] - 1, barsAgo = 0;
            for (barsAgo = 0; barsAgo < lastBar; barsAgo++)
            {
                // Zero values and unset slots are skipped, so the target keeps its own value at
                // those bars.
                if (source[barsAgo] == 0.0 || !source.ContainsValue(barsAgo))
                    continue;
                target[barsAgo] = source[barsAgo];
            }
        }
        
        private void UpdateBandAt(int barsAgo)
        {
            int lastBar = CurrentBars[0] - 1;
            // The band is seeded from the bar's high on the first historical bar, or at the oldest
            // offset once isAtLastBar is set, because no older bar exists to copy.
            if ((Historical && CurrentBars[0] == 0) || (isAtLastBar && barsAgo == lastBar))
            {
                upperSeries[barsAgo] = High[barsAgo] + offsetTicks * TickSize;
                lowerSeries[barsAgo] = upperSeries[barsAgo] - bandWidthTicks * TickSize;
                return;
            }
            // Otherwise each bar starts from the band of the bar one step older, so the band only
            // moves when price comes within offsetTicks of an edge.
            upperSeries[barsAgo] = upperSeries[barsAgo + 1];
            lowerSeries[barsAgo] = lowerSeries[barsAgo + 1];
            // Example: offsetTicks 2, bandWidthTicks 10, TickSize 0.25, prior upper 100.5. A high
            // of 100.75 is above 100.0, so upper becomes 101.25 and lower becomes 98.75.
            if (High[barsAgo] > upperSeries[barsAgo + 1] - offsetTicks * TickSize)
            {
                upperSeries[barsAgo] = High[barsAgo] + offsetTicks * TickSize;
                lowerSeries[barsAgo] = upperSeries[barsAgo] - bandWidthTicks * TickSize;
            }
            // This test runs after the high test and compares against the older bar's lower edge,
            // so when a bar breaches both sides, the low side sets the final band.
            if (Low[barsAgo] < lowerSeries[barsAgo + 1] + offsetTicks * TickSize)
            {
                lowerSeries[barsAgo] = Low[barsAgo] - offsetTicks * TickSize;
                upperSeries[barsAgo] = lowerSeries[barsAgo] + bandWidthTicks * TickSize;
            }
        }
        
        private void RecalculateBands()
        {
            int lastBar = CurrentBars[0] - 1;
            // Offset is held to 0..1000 and width to 1..1000 ticks before any bar is rebuilt.
            offsetTicks = Math.Min(1000, Math.Max(offsetTicks, 0));
            bandWidthTicks = Math.Min(1000, Math.Max(bandWidthTicks, 1));
            // The loop runs from oldest to newest because UpdateBandAt reads the already rebuilt
            // value at barsAgo + 1.
            for (int barsAgo = lastBar; barsAgo >= 0; barsAgo--)
                UpdateBandAt(barsAgo);
            ChartControl.ChartPanel.Invalidate();
        }
        
        private int GetBarsAgoAtX(int x)
        {
            // Pixel distance from the slot of the last painted bar back to x.
            double distance = chartBounds.Right - ChartControl.BarMarginRight - ChartControl.BarWidth - ChartControl.BarSpace - x;
            // Example: CurrentBars[0] 500, LastBarPainted 500, distance 30, BarSpace 10 gives 3.
            // Results are floored at -1.
            return Math.Max(-1, CurrentBars[0] - ChartControl.LastBarPainted + (int)Math.Round(distance / ChartControl.BarSpace));
        }
        
        private double GetPriceAtY(int y)
        {
            double bottom = chartBounds.Bottom;
            // Linear map with minPrice at the bottom edge and maxPrice at the top. Example: bottom
            // 400, height 400, range 100..110, y 200 gives 105.0, which is then rounded to the
            // tick size.
            return Instrument.MasterInstrument.Round2TickSize(minPrice + (bottom - y) * (maxPrice - minPrice) / chartBounds.Height);
        }
        
        private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs args)
        {
            // UI events are routed through TriggerCustomEvent so the handler runs with the
            // indicator's bar series synced.
            this.TriggerCustomEvent(new IndicatorBase.CustomEvent(HandleKeyUp), 0, args);
        }
        
        private void HandleKeyUp(object state)
        {
            System.Windows.Forms.KeyEventArgs args = (System.Windows.Forms.KeyEventArgs)state;
            if (!args.Control || !args.Shift)
                return;
            System.Windows.Forms.Keys keyCode = args.KeyCode;
        }
        
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            base.TriggerCustomEvent(new CustomEvent(HandleMouseUp), args);
        }
        
        private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            this.TriggerCustomEvent(new CustomEvent(HandleMouseMove), args);
        }
        
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            base.TriggerCustomEvent(new CustomEvent(ProcessMouseInput), args);
        }
        
        private void OnRepaintRequested(object sender, EventArgs args)
        {
            base.TriggerCustomEvent(new CustomEvent(HandleRepaintRequest), args);
        }
        
        private void HandleMouseUp(object state)
        {
            System.Windows.Forms.MouseEventArgs args = (System.Windows.Forms.MouseEventArgs)state;
            // The placement uses the last position stored by HandleMouseMove, not this event's
            // coordinates. The upper price is never set below the lower point.
            if (isPlacingUpperPoint)
            {
                upperPointBar = GetBarsAgoAtX(mousePoint.X) + 1;
                upperPointPrice = Math.Max(lowerPointPrice, GetPriceAtY(mousePoint.Y));
                isPlacingUpperPoint = false;
            }
            if (isPlacingLowerPoint)
            {
                lowerPointBar = GetBarsAgoAtX(mousePoint.X) + 1;
                // The lower price is never set above the upper point, which keeps the pair
                // ordered.
                lowerPointPrice = Math.Min(upperPointPrice, GetPriceAtY(mousePoint.Y));
                isPlacingLowerPoint = false;
            }
        }
        
        private void HandleMouseMove(object state)
        {
            System.Windows.Forms.MouseEventArgs args = (System.Windows.Forms.MouseEventArgs)state;
            mousePoint.X = args.X;
            mousePoint.Y = args.Y;
            // A repaint is requested on every move so drawing can follow the cursor.
            ChartControl.ChartPanel.Invalidate();
        }
        
        private void SetMenuItemsChecked(string itemName, bool isChecked)
        {
            foreach (System.Windows.Forms.ToolStripMenuItem menuItem in contextMenu.DropDownItems)
            {
                // Top-level items named PriceWidth are skipped. Every other submenu is searched,
                // and each match takes the checked or unchecked colors.
                if (menuItem.Name != "PriceWidth")
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem subItem in menuItem.DropDownItems)
                    {
                        if (subItem.Name != itemName)
                            continue;
                        if (isChecked)
                        {
                            subItem.Checked = true;
                            subItem.BackColor = checkedColor;
                            subItem.ForeColor = checkedTextColor;
                        }
                        else
                        {
                            subItem.Checked = false;
                            subItem.BackColor = uncheckedColor;
                            subItem.ForeColor = uncheckedTextColor;
                        }
                    }
                }
            }
        }
    }
}
