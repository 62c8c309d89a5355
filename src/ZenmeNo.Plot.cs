#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        #region Plot
        public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            base.Plot(graphics, bounds, min, max);
            chartBounds = bounds;
            minPrice = min;
            maxPrice = max;
            lastBarPainted = GetLastBarIndexPainted(this);
            repaintRequested = false;   // the repaint OnMarketDepth asked for is done

            // pixel box of every tick price on screen
            priceBoxes.Clear();
            // Each tick price from min to max gets a pixel box spanning half a tick each way, e.g.
            // tick 0.25 at 100 spans 99.875 to 100.125. Renormalising each step stops
            // floating-point drift. The tickSize > 0 test keeps a zero tick size from looping
            // forever.
            double tickSize = GetMasterInstrumentTickSize(((Instrument)GetInstrument(this)).MasterInstrument);
            for (double price = NormalizeToTick(min); tickSize > 0d && price <= max; price = NormalizeToTick(price + tickSize))
            {
                PriceBox box = new PriceBox();
                box.Top = GetChartYByValue(GetChartControl(this), ((object[])GetBarsArray(this))[0], price + tickSize / 2d);
                box.Bottom = GetChartYByValue(GetChartControl(this), ((object[])GetBarsArray(this))[0], price - tickSize / 2d);
                box.Height = box.Bottom - box.Top;
                priceBoxes[price] = box;
            }

            // Reset each paint. The right margin becomes the larger of rightSideMarginMin and
            // whatever DrawVolumeProfile leaves here.
            requiredRightMargin = 0;
            DrawVolumeProfile(graphics);
            SetChartBarMarginRight(GetChartControl(this), MaxInt(rightSideMarginMin, requiredRightMargin));

            // chart buttons in a row at the top left; the one under the mouse is the one a click works on
            hoveredButtonText = string.Empty;
            Font buttonFont = new Font((FontFamily)GetFontFamily(textFont), MaxInt(1, buttonTextSize));
            int left = bounds.Left + 2;
            foreach (KeyValuePair<double, ButtonZ> buttonEntry in chartButtons)
            {
                string text = buttonEntry.Value.Text;
                SetButtonSwitch(buttonEntry.Value, GetSettingFlag(text));
                // A button is at least chartButtonSize wide, or its text width plus 2 px if wider.
                // Buttons sit 2 px apart.
                int width = MaxInt(chartButtonSize, (int)MeasureText(graphics, text, buttonFont).Width + 2);
                Rectangle button = new Rectangle(left, bounds.Top + 2, width, chartButtonSize);
                // Each button gets its own brush. It is recoloured for contrast before the text is
                // drawn, then disposed.
                SolidBrush buttonBrush = new SolidBrush(buttonEntry.Value.Switch ? checkedColor : backgroundBrush.Color);
                FillRectangleOnGraphics(graphics, buttonBrush, button);
                graphics.DrawRectangle(buttonBorderPen, button);
                if (IsPointWithinBounds(button, 0, 0))
                {
                    hoveredButtonText = text;
                    graphics.DrawRectangle(buttonHighlightPen, button);
                }
                SetBrushColor(buttonBrush, TextColor(buttonBrush.Color));
                DrawTextInRectangle(graphics, text, buttonFont, buttonBrush, ToRectangleF(button), bannerTextFormat);
                DisposeBrush(buttonBrush);
                left += width + 2;
            }
            buttonFont.Dispose();
        }
        #endregion
    }
}
