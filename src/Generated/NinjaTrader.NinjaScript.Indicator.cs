#region NinjaScript generated code. Neither change nor remove.
// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class Indicator : IndicatorBase
    {
        private ZenmeNo[] cacheZenmeNo = null;

        /// <summary>
        /// ZenmeNo
        /// </summary>
        /// <returns></returns>
        public ZenmeNo ZenmeNo(Data.IDataSeries input, System.Drawing.Color alert1Color, bool alert1Enabled, int alert1Seconds, string alert1WAV, int arrowShade, int arrowWidth, System.Drawing.Color askHistColor1, System.Drawing.Color askHistColor2, System.Drawing.Color askOutColor1, bool barCompositeEnabled, int barPW, System.Drawing.Color bidHistColor1, System.Drawing.Color bidHistColor2, System.Drawing.Color bidOutColor1, System.Drawing.Color blocks2Color, System.Drawing.Color blocksColor, int blockSize, double blocksO, int buttonSize, int buttonTextSize, System.Drawing.Color candleBackFill, bool cCompositeEnabled, System.Drawing.Color chartAxisColor, System.Drawing.Color chartBackColor, System.Drawing.Color chartGridColor, System.Drawing.Color colorArrowBuy, System.Drawing.Color colorArrowSell, System.Drawing.Color colorBar2Dn, System.Drawing.Color colorBar2Up, System.Drawing.Color colorBarDn, System.Drawing.Color colorBarUp, System.Drawing.Color colorPivotR, System.Drawing.Color colorPivotS, bool compAllLevelsEnabled, int compLength, bool compLineExtend, bool compLineLabels, bool compositeARM, bool compositeEnabled, string compositeProfileHD, bool compPOCEnabled, bool compVA1Enabled, bool compVA2Enabled, bool compVWAPEnabled, string cPDisplay, int cPFillOpacity, System.Drawing.Color cPHistogramClusterColor, System.Drawing.Color cPHistogramMColor, System.Drawing.Color cPHistogramNumberBackColor, int cPHistogramOpacity, System.Drawing.Color cPHistogramPOCColor, System.Drawing.Color cPHistogramVAColor, System.Drawing.Color cPHistogramVAHColor, System.Drawing.Color cPHistogramVALColor, System.Drawing.Color cPHistogramVWAPColor, int cPLineWidth, bool cPONTOP, bool currentBarEnabled, bool currentBarPEnabled, System.Drawing.Color defaultColor, System.Drawing.Color demandZColor1, System.Drawing.Color demandZColor2, System.Drawing.Color demandZColor3, int demandZOpacity1, int demandZOpacity2, int demandZOpacity3, System.Drawing.Color demandZZColor1, System.Drawing.Color demandZZColor2, System.Drawing.Color demandZZColor3, bool depthEnabled, bool displayCL, bool displayPOC, bool displayTotal, bool displayVA, bool displayVWAP, System.Drawing.Color dNColor, System.Drawing.Color dNUColor, string dotMode, System.Drawing.Color dPColor, bool drawCText, bool extendZonesRight, System.Drawing.Font fontText2, bool hCompositeEnabled, bool highLowRangeFilter, bool highLowRangeFilter2, bool historicalLevelsEnabled, System.Drawing.Color iBAskColor, System.Drawing.Color iBAskColor3, System.Drawing.Color iBBidColor, System.Drawing.Color iBBidColor3, System.Drawing.FontStyle iBFS, double imbalanceOffset, int invLength, int ipButtonSizeI, bool labelsEnabled, int ladderBodyWidth, bool lastTradeHighlight, System.Drawing.Color lastTradeHighlightColor, int lastTradeHighlightWidth, bool levelsEnabled, System.Drawing.Drawing2D.DashStyle lineDashStyle, int lineWidth, bool mAGEnabled, bool mAGEnabled2, int mAGSizeMin, int mAGSpreadMax, string manualProfileHD, System.Drawing.Color markerColor, int maxBarSpacePixels, int maxLevels, int minBarSpacePixels, int minimumDecliningLevels, int minZWidth, System.Drawing.Color mPBarClusterColor, System.Drawing.Color mPBarMColor, int mPBarOpacity, int mPBarOpacity2, System.Drawing.Color mPBarPOCColor, System.Drawing.Color mPBarVAColor, System.Drawing.Color mPBarVAHColor, System.Drawing.Color mPBarVALColor, System.Drawing.Color mPBarVWAPColor, string mPDisplay, System.Drawing.Color mPFillColor, int mPFillOpacity, System.Drawing.Color mPHistogramClusterColor, System.Drawing.Color mPHistogramClusterColor2, System.Drawing.Color mPHistogramMColor, int mPHistogramOpacity, System.Drawing.Color mPHistogramPOCColor, System.Drawing.Color mPHistogramVAColor, System.Drawing.Color mPHistogramVAHColor, System.Drawing.Color mPHistogramVALColor, System.Drawing.Color mPHistogramVWAPColor, bool mPLabels, int mPLineWidth, bool mPONTOP, System.Drawing.Color mPOutlineColor, int nDThreshold, int nDThreshold2, string netDMode, string netDMode2, System.Drawing.Color oColorArrowBuy, System.Drawing.Color oColorArrowSell, int opacityDn, int opacityDn2, int opacityDn3, int opacityHigh, int opacityLow, int opacityTimer, int opacityUp, int opacityUp2, int opacityUp3, bool pivotLinesEnabled, int pivotsOpacity, bool printEnabled, int resetMinutes, string resetTime1, bool ribbon1, bool ribbon2, bool ribbon3, bool ribbon4, System.Drawing.Color ribbonDNColor, bool ribbonEnabled, System.Drawing.Color ribbonNEColor, System.Drawing.Color ribbonUPColor, System.Drawing.Color ribbonVOLColor, int rightSideMarginMin, int rightSidePaddingMin, int roundD, int rSSize, int scaleMarginTicks, int scaleTicks, int separation, bool showBarToggles, bool showBlocks, bool showBrokenZones, bool showFreshZones, bool showImbalance, bool showImbalanceA, bool showImbalanceB, bool showImbalanceText, bool showNetDelta, bool showPercent, bool showTestedZones, bool showVolumeNumbers, string signalNameN1, string signalNameP1, System.Drawing.Color signalsMAGColor, int signalsOpacity, int signalsOpacity2, System.Drawing.Color signalsUFAColor, System.Drawing.Color supplyZColor1, System.Drawing.Color supplyZColor2, System.Drawing.Color supplyZColor3, int supplyZOpacity1, int supplyZOpacity2, int supplyZOpacity3, System.Drawing.Color supplyZZColor1, System.Drawing.Color supplyZZColor2, System.Drawing.Color supplyZZColor3, int swingOpacity, int swingOpacity2, System.Drawing.Color textColor5, System.Drawing.Color textColor6, System.Drawing.Color textColor7, System.Drawing.Color textColorMD, System.Drawing.Font textFont, System.Drawing.Font textFont4, System.Drawing.Font textFontT, int tickLevelWidth, int ticksMove, string timerDMode, bool timerEnabled, int timerXO, System.Drawing.Color tMColor, int tMOpacity, int tMWidth, string triMode, string triMode2, int triSize, bool tTEnabled, bool uFAEnabled, bool uFAEnabled2, bool useNewScaling, bool useVolumeColor, System.Drawing.Color vA1Color, System.Drawing.Drawing2D.DashStyle vA1DashStyle, int vA1Width, System.Drawing.Color vA2Color, System.Drawing.Drawing2D.DashStyle vA2DashStyle, bool vA2Enabled, bool vA2Enabled1, bool vA2Enabled2, bool vA2Enabled3, string vA2Mode, int vA2Period, int vA2Width, System.Drawing.Color vA33Color, System.Drawing.Color vA3Color, System.Drawing.Drawing2D.DashStyle vA3DashStyle, int vA3Opacity, int vA3Width, bool vAEnabled, bool vAEnabled1, bool vAEnabled2, bool vAEnabled3, string vAMode, int vAPercent, int vAPercent2, int vAPeriod, System.Drawing.Color vAS1Color, System.Drawing.Drawing2D.DashStyle vAS1DashStyle, int vAS1Width, System.Drawing.Color vAS2Color, System.Drawing.Drawing2D.DashStyle vAS2DashStyle, int vAS2Width, System.Drawing.Color vAS33Color, System.Drawing.Color vAS3Color, System.Drawing.Drawing2D.DashStyle vAS3DashStyle, int vAS3Opacity, int vAS3Width, double volumeQualifier, string yCompositeType, bool zonesEnabled, bool zonesEnabled2, bool zonesTMEnabled, bool zonesTSEnabled)
        {
            if (cacheZenmeNo != null)
                for (int idx = 0; idx < cacheZenmeNo.Length; idx++)
                    if (cacheZenmeNo[idx].Alert1Color == alert1Color &&
                        cacheZenmeNo[idx].Alert1Enabled == alert1Enabled &&
                        cacheZenmeNo[idx].Alert1Seconds == alert1Seconds &&
                        cacheZenmeNo[idx].Alert1WAV == alert1WAV &&
                        cacheZenmeNo[idx].ArrowShade == arrowShade &&
                        cacheZenmeNo[idx].ArrowWidth == arrowWidth &&
                        cacheZenmeNo[idx].AskHistColor1 == askHistColor1 &&
                        cacheZenmeNo[idx].AskHistColor2 == askHistColor2 &&
                        cacheZenmeNo[idx].AskOutColor1 == askOutColor1 &&
                        cacheZenmeNo[idx].BarCompositeEnabled == barCompositeEnabled &&
                        cacheZenmeNo[idx].BarPW == barPW &&
                        cacheZenmeNo[idx].BidHistColor1 == bidHistColor1 &&
                        cacheZenmeNo[idx].BidHistColor2 == bidHistColor2 &&
                        cacheZenmeNo[idx].BidOutColor1 == bidOutColor1 &&
                        cacheZenmeNo[idx].Blocks2Color == blocks2Color &&
                        cacheZenmeNo[idx].BlocksColor == blocksColor &&
                        cacheZenmeNo[idx].BlockSize == blockSize &&
                        cacheZenmeNo[idx].BlocksO == blocksO &&
                        cacheZenmeNo[idx].ButtonSize == buttonSize &&
                        cacheZenmeNo[idx].ButtonTextSize == buttonTextSize &&
                        cacheZenmeNo[idx].CandleBackFill == candleBackFill &&
                        cacheZenmeNo[idx].CCompositeEnabled == cCompositeEnabled &&
                        cacheZenmeNo[idx].ChartAxisColor == chartAxisColor &&
                        cacheZenmeNo[idx].ChartBackColor == chartBackColor &&
                        cacheZenmeNo[idx].ChartGridColor == chartGridColor &&
                        cacheZenmeNo[idx].ColorArrowBuy == colorArrowBuy &&
                        cacheZenmeNo[idx].ColorArrowSell == colorArrowSell &&
                        cacheZenmeNo[idx].ColorBar2Dn == colorBar2Dn &&
                        cacheZenmeNo[idx].ColorBar2Up == colorBar2Up &&
                        cacheZenmeNo[idx].ColorBarDn == colorBarDn &&
                        cacheZenmeNo[idx].ColorBarUp == colorBarUp &&
                        cacheZenmeNo[idx].ColorPivotR == colorPivotR &&
                        cacheZenmeNo[idx].ColorPivotS == colorPivotS &&
                        cacheZenmeNo[idx].CompAllLevelsEnabled == compAllLevelsEnabled &&
                        cacheZenmeNo[idx].CompLength == compLength &&
                        cacheZenmeNo[idx].CompLineExtend == compLineExtend &&
                        cacheZenmeNo[idx].CompLineLabels == compLineLabels &&
                        cacheZenmeNo[idx].CompositeARM == compositeARM &&
                        cacheZenmeNo[idx].CompositeEnabled == compositeEnabled &&
                        cacheZenmeNo[idx].CompositeProfileHD == compositeProfileHD &&
                        cacheZenmeNo[idx].CompPOCEnabled == compPOCEnabled &&
                        cacheZenmeNo[idx].CompVA1Enabled == compVA1Enabled &&
                        cacheZenmeNo[idx].CompVA2Enabled == compVA2Enabled &&
                        cacheZenmeNo[idx].CompVWAPEnabled == compVWAPEnabled &&
                        cacheZenmeNo[idx].CPDisplay == cPDisplay &&
                        cacheZenmeNo[idx].CPFillOpacity == cPFillOpacity &&
                        cacheZenmeNo[idx].CPHistogramClusterColor == cPHistogramClusterColor &&
                        cacheZenmeNo[idx].CPHistogramMColor == cPHistogramMColor &&
                        cacheZenmeNo[idx].CPHistogramNumberBackColor == cPHistogramNumberBackColor &&
                        cacheZenmeNo[idx].CPHistogramOpacity == cPHistogramOpacity &&
                        cacheZenmeNo[idx].CPHistogramPOCColor == cPHistogramPOCColor &&
                        cacheZenmeNo[idx].CPHistogramVAColor == cPHistogramVAColor &&
                        cacheZenmeNo[idx].CPHistogramVAHColor == cPHistogramVAHColor &&
                        cacheZenmeNo[idx].CPHistogramVALColor == cPHistogramVALColor &&
                        cacheZenmeNo[idx].CPHistogramVWAPColor == cPHistogramVWAPColor &&
                        cacheZenmeNo[idx].CPLineWidth == cPLineWidth &&
                        cacheZenmeNo[idx].CPONTOP == cPONTOP &&
                        cacheZenmeNo[idx].CurrentBarEnabled == currentBarEnabled &&
                        cacheZenmeNo[idx].CurrentBarPEnabled == currentBarPEnabled &&
                        cacheZenmeNo[idx].DefaultColor == defaultColor &&
                        cacheZenmeNo[idx].DemandZColor1 == demandZColor1 &&
                        cacheZenmeNo[idx].DemandZColor2 == demandZColor2 &&
                        cacheZenmeNo[idx].DemandZColor3 == demandZColor3 &&
                        cacheZenmeNo[idx].DemandZOpacity1 == demandZOpacity1 &&
                        cacheZenmeNo[idx].DemandZOpacity2 == demandZOpacity2 &&
                        cacheZenmeNo[idx].DemandZOpacity3 == demandZOpacity3 &&
                        cacheZenmeNo[idx].DemandZZColor1 == demandZZColor1 &&
                        cacheZenmeNo[idx].DemandZZColor2 == demandZZColor2 &&
                        cacheZenmeNo[idx].DemandZZColor3 == demandZZColor3 &&
                        cacheZenmeNo[idx].DepthEnabled == depthEnabled &&
                        cacheZenmeNo[idx].DisplayCL == displayCL &&
                        cacheZenmeNo[idx].DisplayPOC == displayPOC &&
                        cacheZenmeNo[idx].DisplayTotal == displayTotal &&
                        cacheZenmeNo[idx].DisplayVA == displayVA &&
                        cacheZenmeNo[idx].DisplayVWAP == displayVWAP &&
                        cacheZenmeNo[idx].DNColor == dNColor &&
                        cacheZenmeNo[idx].DNUColor == dNUColor &&
                        cacheZenmeNo[idx].DotMode == dotMode &&
                        cacheZenmeNo[idx].DPColor == dPColor &&
                        cacheZenmeNo[idx].DrawCText == drawCText &&
                        cacheZenmeNo[idx].ExtendZonesRight == extendZonesRight &&
                        cacheZenmeNo[idx].FontText2 == fontText2 &&
                        cacheZenmeNo[idx].HCompositeEnabled == hCompositeEnabled &&
                        cacheZenmeNo[idx].HighLowRangeFilter == highLowRangeFilter &&
                        cacheZenmeNo[idx].HighLowRangeFilter2 == highLowRangeFilter2 &&
                        cacheZenmeNo[idx].HistoricalLevelsEnabled == historicalLevelsEnabled &&
                        cacheZenmeNo[idx].IBAskColor == iBAskColor &&
                        cacheZenmeNo[idx].IBAskColor3 == iBAskColor3 &&
                        cacheZenmeNo[idx].IBBidColor == iBBidColor &&
                        cacheZenmeNo[idx].IBBidColor3 == iBBidColor3 &&
                        cacheZenmeNo[idx].IBFS == iBFS &&
                        cacheZenmeNo[idx].ImbalanceOffset == imbalanceOffset &&
                        cacheZenmeNo[idx].InvLength == invLength &&
                        cacheZenmeNo[idx].IpButtonSizeI == ipButtonSizeI &&
                        cacheZenmeNo[idx].LabelsEnabled == labelsEnabled &&
                        cacheZenmeNo[idx].LadderBodyWidth == ladderBodyWidth &&
                        cacheZenmeNo[idx].LastTradeHighlight == lastTradeHighlight &&
                        cacheZenmeNo[idx].LastTradeHighlightColor == lastTradeHighlightColor &&
                        cacheZenmeNo[idx].LastTradeHighlightWidth == lastTradeHighlightWidth &&
                        cacheZenmeNo[idx].LevelsEnabled == levelsEnabled &&
                        cacheZenmeNo[idx].LineDashStyle == lineDashStyle &&
                        cacheZenmeNo[idx].LineWidth == lineWidth &&
                        cacheZenmeNo[idx].MAGEnabled == mAGEnabled &&
                        cacheZenmeNo[idx].MAGEnabled2 == mAGEnabled2 &&
                        cacheZenmeNo[idx].MAGSizeMin == mAGSizeMin &&
                        cacheZenmeNo[idx].MAGSpreadMax == mAGSpreadMax &&
                        cacheZenmeNo[idx].ManualProfileHD == manualProfileHD &&
                        cacheZenmeNo[idx].MarkerColor == markerColor &&
                        cacheZenmeNo[idx].MaxBarSpacePixels == maxBarSpacePixels &&
                        cacheZenmeNo[idx].MaxLevels == maxLevels &&
                        cacheZenmeNo[idx].MinBarSpacePixels == minBarSpacePixels &&
                        cacheZenmeNo[idx].MinimumDecliningLevels == minimumDecliningLevels &&
                        cacheZenmeNo[idx].MinZWidth == minZWidth &&
                        cacheZenmeNo[idx].MPBarClusterColor == mPBarClusterColor &&
                        cacheZenmeNo[idx].MPBarMColor == mPBarMColor &&
                        cacheZenmeNo[idx].MPBarOpacity == mPBarOpacity &&
                        cacheZenmeNo[idx].MPBarOpacity2 == mPBarOpacity2 &&
                        cacheZenmeNo[idx].MPBarPOCColor == mPBarPOCColor &&
                        cacheZenmeNo[idx].MPBarVAColor == mPBarVAColor &&
                        cacheZenmeNo[idx].MPBarVAHColor == mPBarVAHColor &&
                        cacheZenmeNo[idx].MPBarVALColor == mPBarVALColor &&
                        cacheZenmeNo[idx].MPBarVWAPColor == mPBarVWAPColor &&
                        cacheZenmeNo[idx].MPDisplay == mPDisplay &&
                        cacheZenmeNo[idx].MPFillColor == mPFillColor &&
                        cacheZenmeNo[idx].MPFillOpacity == mPFillOpacity &&
                        cacheZenmeNo[idx].MPHistogramClusterColor == mPHistogramClusterColor &&
                        cacheZenmeNo[idx].MPHistogramClusterColor2 == mPHistogramClusterColor2 &&
                        cacheZenmeNo[idx].MPHistogramMColor == mPHistogramMColor &&
                        cacheZenmeNo[idx].MPHistogramOpacity == mPHistogramOpacity &&
                        cacheZenmeNo[idx].MPHistogramPOCColor == mPHistogramPOCColor &&
                        cacheZenmeNo[idx].MPHistogramVAColor == mPHistogramVAColor &&
                        cacheZenmeNo[idx].MPHistogramVAHColor == mPHistogramVAHColor &&
                        cacheZenmeNo[idx].MPHistogramVALColor == mPHistogramVALColor &&
                        cacheZenmeNo[idx].MPHistogramVWAPColor == mPHistogramVWAPColor &&
                        cacheZenmeNo[idx].MPLabels == mPLabels &&
                        cacheZenmeNo[idx].MPLineWidth == mPLineWidth &&
                        cacheZenmeNo[idx].MPONTOP == mPONTOP &&
                        cacheZenmeNo[idx].MPOutlineColor == mPOutlineColor &&
                        cacheZenmeNo[idx].NDThreshold == nDThreshold &&
                        cacheZenmeNo[idx].NDThreshold2 == nDThreshold2 &&
                        cacheZenmeNo[idx].NetDMode == netDMode &&
                        cacheZenmeNo[idx].NetDMode2 == netDMode2 &&
                        cacheZenmeNo[idx].oColorArrowBuy == oColorArrowBuy &&
                        cacheZenmeNo[idx].oColorArrowSell == oColorArrowSell &&
                        cacheZenmeNo[idx].OpacityDn == opacityDn &&
                        cacheZenmeNo[idx].OpacityDn2 == opacityDn2 &&
                        cacheZenmeNo[idx].OpacityDn3 == opacityDn3 &&
                        cacheZenmeNo[idx].OpacityHigh == opacityHigh &&
                        cacheZenmeNo[idx].OpacityLow == opacityLow &&
                        cacheZenmeNo[idx].OpacityTimer == opacityTimer &&
                        cacheZenmeNo[idx].OpacityUp == opacityUp &&
                        cacheZenmeNo[idx].OpacityUp2 == opacityUp2 &&
                        cacheZenmeNo[idx].OpacityUp3 == opacityUp3 &&
                        cacheZenmeNo[idx].PivotLinesEnabled == pivotLinesEnabled &&
                        cacheZenmeNo[idx].PivotsOpacity == pivotsOpacity &&
                        cacheZenmeNo[idx].PrintEnabled == printEnabled &&
                        cacheZenmeNo[idx].ResetMinutes == resetMinutes &&
                        cacheZenmeNo[idx].ResetTime1 == resetTime1 &&
                        cacheZenmeNo[idx].Ribbon1 == ribbon1 &&
                        cacheZenmeNo[idx].Ribbon2 == ribbon2 &&
                        cacheZenmeNo[idx].Ribbon3 == ribbon3 &&
                        cacheZenmeNo[idx].Ribbon4 == ribbon4 &&
                        cacheZenmeNo[idx].RibbonDNColor == ribbonDNColor &&
                        cacheZenmeNo[idx].RibbonEnabled == ribbonEnabled &&
                        cacheZenmeNo[idx].RibbonNEColor == ribbonNEColor &&
                        cacheZenmeNo[idx].RibbonUPColor == ribbonUPColor &&
                        cacheZenmeNo[idx].RibbonVOLColor == ribbonVOLColor &&
                        cacheZenmeNo[idx].RightSideMarginMin == rightSideMarginMin &&
                        cacheZenmeNo[idx].RightSidePaddingMin == rightSidePaddingMin &&
                        cacheZenmeNo[idx].RoundD == roundD &&
                        cacheZenmeNo[idx].RSSize == rSSize &&
                        cacheZenmeNo[idx].ScaleMarginTicks == scaleMarginTicks &&
                        cacheZenmeNo[idx].ScaleTicks == scaleTicks &&
                        cacheZenmeNo[idx].Separation == separation &&
                        cacheZenmeNo[idx].ShowBarToggles == showBarToggles &&
                        cacheZenmeNo[idx].ShowBlocks == showBlocks &&
                        cacheZenmeNo[idx].ShowBrokenZones == showBrokenZones &&
                        cacheZenmeNo[idx].ShowFreshZones == showFreshZones &&
                        cacheZenmeNo[idx].ShowImbalance == showImbalance &&
                        cacheZenmeNo[idx].ShowImbalanceA == showImbalanceA &&
                        cacheZenmeNo[idx].ShowImbalanceB == showImbalanceB &&
                        cacheZenmeNo[idx].ShowImbalanceText == showImbalanceText &&
                        cacheZenmeNo[idx].ShowNetDelta == showNetDelta &&
                        cacheZenmeNo[idx].ShowPercent == showPercent &&
                        cacheZenmeNo[idx].ShowTestedZones == showTestedZones &&
                        cacheZenmeNo[idx].ShowVolumeNumbers == showVolumeNumbers &&
                        cacheZenmeNo[idx].SignalNameN1 == signalNameN1 &&
                        cacheZenmeNo[idx].SignalNameP1 == signalNameP1 &&
                        cacheZenmeNo[idx].SignalsMAGColor == signalsMAGColor &&
                        cacheZenmeNo[idx].SignalsOpacity == signalsOpacity &&
                        cacheZenmeNo[idx].SignalsOpacity2 == signalsOpacity2 &&
                        cacheZenmeNo[idx].SignalsUFAColor == signalsUFAColor &&
                        cacheZenmeNo[idx].SupplyZColor1 == supplyZColor1 &&
                        cacheZenmeNo[idx].SupplyZColor2 == supplyZColor2 &&
                        cacheZenmeNo[idx].SupplyZColor3 == supplyZColor3 &&
                        cacheZenmeNo[idx].SupplyZOpacity1 == supplyZOpacity1 &&
                        cacheZenmeNo[idx].SupplyZOpacity2 == supplyZOpacity2 &&
                        cacheZenmeNo[idx].SupplyZOpacity3 == supplyZOpacity3 &&
                        cacheZenmeNo[idx].SupplyZZColor1 == supplyZZColor1 &&
                        cacheZenmeNo[idx].SupplyZZColor2 == supplyZZColor2 &&
                        cacheZenmeNo[idx].SupplyZZColor3 == supplyZZColor3 &&
                        cacheZenmeNo[idx].SwingOpacity == swingOpacity &&
                        cacheZenmeNo[idx].SwingOpacity2 == swingOpacity2 &&
                        cacheZenmeNo[idx].TextColor5 == textColor5 &&
                        cacheZenmeNo[idx].TextColor6 == textColor6 &&
                        cacheZenmeNo[idx].TextColor7 == textColor7 &&
                        cacheZenmeNo[idx].TextColorMD == textColorMD &&
                        cacheZenmeNo[idx].TextFont == textFont &&
                        cacheZenmeNo[idx].TextFont4 == textFont4 &&
                        cacheZenmeNo[idx].TextFontT == textFontT &&
                        cacheZenmeNo[idx].TickLevelWidth == tickLevelWidth &&
                        cacheZenmeNo[idx].TicksMove == ticksMove &&
                        cacheZenmeNo[idx].TimerDMode == timerDMode &&
                        cacheZenmeNo[idx].TimerEnabled == timerEnabled &&
                        cacheZenmeNo[idx].TimerXO == timerXO &&
                        cacheZenmeNo[idx].TMColor == tMColor &&
                        cacheZenmeNo[idx].TMOpacity == tMOpacity &&
                        cacheZenmeNo[idx].TMWidth == tMWidth &&
                        cacheZenmeNo[idx].TriMode == triMode &&
                        cacheZenmeNo[idx].TriMode2 == triMode2 &&
                        cacheZenmeNo[idx].TriSize == triSize &&
                        cacheZenmeNo[idx].TTEnabled == tTEnabled &&
                        cacheZenmeNo[idx].UFAEnabled == uFAEnabled &&
                        cacheZenmeNo[idx].UFAEnabled2 == uFAEnabled2 &&
                        cacheZenmeNo[idx].UseNewScaling == useNewScaling &&
                        cacheZenmeNo[idx].UseVolumeColor == useVolumeColor &&
                        cacheZenmeNo[idx].VA1Color == vA1Color &&
                        cacheZenmeNo[idx].VA1DashStyle == vA1DashStyle &&
                        cacheZenmeNo[idx].VA1Width == vA1Width &&
                        cacheZenmeNo[idx].VA2Color == vA2Color &&
                        cacheZenmeNo[idx].VA2DashStyle == vA2DashStyle &&
                        cacheZenmeNo[idx].VA2Enabled == vA2Enabled &&
                        cacheZenmeNo[idx].VA2Enabled1 == vA2Enabled1 &&
                        cacheZenmeNo[idx].VA2Enabled2 == vA2Enabled2 &&
                        cacheZenmeNo[idx].VA2Enabled3 == vA2Enabled3 &&
                        cacheZenmeNo[idx].VA2Mode == vA2Mode &&
                        cacheZenmeNo[idx].VA2Period == vA2Period &&
                        cacheZenmeNo[idx].VA2Width == vA2Width &&
                        cacheZenmeNo[idx].VA33Color == vA33Color &&
                        cacheZenmeNo[idx].VA3Color == vA3Color &&
                        cacheZenmeNo[idx].VA3DashStyle == vA3DashStyle &&
                        cacheZenmeNo[idx].VA3Opacity == vA3Opacity &&
                        cacheZenmeNo[idx].VA3Width == vA3Width &&
                        cacheZenmeNo[idx].VAEnabled == vAEnabled &&
                        cacheZenmeNo[idx].VAEnabled1 == vAEnabled1 &&
                        cacheZenmeNo[idx].VAEnabled2 == vAEnabled2 &&
                        cacheZenmeNo[idx].VAEnabled3 == vAEnabled3 &&
                        cacheZenmeNo[idx].VAMode == vAMode &&
                        cacheZenmeNo[idx].VAPercent == vAPercent &&
                        cacheZenmeNo[idx].VAPercent2 == vAPercent2 &&
                        cacheZenmeNo[idx].VAPeriod == vAPeriod &&
                        cacheZenmeNo[idx].VAS1Color == vAS1Color &&
                        cacheZenmeNo[idx].VAS1DashStyle == vAS1DashStyle &&
                        cacheZenmeNo[idx].VAS1Width == vAS1Width &&
                        cacheZenmeNo[idx].VAS2Color == vAS2Color &&
                        cacheZenmeNo[idx].VAS2DashStyle == vAS2DashStyle &&
                        cacheZenmeNo[idx].VAS2Width == vAS2Width &&
                        cacheZenmeNo[idx].VAS33Color == vAS33Color &&
                        cacheZenmeNo[idx].VAS3Color == vAS3Color &&
                        cacheZenmeNo[idx].VAS3DashStyle == vAS3DashStyle &&
                        cacheZenmeNo[idx].VAS3Opacity == vAS3Opacity &&
                        cacheZenmeNo[idx].VAS3Width == vAS3Width &&
                        cacheZenmeNo[idx].VolumeQualifier == volumeQualifier &&
                        cacheZenmeNo[idx].YCompositeType == yCompositeType &&
                        cacheZenmeNo[idx].ZonesEnabled == zonesEnabled &&
                        cacheZenmeNo[idx].ZonesEnabled2 == zonesEnabled2 &&
                        cacheZenmeNo[idx].ZonesTMEnabled == zonesTMEnabled &&
                        cacheZenmeNo[idx].ZonesTSEnabled == zonesTSEnabled &&
                        cacheZenmeNo[idx].Input == input)
                        return cacheZenmeNo[idx];

            ZenmeNo indicator = new ZenmeNo();
            indicator.BarsRequired = BarsRequired;
            indicator.CalculateOnBarClose = CalculateOnBarClose;
            indicator.ForceMaximumBarsLookBack256 = ForceMaximumBarsLookBack256;
            indicator.MaximumBarsLookBack = MaximumBarsLookBack;
            indicator.Input = input;
            indicator.Alert1Color = alert1Color;
            indicator.Alert1Enabled = alert1Enabled;
            indicator.Alert1Seconds = alert1Seconds;
            indicator.Alert1WAV = alert1WAV;
            indicator.ArrowShade = arrowShade;
            indicator.ArrowWidth = arrowWidth;
            indicator.AskHistColor1 = askHistColor1;
            indicator.AskHistColor2 = askHistColor2;
            indicator.AskOutColor1 = askOutColor1;
            indicator.BarCompositeEnabled = barCompositeEnabled;
            indicator.BarPW = barPW;
            indicator.BidHistColor1 = bidHistColor1;
            indicator.BidHistColor2 = bidHistColor2;
            indicator.BidOutColor1 = bidOutColor1;
            indicator.Blocks2Color = blocks2Color;
            indicator.BlocksColor = blocksColor;
            indicator.BlockSize = blockSize;
            indicator.BlocksO = blocksO;
            indicator.ButtonSize = buttonSize;
            indicator.ButtonTextSize = buttonTextSize;
            indicator.CandleBackFill = candleBackFill;
            indicator.CCompositeEnabled = cCompositeEnabled;
            indicator.ChartAxisColor = chartAxisColor;
            indicator.ChartBackColor = chartBackColor;
            indicator.ChartGridColor = chartGridColor;
            indicator.ColorArrowBuy = colorArrowBuy;
            indicator.ColorArrowSell = colorArrowSell;
            indicator.ColorBar2Dn = colorBar2Dn;
            indicator.ColorBar2Up = colorBar2Up;
            indicator.ColorBarDn = colorBarDn;
            indicator.ColorBarUp = colorBarUp;
            indicator.ColorPivotR = colorPivotR;
            indicator.ColorPivotS = colorPivotS;
            indicator.CompAllLevelsEnabled = compAllLevelsEnabled;
            indicator.CompLength = compLength;
            indicator.CompLineExtend = compLineExtend;
            indicator.CompLineLabels = compLineLabels;
            indicator.CompositeARM = compositeARM;
            indicator.CompositeEnabled = compositeEnabled;
            indicator.CompositeProfileHD = compositeProfileHD;
            indicator.CompPOCEnabled = compPOCEnabled;
            indicator.CompVA1Enabled = compVA1Enabled;
            indicator.CompVA2Enabled = compVA2Enabled;
            indicator.CompVWAPEnabled = compVWAPEnabled;
            indicator.CPDisplay = cPDisplay;
            indicator.CPFillOpacity = cPFillOpacity;
            indicator.CPHistogramClusterColor = cPHistogramClusterColor;
            indicator.CPHistogramMColor = cPHistogramMColor;
            indicator.CPHistogramNumberBackColor = cPHistogramNumberBackColor;
            indicator.CPHistogramOpacity = cPHistogramOpacity;
            indicator.CPHistogramPOCColor = cPHistogramPOCColor;
            indicator.CPHistogramVAColor = cPHistogramVAColor;
            indicator.CPHistogramVAHColor = cPHistogramVAHColor;
            indicator.CPHistogramVALColor = cPHistogramVALColor;
            indicator.CPHistogramVWAPColor = cPHistogramVWAPColor;
            indicator.CPLineWidth = cPLineWidth;
            indicator.CPONTOP = cPONTOP;
            indicator.CurrentBarEnabled = currentBarEnabled;
            indicator.CurrentBarPEnabled = currentBarPEnabled;
            indicator.DefaultColor = defaultColor;
            indicator.DemandZColor1 = demandZColor1;
            indicator.DemandZColor2 = demandZColor2;
            indicator.DemandZColor3 = demandZColor3;
            indicator.DemandZOpacity1 = demandZOpacity1;
            indicator.DemandZOpacity2 = demandZOpacity2;
            indicator.DemandZOpacity3 = demandZOpacity3;
            indicator.DemandZZColor1 = demandZZColor1;
            indicator.DemandZZColor2 = demandZZColor2;
            indicator.DemandZZColor3 = demandZZColor3;
            indicator.DepthEnabled = depthEnabled;
            indicator.DisplayCL = displayCL;
            indicator.DisplayPOC = displayPOC;
            indicator.DisplayTotal = displayTotal;
            indicator.DisplayVA = displayVA;
            indicator.DisplayVWAP = displayVWAP;
            indicator.DNColor = dNColor;
            indicator.DNUColor = dNUColor;
            indicator.DotMode = dotMode;
            indicator.DPColor = dPColor;
            indicator.DrawCText = drawCText;
            indicator.ExtendZonesRight = extendZonesRight;
            indicator.FontText2 = fontText2;
            indicator.HCompositeEnabled = hCompositeEnabled;
            indicator.HighLowRangeFilter = highLowRangeFilter;
            indicator.HighLowRangeFilter2 = highLowRangeFilter2;
            indicator.HistoricalLevelsEnabled = historicalLevelsEnabled;
            indicator.IBAskColor = iBAskColor;
            indicator.IBAskColor3 = iBAskColor3;
            indicator.IBBidColor = iBBidColor;
            indicator.IBBidColor3 = iBBidColor3;
            indicator.IBFS = iBFS;
            indicator.ImbalanceOffset = imbalanceOffset;
            indicator.InvLength = invLength;
            indicator.IpButtonSizeI = ipButtonSizeI;
            indicator.LabelsEnabled = labelsEnabled;
            indicator.LadderBodyWidth = ladderBodyWidth;
            indicator.LastTradeHighlight = lastTradeHighlight;
            indicator.LastTradeHighlightColor = lastTradeHighlightColor;
            indicator.LastTradeHighlightWidth = lastTradeHighlightWidth;
            indicator.LevelsEnabled = levelsEnabled;
            indicator.LineDashStyle = lineDashStyle;
            indicator.LineWidth = lineWidth;
            indicator.MAGEnabled = mAGEnabled;
            indicator.MAGEnabled2 = mAGEnabled2;
            indicator.MAGSizeMin = mAGSizeMin;
            indicator.MAGSpreadMax = mAGSpreadMax;
            indicator.ManualProfileHD = manualProfileHD;
            indicator.MarkerColor = markerColor;
            indicator.MaxBarSpacePixels = maxBarSpacePixels;
            indicator.MaxLevels = maxLevels;
            indicator.MinBarSpacePixels = minBarSpacePixels;
            indicator.MinimumDecliningLevels = minimumDecliningLevels;
            indicator.MinZWidth = minZWidth;
            indicator.MPBarClusterColor = mPBarClusterColor;
            indicator.MPBarMColor = mPBarMColor;
            indicator.MPBarOpacity = mPBarOpacity;
            indicator.MPBarOpacity2 = mPBarOpacity2;
            indicator.MPBarPOCColor = mPBarPOCColor;
            indicator.MPBarVAColor = mPBarVAColor;
            indicator.MPBarVAHColor = mPBarVAHColor;
            indicator.MPBarVALColor = mPBarVALColor;
            indicator.MPBarVWAPColor = mPBarVWAPColor;
            indicator.MPDisplay = mPDisplay;
            indicator.MPFillColor = mPFillColor;
            indicator.MPFillOpacity = mPFillOpacity;
            indicator.MPHistogramClusterColor = mPHistogramClusterColor;
            indicator.MPHistogramClusterColor2 = mPHistogramClusterColor2;
            indicator.MPHistogramMColor = mPHistogramMColor;
            indicator.MPHistogramOpacity = mPHistogramOpacity;
            indicator.MPHistogramPOCColor = mPHistogramPOCColor;
            indicator.MPHistogramVAColor = mPHistogramVAColor;
            indicator.MPHistogramVAHColor = mPHistogramVAHColor;
            indicator.MPHistogramVALColor = mPHistogramVALColor;
            indicator.MPHistogramVWAPColor = mPHistogramVWAPColor;
            indicator.MPLabels = mPLabels;
            indicator.MPLineWidth = mPLineWidth;
            indicator.MPONTOP = mPONTOP;
            indicator.MPOutlineColor = mPOutlineColor;
            indicator.NDThreshold = nDThreshold;
            indicator.NDThreshold2 = nDThreshold2;
            indicator.NetDMode = netDMode;
            indicator.NetDMode2 = netDMode2;
            indicator.oColorArrowBuy = oColorArrowBuy;
            indicator.oColorArrowSell = oColorArrowSell;
            indicator.OpacityDn = opacityDn;
            indicator.OpacityDn2 = opacityDn2;
            indicator.OpacityDn3 = opacityDn3;
            indicator.OpacityHigh = opacityHigh;
            indicator.OpacityLow = opacityLow;
            indicator.OpacityTimer = opacityTimer;
            indicator.OpacityUp = opacityUp;
            indicator.OpacityUp2 = opacityUp2;
            indicator.OpacityUp3 = opacityUp3;
            indicator.PivotLinesEnabled = pivotLinesEnabled;
            indicator.PivotsOpacity = pivotsOpacity;
            indicator.PrintEnabled = printEnabled;
            indicator.ResetMinutes = resetMinutes;
            indicator.ResetTime1 = resetTime1;
            indicator.Ribbon1 = ribbon1;
            indicator.Ribbon2 = ribbon2;
            indicator.Ribbon3 = ribbon3;
            indicator.Ribbon4 = ribbon4;
            indicator.RibbonDNColor = ribbonDNColor;
            indicator.RibbonEnabled = ribbonEnabled;
            indicator.RibbonNEColor = ribbonNEColor;
            indicator.RibbonUPColor = ribbonUPColor;
            indicator.RibbonVOLColor = ribbonVOLColor;
            indicator.RightSideMarginMin = rightSideMarginMin;
            indicator.RightSidePaddingMin = rightSidePaddingMin;
            indicator.RoundD = roundD;
            indicator.RSSize = rSSize;
            indicator.ScaleMarginTicks = scaleMarginTicks;
            indicator.ScaleTicks = scaleTicks;
            indicator.Separation = separation;
            indicator.ShowBarToggles = showBarToggles;
            indicator.ShowBlocks = showBlocks;
            indicator.ShowBrokenZones = showBrokenZones;
            indicator.ShowFreshZones = showFreshZones;
            indicator.ShowImbalance = showImbalance;
            indicator.ShowImbalanceA = showImbalanceA;
            indicator.ShowImbalanceB = showImbalanceB;
            indicator.ShowImbalanceText = showImbalanceText;
            indicator.ShowNetDelta = showNetDelta;
            indicator.ShowPercent = showPercent;
            indicator.ShowTestedZones = showTestedZones;
            indicator.ShowVolumeNumbers = showVolumeNumbers;
            indicator.SignalNameN1 = signalNameN1;
            indicator.SignalNameP1 = signalNameP1;
            indicator.SignalsMAGColor = signalsMAGColor;
            indicator.SignalsOpacity = signalsOpacity;
            indicator.SignalsOpacity2 = signalsOpacity2;
            indicator.SignalsUFAColor = signalsUFAColor;
            indicator.SupplyZColor1 = supplyZColor1;
            indicator.SupplyZColor2 = supplyZColor2;
            indicator.SupplyZColor3 = supplyZColor3;
            indicator.SupplyZOpacity1 = supplyZOpacity1;
            indicator.SupplyZOpacity2 = supplyZOpacity2;
            indicator.SupplyZOpacity3 = supplyZOpacity3;
            indicator.SupplyZZColor1 = supplyZZColor1;
            indicator.SupplyZZColor2 = supplyZZColor2;
            indicator.SupplyZZColor3 = supplyZZColor3;
            indicator.SwingOpacity = swingOpacity;
            indicator.SwingOpacity2 = swingOpacity2;
            indicator.TextColor5 = textColor5;
            indicator.TextColor6 = textColor6;
            indicator.TextColor7 = textColor7;
            indicator.TextColorMD = textColorMD;
            indicator.TextFont = textFont;
            indicator.TextFont4 = textFont4;
            indicator.TextFontT = textFontT;
            indicator.TickLevelWidth = tickLevelWidth;
            indicator.TicksMove = ticksMove;
            indicator.TimerDMode = timerDMode;
            indicator.TimerEnabled = timerEnabled;
            indicator.TimerXO = timerXO;
            indicator.TMColor = tMColor;
            indicator.TMOpacity = tMOpacity;
            indicator.TMWidth = tMWidth;
            indicator.TriMode = triMode;
            indicator.TriMode2 = triMode2;
            indicator.TriSize = triSize;
            indicator.TTEnabled = tTEnabled;
            indicator.UFAEnabled = uFAEnabled;
            indicator.UFAEnabled2 = uFAEnabled2;
            indicator.UseNewScaling = useNewScaling;
            indicator.UseVolumeColor = useVolumeColor;
            indicator.VA1Color = vA1Color;
            indicator.VA1DashStyle = vA1DashStyle;
            indicator.VA1Width = vA1Width;
            indicator.VA2Color = vA2Color;
            indicator.VA2DashStyle = vA2DashStyle;
            indicator.VA2Enabled = vA2Enabled;
            indicator.VA2Enabled1 = vA2Enabled1;
            indicator.VA2Enabled2 = vA2Enabled2;
            indicator.VA2Enabled3 = vA2Enabled3;
            indicator.VA2Mode = vA2Mode;
            indicator.VA2Period = vA2Period;
            indicator.VA2Width = vA2Width;
            indicator.VA33Color = vA33Color;
            indicator.VA3Color = vA3Color;
            indicator.VA3DashStyle = vA3DashStyle;
            indicator.VA3Opacity = vA3Opacity;
            indicator.VA3Width = vA3Width;
            indicator.VAEnabled = vAEnabled;
            indicator.VAEnabled1 = vAEnabled1;
            indicator.VAEnabled2 = vAEnabled2;
            indicator.VAEnabled3 = vAEnabled3;
            indicator.VAMode = vAMode;
            indicator.VAPercent = vAPercent;
            indicator.VAPercent2 = vAPercent2;
            indicator.VAPeriod = vAPeriod;
            indicator.VAS1Color = vAS1Color;
            indicator.VAS1DashStyle = vAS1DashStyle;
            indicator.VAS1Width = vAS1Width;
            indicator.VAS2Color = vAS2Color;
            indicator.VAS2DashStyle = vAS2DashStyle;
            indicator.VAS2Width = vAS2Width;
            indicator.VAS33Color = vAS33Color;
            indicator.VAS3Color = vAS3Color;
            indicator.VAS3DashStyle = vAS3DashStyle;
            indicator.VAS3Opacity = vAS3Opacity;
            indicator.VAS3Width = vAS3Width;
            indicator.VolumeQualifier = volumeQualifier;
            indicator.YCompositeType = yCompositeType;
            indicator.ZonesEnabled = zonesEnabled;
            indicator.ZonesEnabled2 = zonesEnabled2;
            indicator.ZonesTMEnabled = zonesTMEnabled;
            indicator.ZonesTSEnabled = zonesTSEnabled;
            Indicators.Add(indicator);
            indicator.SetUp();

            ZenmeNo[] tmp = new ZenmeNo[cacheZenmeNo == null ? 1 : cacheZenmeNo.Length + 1];
            if (cacheZenmeNo != null)
                cacheZenmeNo.CopyTo(tmp, 0);
            tmp[tmp.Length - 1] = indicator;
            cacheZenmeNo = tmp;
            return indicator;
        }
    }
}
#endregion
