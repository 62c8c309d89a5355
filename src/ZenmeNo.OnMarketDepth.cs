/*
 * Turns live order-book updates and per-price traded volume into data for a chart indicator.
 * OnMarketDepth copies the first ten ask and bid rows into askLevels and bidLevels, and asks the
 * chart panel to repaint once until repaintRequested is cleared. BuildVolumeProfile folds
 * per-price ask/bid sizes into a profile. From that profile it takes a VWAP, a point of control, a
 * three-tick volume cluster and a value area, and writes them and their moving averages into
 * series and plots. ComputeYCoordinates and GetLevelBrush give pixel positions and colours for
 * each price level, and AccumulateVolumeDelta splits new volume into up, down and neutral tick
 * totals.
 */
#region Using declarations
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;
#endregion

namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CollectRectangleTags()
        {
            // The list is rebuilt from scratch on each call, so it holds only the rectangle tags
            // on the chart right now.
            rectangleTags.Clear();
            foreach (IDrawObject drawingTool in ChartControl.DrawObjects)
            {
                if (drawingTool.DrawType == DrawType.Rectangle)
                {
                    // The cast relies on DrawType.Rectangle being reported only by objects that
                    // implement IRectangle.
                    IRectangle rectangle = (IRectangle)drawingTool;
                    rectangleTags.Add(rectangle.Tag);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMarketDepth(MarketDepthEventArgs e)
        {
            if (ChartControl == null)
                return;
            // With depth drawing off, updates are still copied until the first repaint is
            // requested, and are ignored after that.
            if (!depthEnabled && repaintRequested)
                return;

            // Both lists are emptied first, so they end up holding only the rows of this event.
            ClearDepthLevels(askLevels);
            ClearDepthLevels(bidLevels);

            try
            {
                int askCount = e.MarketDepth.Ask.Count;
                MarketDepthRow askRow = null;
                int maxRows = 10;
                int minRow = 1;
                for (int i = 0; i < askCount; i++)
                {
                    //i + 1 = Row in heatmap index
                    int row = i + 1;
                    // Because row starts at 1, only the check against maxRows ever skips anything:
                    // rows 11 and up are left out.
                    if (row < minRow || row > maxRows)
                        continue;

                    //get the current data set for the given row
                    askRow = e.MarketDepth.Ask[row - 1];
                    // Inserting at i right after the clear appends the rows in book order, because
                    // no lower row is skipped before a kept one.
                    askLevels.Insert(i, new DepthLevel(askRow.Price, askRow.Volume, e.MarketMaker));
                }

                int bidCount = e.MarketDepth.Bid.Count;
                for (int i = 0; i < bidCount; i++)
                {
                    int row = i + 1;
                    if (row < minRow || row > maxRows)
                        continue;

                    MarketDepthRow bidRow = e.MarketDepth.Bid[row - 1];
                    bidLevels.Insert(i, new DepthLevel(bidRow.Price, bidRow.Volume, e.MarketMaker));
                }
            }
            catch
            {
            }
            // While repaintRequested stays true, later updates refresh the lists but do not
            // invalidate the panel again.
            if (repaintRequested)
                return;

            ChartControl.ChartPanel.Invalidate();
            repaintRequested = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int[] ComputeYCoordinates(double price)
        {
            // Taking one pixel off leaves a gap between the bars of neighbouring ticks.
            int barHeight = 1;

            // The result is {y of price, y of one tick lower, pixel height of the tick band, that
            // height limited to the range profileOffset..maxProfileWidth}.
            int yV = ChartControl.GetYByValue(this, price);
            int yB = ChartControl.GetYByValue(this, price - TickSize);

            int height = yB - yV - barHeight;

            int[] coords = new int[4];

            coords[0] = yV;

            coords[1] = yB;

            coords[2] = height;

            // For example, with yV 100 and yB 112 the height is 11, and with profileOffset 2 and
            // maxProfileWidth 8 coords[3] becomes 8. If profileOffset is larger than
            // maxProfileWidth, profileOffset wins.
            coords[3] = Math.Max(profileOffset, Math.Min(maxProfileWidth, height));

            return coords;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Brush GetLevelBrush(int index)
        {
            // Indexes past the end of levelBrushes fall back to defaultBrush, so more levels than
            // brushes still draw.
            return index < levelBrushes.Length ? levelBrushes[index] : defaultBrush;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AccumulateVolumeDelta()
        {
            // The delta is the volume added since the previous call. For example, previousVolume
            // 500 and Volume[0] 530 give 30. If Volume[0] has dropped below previousVolume, the
            // delta is negative.
            int delta = (int)Volume[0] - previousVolume;
            // Compares the current value with the previous bar's close, so at least two bars must
            // exist.
            if (Input[0] > Close[1])
            {
                upTickVolume += delta;
            }
            else if (Input[0] < Close[1])
            {
                downTickVolume += delta;
            }
            else
            {
                neutralVolume += delta;
            }
            // Storing the volume seen now is what makes the next call count only what came after
            // it.
            previousVolume = (int)Volume[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private VolumeProfileS BuildVolumeProfile(int bar, SortedList<double, PrintLevelDetails> levels)
        {
            VolumeProfileS result = new VolumeProfileS();

            result.AllVolume = new SortedDictionary<double, VolumeAtBA>();
            double maxprice = 0;
            // These start values are replaced by the first price. With empty levels they stay 0
            // and 99999999, and those values pass into Thigh, Tlow, VAH and VAL.
            double minprice = 99999999;
            foreach (KeyValuePair<double, PrintLevelDetails> item in levels)
            {
                double price = item.Key;
                maxprice = Math.Max(maxprice, price);
                minprice = Math.Min(minprice, price);
                if (result.AllVolume.ContainsKey(price))
                {
                    result.AllVolume[price].AskSize += item.Value.AskSize;
                    result.AllVolume[price].BidSize += item.Value.BidSize;
                }
                else
                {
                    result.AllVolume.Add(item.Key, new VolumeAtBA());
                    result.AllVolume[price].AskSize = item.Value.AskSize;
                    result.AllVolume[price].BidSize = item.Value.BidSize;
                }
            }

            double POCprice = 0, POCvolume = 0;
            {
                double totalV = 0, thisV = 0, vClusterValue = 0, vClusterMax = 0;
                double sumPV = 0;
                result.ClusterTop = 0;
                result.ClusterBottom = 0;

                // AllVolume is sorted by ascending price, so on ties the POC and the cluster keep
                // the lowest price, because the comparisons are strict.
                foreach (KeyValuePair<double, VolumeAtBA> item in result.AllVolume)
                {
                    thisV = item.Value.AskSize + item.Value.BidSize;
                    sumPV += thisV * item.Key;

                    // A cluster needs both neighbouring ticks to have entries. For example, with
                    // tick 0.25 and volumes 10, 20, 15 at 100.00, 100.25, 100.50, the window at
                    // 100.25 sums to 45, and top/bottom become 100.50/100.00.
                    if (result.AllVolume.ContainsKey(NormalizeToTick(item.Key + TickSize)) &&
                    result.AllVolume.ContainsKey(NormalizeToTick(item.Key - TickSize)))
                    {
                        vClusterValue = result.AllVolume[NormalizeToTick(item.Key - TickSize)].AskSize +
                                        result.AllVolume[NormalizeToTick(item.Key - TickSize)].BidSize +
                                        result.AllVolume[NormalizeToTick(item.Key + TickSize)].AskSize +
                                        result.AllVolume[NormalizeToTick(item.Key + TickSize)].BidSize + thisV;
                        if (vClusterValue > vClusterMax)
                        {
                            vClusterMax = vClusterValue;
                            result.ClusterTop = NormalizeToTick(item.Key + TickSize);
                            result.ClusterBottom = NormalizeToTick(item.Key - TickSize);
                        }
                    }

                    totalV += thisV;
                    if (thisV > POCvolume)
                    {
                        POCvolume = thisV;
                        POCprice = item.Key;
                    }
                }
                // With no volume this is 0/0, which is NaN. The checks below then leave the VWAP
                // series at 0.
                result.VWAP = NormalizeToTick(sumPV / totalV);
                result.POC = POCprice;
                result.POCV = POCvolume;

                // Skipped on the first bar, because the else branch reads index [1] of the cluster
                // series.
                if (CurrentBars[0] != 0)
                {
                    vwapSeries[0] = 0;
                    pocSeries[0] = 0;
                    if (!double.IsNaN(result.VWAP))
                    {
                        vwapSeries[0] = result.VWAP;
                    }
                    if (!double.IsNaN(result.POC))
                    {
                        pocSeries[0] = result.POC;
                    }

                    if (result.ClusterTop != 0)
                    {
                        clusterTopOffsetSeries[0] = NormalizeToTick(result.ClusterTop - TickSize);
                        clusterTopSeries[0] = result.ClusterTop;
                        clusterBottomSeries[0] = result.ClusterBottom;
                    }
                    else
                    {
                        // When no cluster was found, the previous bar's cluster values carry
                        // forward, so the series has no zero gaps.
                        clusterTopOffsetSeries[0] = clusterTopOffsetSeries[1];
                        clusterTopSeries[0] = clusterTopSeries[1];
                        clusterBottomSeries[0] = clusterBottomSeries[1];
                    }
                }

                // Both sets choose SMA when their type string equals pooled string 3822, and EMA
                // otherwise. The averages are computed even when a set or its plots are off.
                if (set1MaType == StringPool.StringTable.GetString(3822))
                {
                    vwapShortAverage[0] = this.SMA(vwapSeries, set1Period)[0];
                    pocShortAverage[0] = this.SMA(pocSeries, set1Period)[0];
                    clusterTopOffsetShortAverage[0] = this.SMA(clusterTopOffsetSeries, set1Period)[0];
                    clusterTopShortAverage[0] = this.SMA(clusterTopSeries, set1Period)[0];
                    clusterBottomShortAverage[0] = this.SMA(clusterBottomSeries, set1Period)[0];
                }
                else
                {
                    vwapShortAverage[0] = this.EMA(vwapSeries, set1Period)[0];
                    pocShortAverage[0] = this.EMA(pocSeries, set1Period)[0];
                    clusterTopOffsetShortAverage[0] = this.EMA(clusterTopOffsetSeries, set1Period)[0];
                    clusterTopShortAverage[0] = this.EMA(clusterTopSeries, set1Period)[0];
                    clusterBottomShortAverage[0] = this.EMA(clusterBottomSeries, set1Period)[0];
                }
                if (set2MaType == StringPool.StringTable.GetString(3822))
                {
                    vwapLongAverage[0] = this.SMA(vwapSeries, set2Period)[0];
                    pocLongAverage[0] = this.SMA(pocSeries, set2Period)[0];
                    clusterTopOffsetLongAverage[0] = this.SMA(clusterTopOffsetSeries, set2Period)[0];
                    clusterTopLongAverage[0] = this.SMA(clusterTopSeries, set2Period)[0];
                    clusterBottomLongAverage[0] = this.SMA(clusterBottomSeries, set2Period)[0];
                }
                else
                {
                    vwapLongAverage[0] = this.EMA(vwapSeries, set2Period)[0];
                    pocLongAverage[0] = this.EMA(pocSeries, set2Period)[0];
                    clusterTopOffsetLongAverage[0] = this.EMA(clusterTopOffsetSeries, set2Period)[0];
                    clusterTopLongAverage[0] = this.EMA(clusterTopSeries, set2Period)[0];
                    clusterBottomLongAverage[0] = this.EMA(clusterBottomSeries, set2Period)[0];
                }

                if (set1Enabled)
                {
                    if (set1PocEnabled)
                    {
                        // The short-period set writes plots 4, 3, 1 and 0, and the long-period set
                        // writes plots 9, 8, 6 and 5. A plot whose flag is off gets no value from
                        // this method.
                        Values[4][0] = pocShortAverage[0];
                    }
                    if (set1VwapEnabled)
                    {
                        Values[3][0] = vwapShortAverage[0];
                    }
                    if (set1ClusterEnabled)
                    {
                        Values[1][0] = clusterTopShortAverage[0];
                        Values[0][0] = clusterBottomShortAverage[0];
                    }
                }
                
                if (set2Enabled)
                {
                    if (set2PocEnabled)
                    {
                        Values[9][0] = pocLongAverage[0];
                    }
                    if (set2VwapEnabled)
                    {
                        Values[8][0] = vwapLongAverage[0];
                    }
                    if (set2ClusterEnabled)
                    {
                        Values[6][0] = clusterTopLongAverage[0];
                        Values[5][0] = clusterBottomLongAverage[0];
                    }
                }

                // For example, with totalV 1000 and valueAreaPercent 70, the area grows from the
                // POC until it holds at least 700.
                double targetV = totalV * valueAreaPercent / 100;
                double vaVolume = POCvolume;
                double lowerLevel = POCprice;
                double upperLevel = POCprice;
                {
                    double aboveVol = 0, belowVol = 0, abovePrice1 = 0, abovePrice2 = 0, belowPrice1 = 0, belowPrice2 = 0;
                    // Each pass weighs the next two ticks above against the next two below and
                    // widens by two ticks on the heavier side. Ties go upward. The loop runs at
                    // least once even if the POC alone meets the target.
                    do
                    {
                        aboveVol = 0;
                        belowVol = 0;
                        abovePrice1 = NormalizeToTick(upperLevel + 1 * TickSize);
                        if (result.AllVolume.ContainsKey(abovePrice1))
                        {
                            aboveVol = aboveVol + result.AllVolume[abovePrice1].AskSize + result.AllVolume[abovePrice1].BidSize;
                        }
                        abovePrice2 = NormalizeToTick(upperLevel + 2 * TickSize);
                        if (result.AllVolume.ContainsKey(abovePrice2))
                        {
                            aboveVol = aboveVol + result.AllVolume[abovePrice2].AskSize + result.AllVolume[abovePrice2].BidSize;
                        }
                        belowPrice1 = NormalizeToTick(lowerLevel - 1 * TickSize);
                        if (result.AllVolume.ContainsKey(belowPrice1))
                        {
                            belowVol = belowVol + result.AllVolume[belowPrice1].AskSize + result.AllVolume[belowPrice1].BidSize;
                        }
                        belowPrice2 = NormalizeToTick(lowerLevel - 2 * TickSize);
                        if (result.AllVolume.ContainsKey(belowPrice2))
                        {
                            belowVol = belowVol + result.AllVolume[belowPrice2].AskSize + result.AllVolume[belowPrice2].BidSize;
                        }

                        if (belowVol > aboveVol)
                        {
                            lowerLevel = NormalizeToTick(lowerLevel - 2 * TickSize);
                            vaVolume += belowVol;
                        }
                        else
                        {
                            upperLevel = NormalizeToTick(upperLevel + 2 * TickSize);
                            vaVolume += aboveVol;
                        }
                    }
                    while (vaVolume < targetV && (aboveVol != 0.000 || belowVol != 0.000));

                    // The last pass can step past the traded range, for example the upward step
                    // taken when both sides are empty, so VAH and VAL are clamped to the highest
                    // and lowest prices.
                    result.VAH = Math.Min(upperLevel, maxprice);
                    result.VAL = Math.Max(lowerLevel, minprice);
                    result.Thigh = maxprice;
                    result.Tlow = minprice;
                    result.Tstart = bar;
                    // The profile covers one bar, from bar to bar + 1.
                    result.Tend = bar + 1;
                }
            }
            return result;
        }
    }
}
