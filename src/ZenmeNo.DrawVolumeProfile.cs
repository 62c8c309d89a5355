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
        private void DrawVolumeProfile(Graphics e)
        {
            if (UrK1regX1R == false)
            {
                return;
            }

            SolidBrush profileBrush = new SolidBrush(
                    ColorFromArgb(255,
                        compositeHistogramFillColor));

            Pen profileLinePen = new Pen(
                    Color.FromArgb(255,
                        GetBlackColor()),
                    (float) compositeLineWidth);

            SolidBrush labelBrush = new SolidBrush(
                    ColorFromArgb(100,
                        GetGrayColor()));

            SolidBrush textBrush = new SolidBrush(
                    Color.FromArgb(100,
                        Color.Gray));

            int requiredMargin = compLength + WSZ91kcsQj + rightSidePaddingMin;
            if (compositeProfileHorizontalDisplay != StringPool.StringTable.GetString(6934) && compositeAdjustMargin)
            {
                u0WEmfGcMW = MaxInt(u0WEmfGcMW, requiredMargin);
            }

            e.MeasureString(
                StringPool.StringTable.GetString(7426),
                textFont);

            foreach (KeyValuePair<int, ZenmeNo.VolumeProfileS> profileEntry in profiles)
            {
                bool isCurrentProfile = profileEntry.Key == profileStartBar;
                if ((historicalProfilesEnabled || isCurrentProfile))
                {
                    if ((currentProfileEnabled || isCurrentProfile == false))
                    {
                        oSC9c1R3Kp =
                            ((NinjaTrader.Gui.Chart.ChartControl) GetChartControl(this)).GetYByValue(
                                base.BarsArray[0],
                                GetProfileHighPrice(profileEntry.Value));

                        Igv9sKGJYt =
                            GetChartYByValue(
                                base.ChartControl,
                                base.BarsArray[0],
                                GetProfileLowPrice(profileEntry.Value));

                        jhM96xMg4i = Math.Min(
                                oSC9c1R3Kp,
                                Igv9sKGJYt);

                        CHc9japlWD = GetAbsoluteValue(oSC9c1R3Kp - Igv9sKGJYt);

                        X6j9Ur4c7U =
                            base.ChartControl.GetXByBarIdx(
                                (NinjaTrader.Data.Bars) ((object[]) GetBarsArray(this))[0],
                                GetProfileStartBar(profileEntry.Value));

                        hEp9NfKDA2 = GetChartXByBarIndex(
                                GetChartControl(this),
                                base.BarsArray[0],
                                GetVolumeTend(profileEntry.Value));

                        hEp9NfKDA2 = X6j9Ur4c7U + compLength;
                        jhC9A9Vxwb = Math.Min(
                                X6j9Ur4c7U,
                                hEp9NfKDA2);

                        L4a9C9lPNK = Math.Abs(
                                hEp9NfKDA2 - X6j9Ur4c7U);

                        uSo9bJ0Sj0 = Math.Max(
                                X6j9Ur4c7U,
                                hEp9NfKDA2);

                        K3a8CG8aHN = new Rectangle(
                                jhC9A9Vxwb,
                                jhM96xMg4i,
                                L4a9C9lPNK,
                                CHc9japlWD);

                        int buttonWidth = 22;
                        int buttonMargin = 6;
                        tY5nThlEiM = new Rectangle(
                                K3a8CG8aHN.Left + mPH9nkSd1O,
                                K3a8CG8aHN.Top - ejO9WLDdK1 - buttonMargin - chartButtonSize,
                                buttonWidth,
                                chartButtonSize);

                        hklnwW7PIk = new Rectangle(
                                K3a8CG8aHN.Left + mPH9nkSd1O + buttonWidth + 1 + 4,
                                K3a8CG8aHN.Top - ejO9WLDdK1 - buttonMargin - chartButtonSize,
                                buttonWidth,
                                chartButtonSize);

                        R3wWRflXu4 = rightTextFormat;

                        if (compositeProfileHorizontalDisplay == StringPool.StringTable.GetString(6934)
                            && currentProfileEnabled == true)
                        {
                            if (isCurrentProfile 
                                && compositeAdjustMargin 
                                && compositeDrawOnTop)
                            {
                                R3wWRflXu4 = centerTextFormat;

                                if (X6j9Ur4c7U < chartBounds.Left)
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
                                        e.FillRectangle(
                                            bgBrush,
                                            bgrect);
                                    }
                                    DisposeBrush(bgBrush);
                                    h6x9RUYnbI = true;
                                }
                            }
                        }

                        H2RE2pdvRY.Clear();
                        ClearPointList(HSfEi2HP52);
                        ClearPointList(DsNEzCDB84);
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
                                    if (!drawVolumeNumbers)
                                        continue;
                                    NAJ8S7cl9n = textFont;
                                    NAJ8S7cl9n = new Font(
                                            (FontFamily) GetFontFamily(NAJ8S7cl9n),
                                            GetFontSize(NAJ8S7cl9n) - GE2978nxoI,
                                            NAJ8S7cl9n.Style);
                                    SizeF levelVolumeSize =
                                        I22lkKKE2gepkRDIQUt(
                                            e,
                                            levelVolume.ToString(),
                                            NAJ8S7cl9n);
                                    maxNumberWidth = (int) Math.Max((float) maxNumberWidth, levelVolumeSize.Width);
                                    NAJ8S7cl9n.Dispose();
                                }
                            }
                        }

                        foreach (
                            KeyValuePair<double, ZenmeNo.VolumeAtBA> level in
                                profileEntry.Value.AllVolume)
                        {
                            if (GetProfileStartBar(profileEntry.Value) > PWc9JVOqoR)
                            {
                                continue;
                            }

                            LTn9QMikx6 = GetPriceBoxValue(level.Key, StringPool.StringTable.GetString(7362)) - 1;
                            vVb9hSR0hg = GetPriceBoxValue(level.Key, StringPool.StringTable.GetString(7372)) - 1;
                            oSC9c1R3Kp = vVb9hSR0hg - LTn9QMikx6;
                            Igv9sKGJYt = GetChartYByValue(
                                    GetChartControl(this),
                                    ((object[]) GetBarsArray(this))[0],
                                    level.Key);
                            L4a9C9lPNK = compLength - 1;

                            int numberAreaWidth = maxNumberWidth + 4;
                            if (compositeProfileDisplayMode == StringPool.StringTable.GetString(6968))
                            {
                                numberAreaWidth = 0;
                            }

                            int barAreaWidth = L4a9C9lPNK - numberAreaWidth;
                            double totalVolume = level.Value.AskSize + GetVolumeBidSize(level.Value);
                            double widthPerVolume = barAreaWidth / GetProfilePocVolume(profileEntry.Value);
                            uSo9bJ0Sj0 =
                                numberAreaWidth + (int) RoundTo((float) totalVolume * widthPerVolume,
                                                     0);
                            int askWidth =
                                (int) RoundTo((float) GetVolumeAskSize(level.Value) * widthPerVolume,
                                                      0);
                            int bidWidth =
                                (int) RoundTo((float) level.Value.BidSize * widthPerVolume,
                                                      0);

                            double minShade = 10d;
                            double maxShade = 90d;
                            double shadeFactor = (maxShade - minShade) / Math.Max(maxVolume - minVolume, 1d);
                            double shade = Math.Round(minShade + shadeFactor * (totalVolume - minVolume), 0);
                            shade = Math.Min(100d, Math.Max(shade, 0d));

                            K3a8CG8aHN = new Rectangle(
                                    jhC9A9Vxwb,
                                    LTn9QMikx6,
                                    uSo9bJ0Sj0 - 1,
                                    oSC9c1R3Kp);

                            Rectangle numberRect = new Rectangle(
                                    jhC9A9Vxwb,
                                    LTn9QMikx6,
                                    numberAreaWidth,
                                    oSC9c1R3Kp);

                            Rectangle askRect = new Rectangle(
                                    jhC9A9Vxwb + numberAreaWidth,
                                    LTn9QMikx6,
                                    askWidth,
                                    oSC9c1R3Kp);

                            Rectangle bidRect = new Rectangle(
                                    jhC9A9Vxwb + numberAreaWidth + askWidth,
                                    LTn9QMikx6,
                                    bidWidth,
                                    oSC9c1R3Kp);

                            if (isCurrentProfile)
                            {
                                askRect = new Rectangle(
                                        chartBounds.Right - uSo9bJ0Sj0,
                                        LTn9QMikx6,
                                        askWidth,
                                        oSC9c1R3Kp);
                                bidRect = new Rectangle(
                                        chartBounds.Right - uSo9bJ0Sj0 + askWidth,
                                        LTn9QMikx6,
                                        bidWidth,
                                        oSC9c1R3Kp);
                                K3a8CG8aHN = new Rectangle(
                                        chartBounds.Right - uSo9bJ0Sj0,
                                        LTn9QMikx6,
                                        uSo9bJ0Sj0,
                                        oSC9c1R3Kp);

                                if (StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6934)))
                                {
                                    B9p9gqxb65 = chartBounds.Left;
                                    if (X6j9Ur4c7U > chartBounds.Left)
                                    {
                                        B9p9gqxb65 = MaxInt(chartBounds.Left, X6j9Ur4c7U);
                                    }
                                    K3a8CG8aHN = new Rectangle(
                                            B9p9gqxb65,
                                            LTn9QMikx6,
                                            uSo9bJ0Sj0 - 1,
                                            oSC9c1R3Kp);
                                    numberRect = new Rectangle(
                                            B9p9gqxb65,
                                            LTn9QMikx6,
                                            numberAreaWidth,
                                            oSC9c1R3Kp);
                                    askRect = new Rectangle(
                                            B9p9gqxb65 + numberAreaWidth,
                                            LTn9QMikx6,
                                            askWidth,
                                            oSC9c1R3Kp);
                                    bidRect = new Rectangle(
                                            B9p9gqxb65 + numberAreaWidth + askWidth,
                                            LTn9QMikx6,
                                            bidWidth,
                                            oSC9c1R3Kp);
                                }
                            }

                            GVGENCbrI9 = K3a8CG8aHN.Left + K3a8CG8aHN.Width;

                            if (isCurrentProfile && compositeProfileHorizontalDisplay == StringPool.StringTable.GetString(6920))
                            {
                                GVGENCbrI9 = K3a8CG8aHN.Left;
                            }

                            if (level.Key >= profileEntry.Value.VAH)
                            {
                                H2RE2pdvRY.Add(
                                    new System.Drawing.Point(
                                        GVGENCbrI9,
                                        Igv9sKGJYt));
                            }

                            if (level.Key <= GetProfileValueAreaLow(profileEntry.Value))
                            {
                                DsNEzCDB84.Add(
                                    new System.Drawing.Point(
                                        GVGENCbrI9,
                                        Igv9sKGJYt));
                            }

                            if (level.Key >= GetProfileValueAreaLow(profileEntry.Value) &&
                                level.Key <= GetProfileValueAreaHigh(profileEntry.Value))
                            {
                                HSfEi2HP52.Add(
                                    new System.Drawing.Point(
                                        GVGENCbrI9,
                                        Igv9sKGJYt));
                            }

                            bool drawLabel = true;
                            string labelText = string.Empty;

                            if (level.Key == GetProfilePointOfControl(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush, 
                                        ColorFromArgb(
                                            (int) (YDLYq9jatr / 100d * 255d), 
                                            compositeHistogramPocColor));
                                SetPenColor(profileLinePen, compositeHistogramPocColor);
                                labelBrush.Color = compositeHistogramPocColor;
                                labelText = StringPool.StringTable.GetString(3072);
                            }
                            else if (level.Key == GetProfileVwap(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush, 
                                        Color.FromArgb(
                                            (int) (YDLYq9jatr / 100d * 255d), 
                                            histogramVwapColor));
                                profileLinePen.Color = histogramVwapColor;
                                SetBrushColor(labelBrush, histogramVwapColor);
                                labelText = StringPool.StringTable.GetString(3116);
                            }
                            else if (level.Key == GetProfileValueAreaHigh(profileEntry.Value))
                            {
                                SetBrushColor(profileBrush, 
                                        Color.FromArgb(
                                            (int) (YDLYq9jatr / 100d * 255d), 
                                            histogramVahColor));
                                SetPenColor(profileLinePen, histogramVahColor);
                                labelBrush.Color = histogramVahColor;
                                labelText = StringPool.StringTable.GetString(7432);
                            }
                            else if (level.Key == profileEntry.Value.VAL)
                            {
                                profileBrush.Color =
                                    Color.FromArgb(
                                        (int) (YDLYq9jatr / 100d * 255d),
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
                                            (int) (YDLYq9jatr / 100d * 255d),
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

                                if (qAsY6D4HAy)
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

                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    ColorFromArgb(255,
                                        candleBackFill));
                            FillRectangle2(e, profileBrush, K3a8CG8aHN);

                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    Color.FromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        compositeHistogramNumberColor));
                            e.FillRectangle(profileBrush, numberRect);

                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    Color.FromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        histogramVahColor));
                            e.FillRectangle(profileBrush, askRect);

                            DisposeBrush(profileBrush);
                            profileBrush = new SolidBrush(
                                    ColorFromArgb(
                                        (int) (ClampToPercent(shade) / 100d * 255d),
                                        histogramValColor));
                            FillRectangle2(e, profileBrush, bidRect);

                            if (StringsDiffer(compositeProfileDisplayMode, StringPool.StringTable.GetString(6968)))
                            {
                                SetBrushColor(textBrush, GetBlackColor());
                                e.MeasureString(totalVolume.ToString(), textFont);
                                R3wWRflXu4 = centerTextFormat;

                                if (StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6920)))
                                {
                                    R3wWRflXu4 = rightTextFormat;
                                }

                                NAJ8S7cl9n = textFont;
                                NAJ8S7cl9n = new Font(
                                        NAJ8S7cl9n.FontFamily,
                                        GetFontSize(NAJ8S7cl9n) - GE2978nxoI,
                                        NAJ8S7cl9n.Style);

                                if (base.InHitTest == false)
                                {
                                    DrawTextInRectangle(
                                        e,
                                        totalVolume.ToString(),
                                        NAJ8S7cl9n,
                                        textBrush,
                                        K3a8CG8aHN,
                                        R3wWRflXu4);
                                }
                                NAJ8S7cl9n.Dispose();
                            }

                            if (IsInHitTest(this) || drawLabel == false)
                            {
                                continue;
                            }

                            labelText = (string) ConcatThree(
                                    labelText,
                                    StringPool.StringTable.GetString(7842),
                                    level.Key.ToString(periodLabel));
                            SizeF labelSize = I22lkKKE2gepkRDIQUt(e, labelText, textFont);
                            hEp9NfKDA2 =
                                ((NinjaTrader.Gui.Chart.ChartControl) GetChartControl(this)).GetXByBarIdx(
                                    (NinjaTrader.Data.Bars) ((object[]) GetBarsArray(this))[0],
                                    GetVolumeTend(profileEntry.Value));

                            if (K3a8CG8aHN.Right > hEp9NfKDA2)
                            {
                                hEp9NfKDA2 = K3a8CG8aHN.Right;
                            }

                            if (isCurrentProfile
                                && StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6934)))
                            {
                                hEp9NfKDA2 = chartBounds.Right;
                            }

                            if (compLineExtendEnabled)
                            {
                                e.DrawLine(profileLinePen, K3a8CG8aHN.Right, Igv9sKGJYt, hEp9NfKDA2 - 1, Igv9sKGJYt);
                            }

                            int labelWidth = (int) labelSize.Width + 4;
                            int labelHalfHeight = 8;

                            if (compLineLabels == false)
                            {
                                continue;
                            }

                            K3a8CG8aHN = new Rectangle(
                                    hEp9NfKDA2 - labelWidth,
                                    Igv9sKGJYt - labelHalfHeight,
                                    labelWidth,
                                    1 + labelHalfHeight + labelHalfHeight);

                            if (compLineExtendEnabled == false)
                            {
                                K3a8CG8aHN = new Rectangle(
                                        X6j9Ur4c7U,
                                        Igv9sKGJYt - labelHalfHeight,
                                        labelWidth,
                                        1 + labelHalfHeight + labelHalfHeight);
                            }

                            e.FillRectangle(labelBrush, K3a8CG8aHN);
                            SetBrushColor(textBrush, TextColor(labelBrush.Color));
                            DrawTextInRectangle(
                                e,
                                labelText,
                                textFont,
                                textBrush,
                                ToRectangleF(K3a8CG8aHN),
                                bannerTextFormat);
                        }

                        if (compositeProfileDisplayMode == StringPool.StringTable.GetString(6968))
                        {
                            int textXBaseLine = K3a8CG8aHN.Left;

                            if (isCurrentProfile && StringEquals(compositeProfileHorizontalDisplay, StringPool.StringTable.GetString(6920)))
                            {
                                textXBaseLine = K3a8CG8aHN.Right;
                            }

                            e.SmoothingMode = SmoothingMode.AntiAlias;

                            SetBrushColor(profileBrush, ColorFromArgb(
                                    (int) (YDLYq9jatr / 100d * 255d),
                                    compositeHistogramFillColor));
                            if (IsInHitTest(this) == false
                                &&
                                H2RE2pdvRY.Count > 0
                            )
                            {
                                FillPolygonOnGraphics(e, profileBrush, BuildStepPoints(H2RE2pdvRY, textXBaseLine));
                            }

                            if (IsInHitTest(this) == false
                                &&
                                DsNEzCDB84.Count > 0
                            )
                            {
                                FillPolygonOnGraphics(e, profileBrush, BuildStepPoints(DsNEzCDB84, textXBaseLine));
                            }

                            if (qAsY6D4HAy)
                            {
                                SetBrushColor(profileBrush, Color.FromArgb(
                                        (int) (YDLYq9jatr / 100d * 255d),
                                        compositeHistogramVaColor));
                            }
                            if (!(base.InHitTest) &&
                                CountPointList(HSfEi2HP52) > 0)
                            {
                                e.FillPolygon(
                                    profileBrush,
                                    BuildStepPoints(HSfEi2HP52, textXBaseLine));
                            }
                            e.SmoothingMode = SmoothingMode.Default;
                        }
                    }
                }
            }

            DisposeBrush(profileBrush);

            profileLinePen.Dispose();
            labelBrush.Dispose();
            textBrush.Dispose();
        }
        #endregion
    }
}
