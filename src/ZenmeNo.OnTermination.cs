/*
 * Tears down the indicator's chart additions and drives its periodic repaints. OnTermination
 * removes the context-menu entry, disposes drawing objects, puts back saved chart-style colours,
 * unhooks the panel's mouse and key handlers and stops the refresh timer. OnRefreshTick
 * invalidates the chart panel only if at least one second has passed since the last repaint and
 * CanRefresh reports a connected, in-session feed.
 */
namespace NinjaTrader.Indicator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NinjaTrader.Data;
    using NinjaTrader.Cbi;
    using NinjaTrader.Gui.Chart;

    public partial class ZenmeNo : Indicator
    {
        protected override void OnTermination()
        {
            if (contextMenu != null)
            {
                // The menu item is removed by its key before the menu itself is disposed.
                toolStrip.Items.RemoveByKey(StringPool.StringTable.GetString(2218));
                contextMenu.Dispose();
            }

            if (this.ChartControl != null)
            {
                // These brushes and pens are disposed only when a chart exists, while the objects
                // at the end of the method are disposed either way.
                backgroundBrush.Dispose();
                buttonBorderPen.Dispose();
                axisBrush.Dispose();
                buttonHighlightPen.Dispose();

                this.ChartControl.ChartStyle.Pen.Color = TextColor(this.ChartControl.BackColor);
                this.ChartControl.ChartStyle.Pen2.Color = TextColor(this.ChartControl.BackColor);
                this.ChartControl.ChartStyle.UpColor = Color.LightGreen;
                this.ChartControl.ChartStyle.DownColor = Color.Red;

                // These assignments leave the style with the colours held in the saved fields.
                this.ChartControl.ChartStyle.Pen.Color = chartStylePenColor;
                this.ChartControl.ChartStyle.Pen2.Color = chartStylePen2Color;
                this.ChartControl.ChartStyle.UpColor = chartStyleUpColor;
                this.ChartControl.ChartStyle.DownColor = chartStyleDownColor;

                // Removing a freshly built delegate works because removal matches on target and
                // method, not on the delegate instance.
                this.ChartControl.ChartPanel.MouseUp -= new MouseEventHandler(this.OnMouseUp);
                this.ChartControl.ChartPanel.MouseMove -= new MouseEventHandler(this.OnMouseMove);
                this.ChartControl.ChartPanel.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                this.ChartControl.ChartPanel.MouseLeave -= new EventHandler(this.OnMouseLeave);
                this.ChartControl.ChartPanel.KeyUp -= new KeyEventHandler(this.OnKeyUp);
            }

            backgroundBrush2.Dispose();
            labelFont.Dispose();
            stringFormat.Dispose();

            if (refreshTimer != null)
            {
                refreshTimer.Enabled = false;
                // Nulling the timer makes a second call skip this block.
                refreshTimer = null;
            }
        }

        private bool CanRefresh()
        {
            // Each check returns early, so later checks never dereference a missing chart, bars or
            // market data.
            if (this.ChartControl == null)
                return false;
            Bars bars = this.Bars;
            if (bars == null)
                return false;
            if (bars.Count <= 0)
                return false;
            if (bars.MarketData == null)
                return false;
            if (bars.MarketData.Connection.PriceStatus != ConnectionStatus.Connected)
                return false;
            if (!IsInSession(bars.Session, this.GetCurrentTime(), bars.Period, true, bars.BarsType))
                return false;
            return true;
        }

        private DateTime GetCurrentTime()
        {
            DateTime time;
            // In replay the connection's clock is used, so the session check follows replayed
            // time.
            if (this.Bars.MarketData.Connection.Options.Provider == Provider.Replay)
                time = this.Bars.MarketData.Connection.Now;
            else
                time = DateTime.Now;
            // Drops the fraction of a second, for example 10:15:30.750 becomes 10:15:30.000.
            if (time.Millisecond > 0)
                time = Globals.MinDate.AddSeconds((double)(long)Math.Floor(time.Subtract(Globals.MinDate).TotalSeconds));
            return time;
        }

        private void OnRefreshTick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            TimeSpan timeSpan = now.Subtract(this.lastUpdateTime);
            if (timeSpan.TotalSeconds < 1)
                return;
            if (!this.CanRefresh())
                return;
            this.ChartControl.ChartPanel.Invalidate();
            // The timestamp moves only after a real invalidate, so skipped ticks don't restart the
            // one-second window.
            this.lastUpdateTime = DateTime.Now;
        }
    }
}
