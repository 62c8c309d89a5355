#pragma warning disable 1591

using System;

namespace NinjaTrader.Strategy
{
    public partial class Strategy : StrategyBase
    {
        private Indicator.ADX leadIndicator = new Indicator.ADX();

        public Strategy()
        {
            InitializeBase(this);
            leadIndicator.Input = Input;
            leadIndicator.Strategy = this;
        }

        public override int BarsRequired
        {
            get { return base.BarsRequired; }
            set
            {
                leadIndicator.BarsRequired = value;
                base.BarsRequired = value;
            }
        }

        public override bool CalculateOnBarClose
        {
            get { return base.CalculateOnBarClose; }
            set
            {
                leadIndicator.CalculateOnBarClose = value;
                base.CalculateOnBarClose = value;
            }
        }

        public override void Dispose()
        {
            leadIndicator.Dispose();
            base.Dispose();
        }

        public override bool ForceMaximumBarsLookBack256
        {
            get { return base.ForceMaximumBarsLookBack256; }
            set
            {
                leadIndicator.ForceMaximumBarsLookBack256 = value;
                base.ForceMaximumBarsLookBack256 = value;
            }
        }

        public override Indicator.IndicatorBase LeadIndicator
        {
            get { return leadIndicator; }
        }

        public override Data.MaximumBarsLookBack MaximumBarsLookBack
        {
            get { return base.MaximumBarsLookBack; }
            set
            {
                leadIndicator.MaximumBarsLookBack = value;
                base.MaximumBarsLookBack = value;
            }
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.ADX ADX(int period)
        {
            return leadIndicator.ADX(Input, period);
        }

        public Indicator.ADX ADX(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.ADX(input, period);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.JurikDMX JurikDMX(int smoothing)
        {
            return leadIndicator.JurikDMX(Input, smoothing);
        }

        public Indicator.JurikDMX JurikDMX(Data.IDataSeries input, int smoothing)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.JurikDMX(input, smoothing);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.JurikJMA JurikJMA(double phase, double smoothing)
        {
            return leadIndicator.JurikJMA(Input, phase, smoothing);
        }

        public Indicator.JurikJMA JurikJMA(Data.IDataSeries input, double phase, double smoothing)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.JurikJMA(input, phase, smoothing);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.JurikRSX JurikRSX(double smooth)
        {
            return leadIndicator.JurikRSX(Input, smooth);
        }

        public Indicator.JurikRSX JurikRSX(Data.IDataSeries input, double smooth)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.JurikRSX(input, smooth);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.JurikVEL JurikVEL(int depth)
        {
            return leadIndicator.JurikVEL(Input, depth);
        }

        public Indicator.JurikVEL JurikVEL(Data.IDataSeries input, int depth)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.JurikVEL(input, depth);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            return leadIndicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
        }

        public Indicator.WoodiesCCI WoodiesCCI(Data.IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.WoodiesPivots WoodiesPivots(Data.HLCCalculationMode priorDayHLC, int width)
        {
            return leadIndicator.WoodiesPivots(Input, priorDayHLC, width);
        }

        public Indicator.WoodiesPivots WoodiesPivots(Data.IDataSeries input, Data.HLCCalculationMode priorDayHLC, int width)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.WoodiesPivots(input, priorDayHLC, width);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.ZenmeNo ZenmeNo(System.Drawing.Color alert1Color, bool alert1Enabled, int alert1Seconds, string alert1WAV, int arrowShade, int arrowWidth, System.Drawing.Color askHistColor1, System.Drawing.Color askHistColor2, System.Drawing.Color askOutColor1, bool barCompositeEnabled, int barPW, System.Drawing.Color bidHistColor1, System.Drawing.Color bidHistColor2, System.Drawing.Color bidOutColor1, System.Drawing.Color blocks2Color, System.Drawing.Color blocksColor, int blockSize, double blocksO, int buttonSize, int buttonTextSize, System.Drawing.Color candleBackFill, bool cCompositeEnabled, System.Drawing.Color chartAxisColor, System.Drawing.Color chartBackColor, System.Drawing.Color chartGridColor, System.Drawing.Color colorArrowBuy, System.Drawing.Color colorArrowSell, System.Drawing.Color colorBar2Dn, System.Drawing.Color colorBar2Up, System.Drawing.Color colorBarDn, System.Drawing.Color colorBarUp, System.Drawing.Color colorPivotR, System.Drawing.Color colorPivotS, bool compAllLevelsEnabled, int compLength, bool compLineExtend, bool compLineLabels, bool compositeARM, bool compositeEnabled, string compositeProfileHD, bool compPOCEnabled, bool compVA1Enabled, bool compVA2Enabled, bool compVWAPEnabled, string cPDisplay, int cPFillOpacity, System.Drawing.Color cPHistogramClusterColor, System.Drawing.Color cPHistogramMColor, System.Drawing.Color cPHistogramNumberBackColor, int cPHistogramOpacity, System.Drawing.Color cPHistogramPOCColor, System.Drawing.Color cPHistogramVAColor, System.Drawing.Color cPHistogramVAHColor, System.Drawing.Color cPHistogramVALColor, System.Drawing.Color cPHistogramVWAPColor, int cPLineWidth, bool cPONTOP, bool currentBarEnabled, bool currentBarPEnabled, System.Drawing.Color defaultColor, System.Drawing.Color demandZColor1, System.Drawing.Color demandZColor2, System.Drawing.Color demandZColor3, int demandZOpacity1, int demandZOpacity2, int demandZOpacity3, System.Drawing.Color demandZZColor1, System.Drawing.Color demandZZColor2, System.Drawing.Color demandZZColor3, bool depthEnabled, bool displayCL, bool displayPOC, bool displayTotal, bool displayVA, bool displayVWAP, System.Drawing.Color dNColor, System.Drawing.Color dNUColor, string dotMode, System.Drawing.Color dPColor, bool drawCText, bool extendZonesRight, System.Drawing.Font fontText2, bool hCompositeEnabled, bool highLowRangeFilter, bool highLowRangeFilter2, bool historicalLevelsEnabled, System.Drawing.Color iBAskColor, System.Drawing.Color iBAskColor3, System.Drawing.Color iBBidColor, System.Drawing.Color iBBidColor3, System.Drawing.FontStyle iBFS, double imbalanceOffset, int invLength, int ipButtonSizeI, bool labelsEnabled, int ladderBodyWidth, bool lastTradeHighlight, System.Drawing.Color lastTradeHighlightColor, int lastTradeHighlightWidth, bool levelsEnabled, System.Drawing.Drawing2D.DashStyle lineDashStyle, int lineWidth, bool mAGEnabled, bool mAGEnabled2, int mAGSizeMin, int mAGSpreadMax, string manualProfileHD, System.Drawing.Color markerColor, int maxBarSpacePixels, int maxLevels, int minBarSpacePixels, int minimumDecliningLevels, int minZWidth, System.Drawing.Color mPBarClusterColor, System.Drawing.Color mPBarMColor, int mPBarOpacity, int mPBarOpacity2, System.Drawing.Color mPBarPOCColor, System.Drawing.Color mPBarVAColor, System.Drawing.Color mPBarVAHColor, System.Drawing.Color mPBarVALColor, System.Drawing.Color mPBarVWAPColor, string mPDisplay, System.Drawing.Color mPFillColor, int mPFillOpacity, System.Drawing.Color mPHistogramClusterColor, System.Drawing.Color mPHistogramClusterColor2, System.Drawing.Color mPHistogramMColor, int mPHistogramOpacity, System.Drawing.Color mPHistogramPOCColor, System.Drawing.Color mPHistogramVAColor, System.Drawing.Color mPHistogramVAHColor, System.Drawing.Color mPHistogramVALColor, System.Drawing.Color mPHistogramVWAPColor, bool mPLabels, int mPLineWidth, bool mPONTOP, System.Drawing.Color mPOutlineColor, int nDThreshold, int nDThreshold2, string netDMode, string netDMode2, System.Drawing.Color oColorArrowBuy, System.Drawing.Color oColorArrowSell, int opacityDn, int opacityDn2, int opacityDn3, int opacityHigh, int opacityLow, int opacityTimer, int opacityUp, int opacityUp2, int opacityUp3, bool pivotLinesEnabled, int pivotsOpacity, bool printEnabled, int resetMinutes, string resetTime1, bool ribbon1, bool ribbon2, bool ribbon3, bool ribbon4, System.Drawing.Color ribbonDNColor, bool ribbonEnabled, System.Drawing.Color ribbonNEColor, System.Drawing.Color ribbonUPColor, System.Drawing.Color ribbonVOLColor, int rightSideMarginMin, int rightSidePaddingMin, int roundD, int rSSize, int scaleMarginTicks, int scaleTicks, int separation, bool showBarToggles, bool showBlocks, bool showBrokenZones, bool showFreshZones, bool showImbalance, bool showImbalanceA, bool showImbalanceB, bool showImbalanceText, bool showNetDelta, bool showPercent, bool showTestedZones, bool showVolumeNumbers, string signalNameN1, string signalNameP1, System.Drawing.Color signalsMAGColor, int signalsOpacity, int signalsOpacity2, System.Drawing.Color signalsUFAColor, System.Drawing.Color supplyZColor1, System.Drawing.Color supplyZColor2, System.Drawing.Color supplyZColor3, int supplyZOpacity1, int supplyZOpacity2, int supplyZOpacity3, System.Drawing.Color supplyZZColor1, System.Drawing.Color supplyZZColor2, System.Drawing.Color supplyZZColor3, int swingOpacity, int swingOpacity2, System.Drawing.Color textColor5, System.Drawing.Color textColor6, System.Drawing.Color textColor7, System.Drawing.Color textColorMD, System.Drawing.Font textFont, System.Drawing.Font textFont4, System.Drawing.Font textFontT, int tickLevelWidth, int ticksMove, string timerDMode, bool timerEnabled, int timerXO, System.Drawing.Color tMColor, int tMOpacity, int tMWidth, string triMode, string triMode2, int triSize, bool tTEnabled, bool uFAEnabled, bool uFAEnabled2, bool useNewScaling, bool useVolumeColor, System.Drawing.Color vA1Color, System.Drawing.Drawing2D.DashStyle vA1DashStyle, int vA1Width, System.Drawing.Color vA2Color, System.Drawing.Drawing2D.DashStyle vA2DashStyle, bool vA2Enabled, bool vA2Enabled1, bool vA2Enabled2, bool vA2Enabled3, string vA2Mode, int vA2Period, int vA2Width, System.Drawing.Color vA33Color, System.Drawing.Color vA3Color, System.Drawing.Drawing2D.DashStyle vA3DashStyle, int vA3Opacity, int vA3Width, bool vAEnabled, bool vAEnabled1, bool vAEnabled2, bool vAEnabled3, string vAMode, int vAPercent, int vAPercent2, int vAPeriod, System.Drawing.Color vAS1Color, System.Drawing.Drawing2D.DashStyle vAS1DashStyle, int vAS1Width, System.Drawing.Color vAS2Color, System.Drawing.Drawing2D.DashStyle vAS2DashStyle, int vAS2Width, System.Drawing.Color vAS33Color, System.Drawing.Color vAS3Color, System.Drawing.Drawing2D.DashStyle vAS3DashStyle, int vAS3Opacity, int vAS3Width, double volumeQualifier, string yCompositeType, bool zonesEnabled, bool zonesEnabled2, bool zonesTMEnabled, bool zonesTSEnabled)
        {
            return leadIndicator.ZenmeNo(Input, alert1Color, alert1Enabled, alert1Seconds, alert1WAV, arrowShade, arrowWidth, askHistColor1, askHistColor2, askOutColor1, barCompositeEnabled, barPW, bidHistColor1, bidHistColor2, bidOutColor1, blocks2Color, blocksColor, blockSize, blocksO, buttonSize, buttonTextSize, candleBackFill, cCompositeEnabled, chartAxisColor, chartBackColor, chartGridColor, colorArrowBuy, colorArrowSell, colorBar2Dn, colorBar2Up, colorBarDn, colorBarUp, colorPivotR, colorPivotS, compAllLevelsEnabled, compLength, compLineExtend, compLineLabels, compositeARM, compositeEnabled, compositeProfileHD, compPOCEnabled, compVA1Enabled, compVA2Enabled, compVWAPEnabled, cPDisplay, cPFillOpacity, cPHistogramClusterColor, cPHistogramMColor, cPHistogramNumberBackColor, cPHistogramOpacity, cPHistogramPOCColor, cPHistogramVAColor, cPHistogramVAHColor, cPHistogramVALColor, cPHistogramVWAPColor, cPLineWidth, cPONTOP, currentBarEnabled, currentBarPEnabled, defaultColor, demandZColor1, demandZColor2, demandZColor3, demandZOpacity1, demandZOpacity2, demandZOpacity3, demandZZColor1, demandZZColor2, demandZZColor3, depthEnabled, displayCL, displayPOC, displayTotal, displayVA, displayVWAP, dNColor, dNUColor, dotMode, dPColor, drawCText, extendZonesRight, fontText2, hCompositeEnabled, highLowRangeFilter, highLowRangeFilter2, historicalLevelsEnabled, iBAskColor, iBAskColor3, iBBidColor, iBBidColor3, iBFS, imbalanceOffset, invLength, ipButtonSizeI, labelsEnabled, ladderBodyWidth, lastTradeHighlight, lastTradeHighlightColor, lastTradeHighlightWidth, levelsEnabled, lineDashStyle, lineWidth, mAGEnabled, mAGEnabled2, mAGSizeMin, mAGSpreadMax, manualProfileHD, markerColor, maxBarSpacePixels, maxLevels, minBarSpacePixels, minimumDecliningLevels, minZWidth, mPBarClusterColor, mPBarMColor, mPBarOpacity, mPBarOpacity2, mPBarPOCColor, mPBarVAColor, mPBarVAHColor, mPBarVALColor, mPBarVWAPColor, mPDisplay, mPFillColor, mPFillOpacity, mPHistogramClusterColor, mPHistogramClusterColor2, mPHistogramMColor, mPHistogramOpacity, mPHistogramPOCColor, mPHistogramVAColor, mPHistogramVAHColor, mPHistogramVALColor, mPHistogramVWAPColor, mPLabels, mPLineWidth, mPONTOP, mPOutlineColor, nDThreshold, nDThreshold2, netDMode, netDMode2, oColorArrowBuy, oColorArrowSell, opacityDn, opacityDn2, opacityDn3, opacityHigh, opacityLow, opacityTimer, opacityUp, opacityUp2, opacityUp3, pivotLinesEnabled, pivotsOpacity, printEnabled, resetMinutes, resetTime1, ribbon1, ribbon2, ribbon3, ribbon4, ribbonDNColor, ribbonEnabled, ribbonNEColor, ribbonUPColor, ribbonVOLColor, rightSideMarginMin, rightSidePaddingMin, roundD, rSSize, scaleMarginTicks, scaleTicks, separation, showBarToggles, showBlocks, showBrokenZones, showFreshZones, showImbalance, showImbalanceA, showImbalanceB, showImbalanceText, showNetDelta, showPercent, showTestedZones, showVolumeNumbers, signalNameN1, signalNameP1, signalsMAGColor, signalsOpacity, signalsOpacity2, signalsUFAColor, supplyZColor1, supplyZColor2, supplyZColor3, supplyZOpacity1, supplyZOpacity2, supplyZOpacity3, supplyZZColor1, supplyZZColor2, supplyZZColor3, swingOpacity, swingOpacity2, textColor5, textColor6, textColor7, textColorMD, textFont, textFont4, textFontT, tickLevelWidth, ticksMove, timerDMode, timerEnabled, timerXO, tMColor, tMOpacity, tMWidth, triMode, triMode2, triSize, tTEnabled, uFAEnabled, uFAEnabled2, useNewScaling, useVolumeColor, vA1Color, vA1DashStyle, vA1Width, vA2Color, vA2DashStyle, vA2Enabled, vA2Enabled1, vA2Enabled2, vA2Enabled3, vA2Mode, vA2Period, vA2Width, vA33Color, vA3Color, vA3DashStyle, vA3Opacity, vA3Width, vAEnabled, vAEnabled1, vAEnabled2, vAEnabled3, vAMode, vAPercent, vAPercent2, vAPeriod, vAS1Color, vAS1DashStyle, vAS1Width, vAS2Color, vAS2DashStyle, vAS2Width, vAS33Color, vAS3Color, vAS3DashStyle, vAS3Opacity, vAS3Width, volumeQualifier, yCompositeType, zonesEnabled, zonesEnabled2, zonesTMEnabled, zonesTSEnabled);
        }

        public Indicator.ZenmeNo ZenmeNo(Data.IDataSeries input, System.Drawing.Color alert1Color, bool alert1Enabled, int alert1Seconds, string alert1WAV, int arrowShade, int arrowWidth, System.Drawing.Color askHistColor1, System.Drawing.Color askHistColor2, System.Drawing.Color askOutColor1, bool barCompositeEnabled, int barPW, System.Drawing.Color bidHistColor1, System.Drawing.Color bidHistColor2, System.Drawing.Color bidOutColor1, System.Drawing.Color blocks2Color, System.Drawing.Color blocksColor, int blockSize, double blocksO, int buttonSize, int buttonTextSize, System.Drawing.Color candleBackFill, bool cCompositeEnabled, System.Drawing.Color chartAxisColor, System.Drawing.Color chartBackColor, System.Drawing.Color chartGridColor, System.Drawing.Color colorArrowBuy, System.Drawing.Color colorArrowSell, System.Drawing.Color colorBar2Dn, System.Drawing.Color colorBar2Up, System.Drawing.Color colorBarDn, System.Drawing.Color colorBarUp, System.Drawing.Color colorPivotR, System.Drawing.Color colorPivotS, bool compAllLevelsEnabled, int compLength, bool compLineExtend, bool compLineLabels, bool compositeARM, bool compositeEnabled, string compositeProfileHD, bool compPOCEnabled, bool compVA1Enabled, bool compVA2Enabled, bool compVWAPEnabled, string cPDisplay, int cPFillOpacity, System.Drawing.Color cPHistogramClusterColor, System.Drawing.Color cPHistogramMColor, System.Drawing.Color cPHistogramNumberBackColor, int cPHistogramOpacity, System.Drawing.Color cPHistogramPOCColor, System.Drawing.Color cPHistogramVAColor, System.Drawing.Color cPHistogramVAHColor, System.Drawing.Color cPHistogramVALColor, System.Drawing.Color cPHistogramVWAPColor, int cPLineWidth, bool cPONTOP, bool currentBarEnabled, bool currentBarPEnabled, System.Drawing.Color defaultColor, System.Drawing.Color demandZColor1, System.Drawing.Color demandZColor2, System.Drawing.Color demandZColor3, int demandZOpacity1, int demandZOpacity2, int demandZOpacity3, System.Drawing.Color demandZZColor1, System.Drawing.Color demandZZColor2, System.Drawing.Color demandZZColor3, bool depthEnabled, bool displayCL, bool displayPOC, bool displayTotal, bool displayVA, bool displayVWAP, System.Drawing.Color dNColor, System.Drawing.Color dNUColor, string dotMode, System.Drawing.Color dPColor, bool drawCText, bool extendZonesRight, System.Drawing.Font fontText2, bool hCompositeEnabled, bool highLowRangeFilter, bool highLowRangeFilter2, bool historicalLevelsEnabled, System.Drawing.Color iBAskColor, System.Drawing.Color iBAskColor3, System.Drawing.Color iBBidColor, System.Drawing.Color iBBidColor3, System.Drawing.FontStyle iBFS, double imbalanceOffset, int invLength, int ipButtonSizeI, bool labelsEnabled, int ladderBodyWidth, bool lastTradeHighlight, System.Drawing.Color lastTradeHighlightColor, int lastTradeHighlightWidth, bool levelsEnabled, System.Drawing.Drawing2D.DashStyle lineDashStyle, int lineWidth, bool mAGEnabled, bool mAGEnabled2, int mAGSizeMin, int mAGSpreadMax, string manualProfileHD, System.Drawing.Color markerColor, int maxBarSpacePixels, int maxLevels, int minBarSpacePixels, int minimumDecliningLevels, int minZWidth, System.Drawing.Color mPBarClusterColor, System.Drawing.Color mPBarMColor, int mPBarOpacity, int mPBarOpacity2, System.Drawing.Color mPBarPOCColor, System.Drawing.Color mPBarVAColor, System.Drawing.Color mPBarVAHColor, System.Drawing.Color mPBarVALColor, System.Drawing.Color mPBarVWAPColor, string mPDisplay, System.Drawing.Color mPFillColor, int mPFillOpacity, System.Drawing.Color mPHistogramClusterColor, System.Drawing.Color mPHistogramClusterColor2, System.Drawing.Color mPHistogramMColor, int mPHistogramOpacity, System.Drawing.Color mPHistogramPOCColor, System.Drawing.Color mPHistogramVAColor, System.Drawing.Color mPHistogramVAHColor, System.Drawing.Color mPHistogramVALColor, System.Drawing.Color mPHistogramVWAPColor, bool mPLabels, int mPLineWidth, bool mPONTOP, System.Drawing.Color mPOutlineColor, int nDThreshold, int nDThreshold2, string netDMode, string netDMode2, System.Drawing.Color oColorArrowBuy, System.Drawing.Color oColorArrowSell, int opacityDn, int opacityDn2, int opacityDn3, int opacityHigh, int opacityLow, int opacityTimer, int opacityUp, int opacityUp2, int opacityUp3, bool pivotLinesEnabled, int pivotsOpacity, bool printEnabled, int resetMinutes, string resetTime1, bool ribbon1, bool ribbon2, bool ribbon3, bool ribbon4, System.Drawing.Color ribbonDNColor, bool ribbonEnabled, System.Drawing.Color ribbonNEColor, System.Drawing.Color ribbonUPColor, System.Drawing.Color ribbonVOLColor, int rightSideMarginMin, int rightSidePaddingMin, int roundD, int rSSize, int scaleMarginTicks, int scaleTicks, int separation, bool showBarToggles, bool showBlocks, bool showBrokenZones, bool showFreshZones, bool showImbalance, bool showImbalanceA, bool showImbalanceB, bool showImbalanceText, bool showNetDelta, bool showPercent, bool showTestedZones, bool showVolumeNumbers, string signalNameN1, string signalNameP1, System.Drawing.Color signalsMAGColor, int signalsOpacity, int signalsOpacity2, System.Drawing.Color signalsUFAColor, System.Drawing.Color supplyZColor1, System.Drawing.Color supplyZColor2, System.Drawing.Color supplyZColor3, int supplyZOpacity1, int supplyZOpacity2, int supplyZOpacity3, System.Drawing.Color supplyZZColor1, System.Drawing.Color supplyZZColor2, System.Drawing.Color supplyZZColor3, int swingOpacity, int swingOpacity2, System.Drawing.Color textColor5, System.Drawing.Color textColor6, System.Drawing.Color textColor7, System.Drawing.Color textColorMD, System.Drawing.Font textFont, System.Drawing.Font textFont4, System.Drawing.Font textFontT, int tickLevelWidth, int ticksMove, string timerDMode, bool timerEnabled, int timerXO, System.Drawing.Color tMColor, int tMOpacity, int tMWidth, string triMode, string triMode2, int triSize, bool tTEnabled, bool uFAEnabled, bool uFAEnabled2, bool useNewScaling, bool useVolumeColor, System.Drawing.Color vA1Color, System.Drawing.Drawing2D.DashStyle vA1DashStyle, int vA1Width, System.Drawing.Color vA2Color, System.Drawing.Drawing2D.DashStyle vA2DashStyle, bool vA2Enabled, bool vA2Enabled1, bool vA2Enabled2, bool vA2Enabled3, string vA2Mode, int vA2Period, int vA2Width, System.Drawing.Color vA33Color, System.Drawing.Color vA3Color, System.Drawing.Drawing2D.DashStyle vA3DashStyle, int vA3Opacity, int vA3Width, bool vAEnabled, bool vAEnabled1, bool vAEnabled2, bool vAEnabled3, string vAMode, int vAPercent, int vAPercent2, int vAPeriod, System.Drawing.Color vAS1Color, System.Drawing.Drawing2D.DashStyle vAS1DashStyle, int vAS1Width, System.Drawing.Color vAS2Color, System.Drawing.Drawing2D.DashStyle vAS2DashStyle, int vAS2Width, System.Drawing.Color vAS33Color, System.Drawing.Color vAS3Color, System.Drawing.Drawing2D.DashStyle vAS3DashStyle, int vAS3Opacity, int vAS3Width, double volumeQualifier, string yCompositeType, bool zonesEnabled, bool zonesEnabled2, bool zonesTMEnabled, bool zonesTSEnabled)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.ZenmeNo(input, alert1Color, alert1Enabled, alert1Seconds, alert1WAV, arrowShade, arrowWidth, askHistColor1, askHistColor2, askOutColor1, barCompositeEnabled, barPW, bidHistColor1, bidHistColor2, bidOutColor1, blocks2Color, blocksColor, blockSize, blocksO, buttonSize, buttonTextSize, candleBackFill, cCompositeEnabled, chartAxisColor, chartBackColor, chartGridColor, colorArrowBuy, colorArrowSell, colorBar2Dn, colorBar2Up, colorBarDn, colorBarUp, colorPivotR, colorPivotS, compAllLevelsEnabled, compLength, compLineExtend, compLineLabels, compositeARM, compositeEnabled, compositeProfileHD, compPOCEnabled, compVA1Enabled, compVA2Enabled, compVWAPEnabled, cPDisplay, cPFillOpacity, cPHistogramClusterColor, cPHistogramMColor, cPHistogramNumberBackColor, cPHistogramOpacity, cPHistogramPOCColor, cPHistogramVAColor, cPHistogramVAHColor, cPHistogramVALColor, cPHistogramVWAPColor, cPLineWidth, cPONTOP, currentBarEnabled, currentBarPEnabled, defaultColor, demandZColor1, demandZColor2, demandZColor3, demandZOpacity1, demandZOpacity2, demandZOpacity3, demandZZColor1, demandZZColor2, demandZZColor3, depthEnabled, displayCL, displayPOC, displayTotal, displayVA, displayVWAP, dNColor, dNUColor, dotMode, dPColor, drawCText, extendZonesRight, fontText2, hCompositeEnabled, highLowRangeFilter, highLowRangeFilter2, historicalLevelsEnabled, iBAskColor, iBAskColor3, iBBidColor, iBBidColor3, iBFS, imbalanceOffset, invLength, ipButtonSizeI, labelsEnabled, ladderBodyWidth, lastTradeHighlight, lastTradeHighlightColor, lastTradeHighlightWidth, levelsEnabled, lineDashStyle, lineWidth, mAGEnabled, mAGEnabled2, mAGSizeMin, mAGSpreadMax, manualProfileHD, markerColor, maxBarSpacePixels, maxLevels, minBarSpacePixels, minimumDecliningLevels, minZWidth, mPBarClusterColor, mPBarMColor, mPBarOpacity, mPBarOpacity2, mPBarPOCColor, mPBarVAColor, mPBarVAHColor, mPBarVALColor, mPBarVWAPColor, mPDisplay, mPFillColor, mPFillOpacity, mPHistogramClusterColor, mPHistogramClusterColor2, mPHistogramMColor, mPHistogramOpacity, mPHistogramPOCColor, mPHistogramVAColor, mPHistogramVAHColor, mPHistogramVALColor, mPHistogramVWAPColor, mPLabels, mPLineWidth, mPONTOP, mPOutlineColor, nDThreshold, nDThreshold2, netDMode, netDMode2, oColorArrowBuy, oColorArrowSell, opacityDn, opacityDn2, opacityDn3, opacityHigh, opacityLow, opacityTimer, opacityUp, opacityUp2, opacityUp3, pivotLinesEnabled, pivotsOpacity, printEnabled, resetMinutes, resetTime1, ribbon1, ribbon2, ribbon3, ribbon4, ribbonDNColor, ribbonEnabled, ribbonNEColor, ribbonUPColor, ribbonVOLColor, rightSideMarginMin, rightSidePaddingMin, roundD, rSSize, scaleMarginTicks, scaleTicks, separation, showBarToggles, showBlocks, showBrokenZones, showFreshZones, showImbalance, showImbalanceA, showImbalanceB, showImbalanceText, showNetDelta, showPercent, showTestedZones, showVolumeNumbers, signalNameN1, signalNameP1, signalsMAGColor, signalsOpacity, signalsOpacity2, signalsUFAColor, supplyZColor1, supplyZColor2, supplyZColor3, supplyZOpacity1, supplyZOpacity2, supplyZOpacity3, supplyZZColor1, supplyZZColor2, supplyZZColor3, swingOpacity, swingOpacity2, textColor5, textColor6, textColor7, textColorMD, textFont, textFont4, textFontT, tickLevelWidth, ticksMove, timerDMode, timerEnabled, timerXO, tMColor, tMOpacity, tMWidth, triMode, triMode2, triSize, tTEnabled, uFAEnabled, uFAEnabled2, useNewScaling, useVolumeColor, vA1Color, vA1DashStyle, vA1Width, vA2Color, vA2DashStyle, vA2Enabled, vA2Enabled1, vA2Enabled2, vA2Enabled3, vA2Mode, vA2Period, vA2Width, vA33Color, vA3Color, vA3DashStyle, vA3Opacity, vA3Width, vAEnabled, vAEnabled1, vAEnabled2, vAEnabled3, vAMode, vAPercent, vAPercent2, vAPeriod, vAS1Color, vAS1DashStyle, vAS1Width, vAS2Color, vAS2DashStyle, vAS2Width, vAS33Color, vAS3Color, vAS3DashStyle, vAS3Opacity, vAS3Width, volumeQualifier, yCompositeType, zonesEnabled, zonesEnabled2, zonesTMEnabled, zonesTSEnabled);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.ATR ATR(int period)
        {
            return leadIndicator.ATR(Input, period);
        }

        public Indicator.ATR ATR(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.ATR(input, period);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.SMA SMA(int period)
        {
            return leadIndicator.SMA(Input, period);
        }

        public Indicator.SMA SMA(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.SMA(input, period);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.EMA EMA(int period)
        {
            return leadIndicator.EMA(Input, period);
        }

        public Indicator.EMA EMA(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.EMA(input, period);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.MAX MAX(int period)
        {
            return leadIndicator.MAX(Input, period);
        }

        public Indicator.MAX MAX(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.MAX(input, period);
        }

        [Gui.Design.WizardCondition("Indicator")]
        public Indicator.MIN MIN(int period)
        {
            return leadIndicator.MIN(Input, period);
        }

        public Indicator.MIN MIN(Data.IDataSeries input, int period)
        {
            if (InInitialize && input == null)
                throw new ArgumentException("You only can access an indicator with the default input/bar series from within the 'Initialize()' method");

            return leadIndicator.MIN(input, period);
        }
    }
}

#pragma warning restore 1591
