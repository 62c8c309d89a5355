#region Using declarations
using System;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System.Collections.Generic;

#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {

        #region methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawVolumeProfile(Graphics graphics)
        {
            // The exit comes before any brush or pen is created, so nothing has to be disposed on
            // this path.
            if (compositeEnabled == false)
            {
                return;
            }

            // This brush starts as opaque fill color. It is recolored and replaced for every
            // level, and whatever instance it holds at the end is disposed after the profile loop.
            SolidBrush profileBrush = new SolidBrush(
                    ColorFromArgb(255,
                        compositeHistogramFillColor));

            // The pen draws the extension lines. It is recolored only at the point of control,
            // VWAP, value-area high and low, and those are exactly the levels that go on to draw a
            // line, so the color it carries always matches the level being drawn.
            Pen profileLinePen = new Pen(
                    Color.FromArgb(255,
                        GetBlackColor()),
                    (float) compositeLineWidth);

            // Background brush for the price labels. It starts as gray at alpha 100 and takes the
            // color of the key level being labeled.
            SolidBrush labelBrush = new SolidBrush(
                    ColorFromArgb(100,
                        GetGrayColor()));

            // Set to black before a volume number is drawn and to a contrast color of the label
            // background before a label is drawn.
            SolidBrush textBrush = new SolidBrush(
                    Color.FromArgb(100,
                        Color.Gray));

            // Space the profile needs on the right, for example compLength 120 plus offset 10 plus
            // padding 5 gives 135.
            int requiredMargin = compLength + compositeMarginOffset + rightSidePaddingMin;
            // With margin adjustment on and a display setting other than pooled string 6934,
            // requiredRightMargin can only grow here and is never reduced.
            if (compositeProfileHorizontalDisplay != StringPool.StringTable.GetString(6934) && compositeAdjustMargin)
            {
                requiredRightMargin = MaxInt(requiredRightMargin, requiredMargin);
            }

            graphics.MeasureString(
                StringPool.StringTable.GetString(7426),
                textFont);

            // Profiles are keyed by their start bar, so the entry whose key equals profileStartBar
            // is the current profile.
            foreach (KeyValuePair<int, ZenmeNo.VolumeProfileS> profileEntry in profiles)
            {
                bool isCurrentProfile = profileEntry.Key == profileStartBar;
                // Together with the next test, a profile is drawn when it is current and
                // currentProfileEnabled is set, or when it is historical and
                // historicalProfilesEnabled is set.
                if ((historicalProfilesEnabled || isCurrentProfile))
                {
                    if ((currentProfileEnabled || isCurrentProfile == false))
                    {
                        // levelHeight and priceY are borrowed here for the y pixels of the
                        // profile's high and low. Taking Min and the absolute difference gives the
                        // same box whichever of the two lies higher on screen.
                        levelHeight =
                            ((NinjaTrader.Gui.Chart.ChartControl) GetChartControl(this)).GetYByValue(
                                base.BarsArray[0],
                                GetProfileHighPrice(profileEntry.Value));

                        priceY =
                            GetChartYByValue(
                                base.ChartControl,
                                base.BarsArray[0],
                                GetProfileLowPrice(profileEntry.Value));

                        profileTop = Math.Min(
                                levelHeight,
                                priceY);

                        profileHeight = GetAbsoluteValue(levelHeight - priceY);

                        // x pixel of the profile's start bar on the primary series.
                        profileStartX =
                            base.ChartControl.GetXByBarIdx(
                                (NinjaTrader.Data.Bars) ((object[]) GetBarsArray(this))[0],
                                GetProfileStartBar(profileEntry.Value));

                        profileEndX = GetChartXByBarIndex(
                                GetChartControl(this),
                                base.BarsArray[0],
                                GetProfileEndBar(profileEntry.Value));

                        // The box width is always compLength pixels to the right of the start bar,
                        // whatever the profile's end bar is.
                        profileEndX = profileStartX + compLength;
                        profileLeft = Math.Min(
                                profileStartX,
                                profileEndX);

                        profileWidth = Math.Abs(
                                profileEndX - profileStartX);

                        // levelWidth holds the box's right edge for now and gets a per-level width
                        // in the second pass.
                        levelWidth = Math.Max(
                                profileStartX,
                                profileEndX);

                        // Bounding box of the whole profile, used to place the two buttons.
                        // drawRect is rebuilt for every level afterwards.
                        drawRect = new Rectangle(
                                profileLeft,
                                profileTop,
                                profileWidth,
                                profileHeight);

                        // Both buttons are 22 px wide and chartButtonSize high, and sit above the
                        // box top. For example, with Top 200, offset Y 0 and size 16 they start at
                        // y 178. The second button starts 27 px to the right of the first.
                        int buttonWidth = 22;
                        int buttonMargin = 6;
                        profileButtonRect = new Rectangle(
                                drawRect.Left + profileButtonOffsetX,
                                drawRect.Top - profileButtonOffsetY - buttonMargin - chartButtonSize,
                                buttonWidth,
                                chartButtonSize);

                        profileButton2Rect = new Rectangle(
                                drawRect.Left + profileButtonOffsetX + buttonWidth + 1 + 4,
                                drawRect.Top - profileButtonOffsetY - buttonMargin - chartButtonSize,
                                buttonWidth,
                                chartButtonSize);

                        volumeTextFormat = rightTextFormat;

                        if (compositeProfileHorizontalDisplay == StringPool.StringTable.GetString(6934)
                            && currentProfileEnabled == true)
                        {
                            if (isCurrentProfile 
                                && compositeAdjustMargin 
                                && compositeDrawOnTop)
                            {
                                volumeTextFormat = centerTextFormat;

                                // Only for the current profile drawn on top with margin adjustment
                                // in mode 6934. When its start lies left of the chart area, a
                                // strip of the chart's own back color is painted from the surface
                                // origin to clear what lies behind the profile.
                                if (profileStartX < chartBounds.Left)
                                {
                                    Rectangle bgrect =
                                        new Rectangle(
                                            0, 0,
                                            compLength + rightSidePaddingMin,
                                            chartBounds.Height + 10);

                                    SolidBrush bgBrush =
                                        new SolidBrush(
                                            ((System.Windows.Forms.Control) base.ChartControl).BackColor);
                                    if (base.InHitTest == false)
                                    {
                                        graphics.FillRectangle(
                                            bgBrush,
                                            bgrect);
                                    }
                                    // The brush is disposed even when nothing was filled because
                                    // of a hit test, and the flag is set in either case.
                                    DisposeBrush(bgBrush);
                                    profileBackgroundDrawn = true;
                                }
                            }
                        }

                        // The outline lists are shared fields and are cleared for each profile, so
                        // points never carry over from one profile to the next.
                        upperPoints.Clear();
                        ClearPointList(valueAreaPoints);
                        ClearPointList(lowerPoints);
                        // First pass over the levels: it finds the largest and smallest level
                        // volume within minPrice to maxPrice and the widest volume number. If no
                        // level is in range, max stays 0 and min stays at its start value, and the
                        // shade divisor is then held at 1.
                        int maxNumberWidth = 0;
                        double maxVolume = 0;
                        double minVolume = 99999999;

                        {
                            foreach (
                                KeyValuePair<double, ZenmeNo.VolumeAtBA> levelEntry in
                                    profileEntry.Value.AllVolume)
                            {
                                if (levelEntry.Key >= minPrice &&
                                    levelEntry.Key <= maxPrice)
                                {
                                    double levelVolume = GetVolumeAskSize(levelEntry.Value) + GetVolumeBidSize(levelEntry.Value);
                                    maxVolume = Math.Max(maxVolume, levelVolume);
                                    minVolume = Math.Min(minVolume, levelVolume);
                                    // Text width is measured only when volume numbers are drawn,
                                    // so maxNumberWidth stays 0 otherwise.
                                    if (!drawVolumeNumbers)
                                        continue;
                                    volumeFont = textFont;
                                    // A font smaller by volumeFontShrink is built for each level
                                    // and disposed right after it is measured.
                                    volumeFont = new Font(
                                            (FontFamily) GetFontFamily(volumeFont),
                                            GetFontSize(volumeFont) - volumeFontShrink,
                                            volumeFont.Style);
                                    SizeF levelVolumeSize =
                                        MeasureText(
                                            graphics,
                                            levelVolume.ToString(),
                                            volumeFont);
                                    // The Max is taken in float and then truncated, so widths 23.4
                                    // and then 31.7 leave maxNumberWidth at 23 and then 31.
                                    maxNumberWidth = (int) Math.Max((float) maxNumberWidth, levelVolumeSize.Width);
                                    volumeFont.Dispose();
                                }
                            }
                        }

                        // Second pass: every level is laid out and filled, including levels
                        // outside minPrice to maxPrice.
                        foreach (
                            KeyValuePair<double, ZenmeNo.VolumeAtBA> level in
                                profileEntry.Value.AllVolume)
                        {
                            // While the profile starts after the last painted bar, every one of
                            // its levels is skipped, so it draws nothing and its outline lists
                            // stay empty.
                            if (GetProfileStartBar(profileEntry.Value) > lastBarPainted)
                            {
                                continue;
                            }

                            // Top and bottom pixel of this level's price box, each shifted up by
                            // one, chosen by two pooled selector strings.
                            levelTop = GetPriceBoxValue(level.Key, StringPool.StringTable.GetString(7362)) - 1;
                            levelBottom = GetPriceBoxValue(level.Key, StringPool.StringTable.GetString(7372)) - 1;
                            levelHeight = levelBottom - levelTop;
                            priceY = GetChartYByValue(
                                    GetChartControl(this),
                                    ((object[]) GetBarsArray(this))[0],
                                    level.Key);
                            // profileWidth now holds the histogram width, one pixel less than
                            // compLength.
                            profileWidth = compLength - 1;

                            // The number column is the widest number plus 4 px. In the mode
                            // compared against pooled string 6968 there is no column.
                            int numberAreaWidth = maxNumberWidth + 4;
                            if (compositeProfileDisplayMode == StringPool.StringTable.GetString(6968))
                            {
                                numberAreaWidth = 0;
                            }

                            // Bars are scaled so the point-of-control volume fills the bar area.
                            // For example, compLength 121 gives width 120, and a 31 px number
                            // gives a 35 px column and an 85 px bar area. With point-of-control
                            // volume 17, ask 6 and bid 4, that is 5 px per unit, a 50 px ask bar,
                            // a 20 px bid bar and levelWidth 85.
                            int barAreaWidth = profileWidth - numberAreaWidth;
                            double totalVolume = level.Value.AskSize + GetVolumeBidSize(level.Value);
                            double widthPerVolume = barAreaWidth / GetProfilePocVolume(profileEntry.Value);
                            levelWidth =
                                numberAreaWidth + (int) RoundTo((float) totalVolume * widthPerVolume,
                                                     0);
                            int askWidth =
                                (int) RoundTo((float) GetVolumeAskSize(level.Value) * widthPerVolume,
                                                      0);
                            int bidWidth =
                                (int) RoundTo((float) level.Value.BidSize * widthPerVolume,
                                                      0);

                            // Volume is mapped linearly onto 10 to 90 percent alpha. For example,
                            // min 100 and max 900 give a factor of 0.1, so a level of 500 gets
                            // shade 50, about alpha 127. Levels outside the measured range can
                            // fall beyond 10 to 90, so the result is clamped to 0 to 100.
                            double minShade = 10d;
                            double maxShade = 90d;
                            double shadeFactor = (maxShade - minShade) / Math.Max(maxVolume - minVolume, 1d);
                            double shade = Math.Round(minShade + shadeFactor * (totalVolume - minVolume), 0);
                            shade = Math.Min(100d, Math.Max(shade, 0d));

                            // Default layout starting from the profile's left edge: number column,
                            // then ask bar, then bid bar. drawRect spans the whole level less one
                            // pixel.
                            drawRect = new Rectangle(
                                    profileLeft,
                                    levelTop,
                                    levelWidth - 1,
                                    levelHeight);

                            Rectangle numberRect = new Rectangle(
                                    profileLeft,
                                    levelTop,
                                    numberAreaWidth,
                                    levelHeight);

                            Rectangle askRect = new Rectangle(
                                    profileLeft + numberAreaWidth,
                                    levelTop,
                                    askWidth,
                                    levelHeight);

                            Rectangle bidRect = new Rectangle(
                                    profileLeft + numberAreaWidth + askWidth,
                                    levelTop,
                                    bidWidth,
                                    levelHeight);

                            // The current profile's bars and box are anchored to the chart's right
                            // edge. Its number column stays at profileLeft unless the mode 6934
                            // branch below rebuilds everything.
                            if (isCurrentProfile)
                            {
                                askRect = new Rectangle(
                                        chartBounds.Right - levelWidth,
                                        levelTop,
                                        askWidth,
                                        levelHeight);
                                bidRect = new Rectangle(
                                        chartBounds.Right - levelWidth + askWidth,
                                        levelTop,
                                        bidWidth,
                                        levelHeight);
                                drawRect = new Rectangle(
                                        chartBounds.Right - levelWidth,
                                        levelTop,
                                        levelWidth,
                                        levelHeight);

                                if (StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6934)))
                                {
                                    // In mode 6934 the rows start at the larger of the chart's
                                    // left edge and the profile's start x. For example, a start x
                                    // of -40 becomes 0, and a start x of 300 stays 300.
                                    leftDisplayX = chartBounds.Left;
                                    if (profileStartX > chartBounds.Left)
                                    {
                                        leftDisplayX = MaxInt(chartBounds.Left, profileStartX);
                                    }
                                    drawRect = new Rectangle(
                                            leftDisplayX,
                                            levelTop,
                                            levelWidth - 1,
                                            levelHeight);
                                    numberRect = new Rectangle(
                                            leftDisplayX,
                                            levelTop,
                                            numberAreaWidth,
                                            levelHeight);
                                    askRect = new Rectangle(
                                            leftDisplayX + numberAreaWidth,
                                            levelTop,
                                            askWidth,
                                            levelHeight);
                                    bidRect = new Rectangle(
                                            leftDisplayX + numberAreaWidth + askWidth,
                                            levelTop,
                                            bidWidth,
                                            levelHeight);
                                }
                            }

                            // The outline point sits on the end of the row that moves with volume.
                            // For the right-anchored current profile in mode 6920 that end is the
                            // left edge.
                            outlineX = drawRect.Left + drawRect.Width;

                            if (isCurrentProfile && compositeProfileHorizontalDisplay == StringPool.StringTable.GetString(6920))
                            {
                                outlineX = drawRect.Left;
                            }

                            // A level equal to the value-area low goes into both the lower list
                            // and the value-area list, so those two polygons share that edge.
                            if (level.Key >= profileEntry.Value.VAH)
                            {
                                upperPoints.Add(
                                    new System.Drawing.Point(
                                        outlineX,
                                        priceY));
                            }

                            if (level.Key <= GetProfileValueAreaLow(profileEntry.Value))
                            {
                                lowerPoints.Add(
                                    new System.Drawing.Point(
                                        outlineX,
                                        priceY));
                            }

                            if (level.Key >= GetProfileValueAreaLow(profileEntry.Value) &&
                                level.Key <= GetProfileValueAreaHigh(profileEntry.Value))
                            {
                                valueAreaPoints.Add(
                                    new System.Drawing.Point(
                                        outlineX,
                                        priceY));
                            }

                            // Only the first matching case applies, in the order point of control,
                            // VWAP, value-area high, value-area low, cluster band, inside the
                            // value area, and everything else. Only the first four keep drawLabel
                            // true, set the label text and recolor the pen and label brush.
                            bool drawLabel = true;
                            string labelText = string.Empty;

                            if (level.Key == GetProfilePointOfControl(profileEntry.Value))
                            {
                                // Opacity is a percent turned into alpha, so 60 becomes 153.
                                SetBrushColor(profileBrush, 
                                        ColorFromArgb(
                                            (int) (compositeHistogramOpacity / 100d * 255d), 
                                            compositeHistogramPocColor));
                                SetPenColor(profileLinePen, compositeHistogramPocColor);
                                labelBrush.Color = compositeHistogramPocColor;
                                labelText = StringPool.StringTable.GetString(3072);
                            }
                            else if (level.Key == GetProfileVwap(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush, 
                                        Color.FromArgb(
                                            (int) (compositeHistogramOpacity / 100d * 255d), 
                                            histogramVwapColor));
                                profileLinePen.Color = histogramVwapColor;
                                SetBrushColor(labelBrush, histogramVwapColor);
                                labelText = StringPool.StringTable.GetString(3116);
                            }
                            else if (level.Key == GetProfileValueAreaHigh(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush, 
                                        Color.FromArgb(
                                            (int) (compositeHistogramOpacity / 100d * 255d), 
                                            histogramVahColor));
                                SetPenColor(profileLinePen, histogramVahColor);
                                labelBrush.Color = histogramVahColor;
                                labelText = StringPool.StringTable.GetString(7432);
                            }
                            else if (level.Key == profileEntry.Value.VAL)
                            {
                                profileBrush.Color =
                                    Color.FromArgb(
                                        (int) (compositeHistogramOpacity / 100d * 255d),
                                        histogramValColor);
                                SetPenColor(profileLinePen, histogramValColor);
                                SetBrushColor(labelBrush, histogramValColor);
                                labelText = StringPool.StringTable.GetString(7442);
                            }
                            else if (level.Key >= GetClusterBottom(profileEntry.Value) &&
                                     level.Key <= GetClusterTop(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush,
                                        ColorFromArgb(
                                            (int) (compositeHistogramOpacity / 100d * 255d),
                                            compositeHistogramClusterColor));
                                drawLabel = false;
                            }
                            else if (level.Key > GetProfileValueAreaLow(profileEntry.Value) &&
                                     level.Key < GetProfileValueAreaHigh(profileEntry.Value))
                            {
                                drawLabel = false;
                                profileBrush.Color =
                                    ColorFromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        compositeHistogramFillColor);

                                if (useValueAreaColor)
                                {
                                    profileBrush.Color =
                                        ColorFromArgb(
                                            (int) (ClampToPercent(shade) / 100d * 255d),
                                            compositeHistogramVaColor);
                                }
                            }
                            else
                            {
                                drawLabel = false;
                                profileBrush.Color =
                                    ColorFromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        compositeHistogramFillColor);
                            }

                            // Each part of the level is filled with a fresh brush, and the
                            // previous one is disposed first. The whole row gets an opaque
                            // candleBackFill background.
                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    ColorFromArgb(255,
                                        candleBackFill));
                            FillRectangleOnGraphics(graphics, profileBrush, drawRect);

                            // The number column uses the number color at the level's shade alpha.
                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    Color.FromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        compositeHistogramNumberColor));
                            graphics.FillRectangle(profileBrush, numberRect);

                            // The ask part is filled in the value-area-high color and the bid part
                            // in the value-area-low color, both at shade alpha.
                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    Color.FromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        histogramVahColor));
                            graphics.FillRectangle(profileBrush, askRect);

                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    ColorFromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        histogramValColor));
                            FillRectangleOnGraphics(graphics, profileBrush, bidRect);

                            // Outside mode 6968 the level's total volume is written into the row
                            // in black. It is centered, or right-aligned in mode 6920.
                            if (StringsDiffer(compositeProfileDisplayMode, StringPool.StringTable.GetString(6968)))
                            {
                                SetBrushColor(textBrush, GetBlackColor());
                                graphics.MeasureString(totalVolume.ToString(), textFont);
                                volumeTextFormat = centerTextFormat;

                                if (StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6920)))
                                {
                                    volumeTextFormat = rightTextFormat;
                                }

                                volumeFont = textFont;
                                volumeFont = new Font(
                                        volumeFont.FontFamily,
                                        GetFontSize(volumeFont) - volumeFontShrink,
                                        volumeFont.Style);

                                if (base.InHitTest == false)
                                {
                                    DrawTextInRectangle(
                                        graphics,
                                        totalVolume.ToString(),
                                        volumeFont,
                                        textBrush,
                                        drawRect,
                                        volumeTextFormat);
                                }
                                volumeFont.Dispose();
                            }

                            // Everything below applies only to labeled key levels and only when
                            // the chart is not hit testing.
                            if (IsInHitTest(this) || drawLabel == false)
                            {
                                continue;
                            }

                            // The label is the key-level name, a pooled separator and the price
                            // formatted with priceFormat.
                            labelText = (string) ConcatThree(
                                    labelText,
                                    StringPool.StringTable.GetString(7842),
                                    level.Key.ToString(priceFormat));
                            SizeF labelSize = MeasureText(graphics, labelText, textFont);
                            // The line ends at the profile's end bar, but never short of the row's
                            // right edge. For the current profile in mode 6934 it runs to the
                            // chart's right edge.
                            profileEndX =
                                ((NinjaTrader.Gui.Chart.ChartControl) GetChartControl(this)).GetXByBarIdx(
                                    (NinjaTrader.Data.Bars) ((object[]) GetBarsArray(this))[0],
                                    GetProfileEndBar(profileEntry.Value));

                            if (drawRect.Right > profileEndX)
                            {
                                profileEndX = drawRect.Right;
                            }

                            if (isCurrentProfile
                                && StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6934)))
                            {
                                profileEndX = chartBounds.Right;
                            }

                            if (compLineExtendEnabled)
                            {
                                graphics.DrawLine(profileLinePen, drawRect.Right, priceY, profileEndX - 1, priceY);
                            }

                            // The label box is 4 px wider than its text and 17 px high, centered
                            // on the level's y.
                            int labelWidth = (int) labelSize.Width + 4;
                            int labelHalfHeight = 8;

                            if (compLineLabels == false)
                            {
                                continue;
                            }

                            // The label sits against the line end, or at the profile start when
                            // extension lines are off.
                            drawRect = new Rectangle(
                                    profileEndX - labelWidth,
                                    priceY - labelHalfHeight,
                                    labelWidth,
                                    1 + labelHalfHeight + labelHalfHeight);

                            if (compLineExtendEnabled == false)
                            {
                                drawRect = new Rectangle(
                                        profileStartX,
                                        priceY - labelHalfHeight,
                                        labelWidth,
                                        1 + labelHalfHeight + labelHalfHeight);
                            }

                            graphics.FillRectangle(labelBrush, drawRect);
                            // The text color is derived from the label's background color so the
                            // text stays readable.
                            SetBrushColor(textBrush, TextColor(labelBrush.Color));
                            DrawTextInRectangle(
                                graphics,
                                labelText,
                                textFont,
                                textBrush,
                                ToRectangleF(drawRect),
                                bannerTextFormat);
                        }

                        // In mode 6968 the collected points are filled as step polygons from a
                        // base x. drawRect holds whatever the last level left in it, either its
                        // row box or its label box.
                        if (compositeProfileDisplayMode == StringPool.StringTable.GetString(6968))
                        {
                            int polygonBaseX = drawRect.Left;

                            if (isCurrentProfile && StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6920)))
                            {
                                polygonBaseX = drawRect.Right;
                            }

                            // Anti-aliasing is switched on only for the polygons and afterwards
                            // set back to Default.
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;

                            SetBrushColor(profileBrush, ColorFromArgb(
                                    (int) (compositeHistogramOpacity / 100d * 255d),
                                    compositeHistogramFillColor));
                            if (IsInHitTest(this) == false
                                &&
                                upperPoints.Count > 0
                            )
                            {
                                FillPolygonOnGraphics(graphics, profileBrush, BuildStepPoints(upperPoints, polygonBaseX));
                            }

                            if (IsInHitTest(this) == false
                                &&
                                lowerPoints.Count > 0
                            )
                            {
                                FillPolygonOnGraphics(graphics, profileBrush, BuildStepPoints(lowerPoints, polygonBaseX));
                            }

                            // The value-area polygon takes the value-area color when
                            // useValueAreaColor is set, and otherwise the same fill as the upper
                            // and lower polygons.
                            if (useValueAreaColor)
                            {
                                SetBrushColor(profileBrush, Color.FromArgb(
                                        (int) (compositeHistogramOpacity / 100d * 255d),
                                        compositeHistogramVaColor));
                            }
                            if (!(base.InHitTest) &&
                                CountPointList(valueAreaPoints) > 0)
                            {
                                graphics.FillPolygon(
                                    profileBrush,
                                    BuildStepPoints(valueAreaPoints, polygonBaseX));
                            }
                            graphics.SmoothingMode = SmoothingMode.Default;
                        }
                    }
                }
            }

            // Releases the last brush instance the loops left in profileBrush, then the pen and
            // the two label brushes.
            DisposeBrush(profileBrush);

            profileLinePen.Dispose();
            labelBrush.Dispose();
            textBrush.Dispose();
        }
        #endregion
    }
}
