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
            rectangleTags.Clear();
            foreach (IDrawObject drawingTool in ChartControl.DrawObjects)
            {
                if (drawingTool.DrawType == DrawType.Rectangle)
                {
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
            if (!depthEnabled && repaintRequested)
                return;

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
                    if (row < minRow || row > maxRows)
                        continue;

                    //get the current data set for the given row
                    askRow = e.MarketDepth.Ask[row - 1];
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
            if (repaintRequested)
                return;

            ChartControl.ChartPanel.Invalidate();
            repaintRequested = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int[] ComputeYCoordinates(double dPrice)
        {
            int barHeight = 1;

            int yV = ChartControl.GetYByValue(this, dPrice);
            int yB = ChartControl.GetYByValue(this, dPrice - TickSize);

            int height = yB - yV - barHeight;

            int[] croods = new int[4];

            croods[0] = yV;

            croods[1] = yB;

            croods[2] = height;

            croods[3] = Math.Max(profileOffset, Math.Min(maxProfileWidth, height));

            return croods;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Brush GetLevelBrush(int index)
        {
            return index < levelBrushes.Length ? levelBrushes[index] : defaultBrush;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AccumulateVolumeDelta()
        {
            int delta = (int)Volume[0] - previousVolume;
            if (Input[0] > Close[1])
            {
                downVolumeCount += delta;
            }
            else if (Input[0] < Close[1])
            {
                upVolumeCount += delta;
            }
            else
            {
                neutralVolume += delta;
            }
            previousVolume = (int)Volume[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private VolumeProfileS BuildVolumeProfile(int bar, SortedList<double, PrintLevelDetails> profile)
        {
            VolumeProfileS cache = new VolumeProfileS();

            cache.AllVolume = new SortedDictionary<double, VolumeAtBA>();
            double maxprice = 0;
            double minprice = 99999999;
            foreach (KeyValuePair<double, PrintLevelDetails> one in profile)
            {
                double value = one.Key;
                maxprice = Math.Max(maxprice, value);
                minprice = Math.Min(minprice, value);
                if (cache.AllVolume.ContainsKey(value))
                {
                    cache.AllVolume[value].AskSize += one.Value.AskSize;
                    cache.AllVolume[value].BidSize += one.Value.BidSize;
                }
                else
                {
                    cache.AllVolume.Add(one.Key, new VolumeAtBA());
                    cache.AllVolume[value].AskSize = one.Value.AskSize;
                    cache.AllVolume[value].BidSize = one.Value.BidSize;
                }
            }

            double POCprice = 0, POCvolume = 0;
            {
                double totalV = 0, thisV = 0, vClusterValue = 0, vClusterMax = 0;
                double sumPV = 0;
                cache.ClusterTop = 0;
                cache.ClusterBottom = 0;

                foreach (KeyValuePair<double, VolumeAtBA> one in cache.AllVolume)
                {
                    thisV = one.Value.AskSize + one.Value.BidSize;
                    sumPV += thisV * one.Key;

                    if (cache.AllVolume.ContainsKey(NormalizeToTick(one.Key + TickSize)) &&
                    cache.AllVolume.ContainsKey(NormalizeToTick(one.Key - TickSize)))
                    {
                        vClusterValue = cache.AllVolume[NormalizeToTick(one.Key - TickSize)].AskSize +
                                        cache.AllVolume[NormalizeToTick(one.Key - TickSize)].BidSize +
                                        cache.AllVolume[NormalizeToTick(one.Key + TickSize)].AskSize +
                                        cache.AllVolume[NormalizeToTick(one.Key + TickSize)].BidSize + thisV;
                        if (vClusterValue > vClusterMax)
                        {
                            vClusterMax = vClusterValue;
                            cache.ClusterTop = NormalizeToTick(one.Key + TickSize);
                            cache.ClusterBottom = NormalizeToTick(one.Key - TickSize);
                        }
                    }

                    totalV += thisV;
                    if (thisV > POCvolume)
                    {
                        POCvolume = thisV;
                        POCprice = one.Key;
                    }
                }
                cache.VWAP = NormalizeToTick(sumPV / totalV);
                cache.POC = POCprice;
                cache.POCV = POCvolume;

                if (CurrentBars[0] != 0)
                {
                    vwapSeries[0] = 0;
                    pocSeries[0] = 0;
                    if (!double.IsNaN(cache.VWAP))
                    {
                        vwapSeries[0] = cache.VWAP;
                    }
                    if (!double.IsNaN(cache.POC))
                    {
                        pocSeries[0] = cache.POC;
                    }

                    if (cache.ClusterTop != 0)
                    {
                        clusterTopOffsetSeries[0] = NormalizeToTick(cache.ClusterTop - TickSize);
                        clusterTopSeries[0] = cache.ClusterTop;
                        clusterBottomSeries[0] = cache.ClusterBottom;
                    }
                    else
                    {
                        clusterTopOffsetSeries[0] = clusterTopOffsetSeries[1];
                        clusterTopSeries[0] = clusterTopSeries[1];
                        clusterBottomSeries[0] = clusterBottomSeries[1];
                    }
                }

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

                double targetV = totalV * valueAreaPercent / 100;
                double centerV = POCvolume;
                double centerP = POCprice;
                double downP = POCprice;
                {
                    double vLowerValue = 0, vUpperValue = 0, vUpperValue1 = 0, vUpperValue2 = 0, vLowerValue1 = 0, vLowerValue2 = 0;
                    do
                    {
                        vLowerValue = 0;
                        vUpperValue = 0;
                        vUpperValue1 = NormalizeToTick(downP + 1 * TickSize);
                        if (cache.AllVolume.ContainsKey(vUpperValue1))
                        {
                            vLowerValue = vLowerValue + cache.AllVolume[vUpperValue1].AskSize + cache.AllVolume[vUpperValue1].BidSize;
                        }
                        vUpperValue2 = NormalizeToTick(downP + 2 * TickSize);
                        if (cache.AllVolume.ContainsKey(vUpperValue2))
                        {
                            vLowerValue = vLowerValue + cache.AllVolume[vUpperValue2].AskSize + cache.AllVolume[vUpperValue2].BidSize;
                        }
                        vLowerValue1 = NormalizeToTick(centerP - 1 * TickSize);
                        if (cache.AllVolume.ContainsKey(vLowerValue1))
                        {
                            vUpperValue = vUpperValue + cache.AllVolume[vLowerValue1].AskSize + cache.AllVolume[vLowerValue1].BidSize;
                        }
                        vLowerValue2 = NormalizeToTick(centerP - 2 * TickSize);
                        if (cache.AllVolume.ContainsKey(vLowerValue2))
                        {
                            vUpperValue = vUpperValue + cache.AllVolume[vLowerValue2].AskSize + cache.AllVolume[vLowerValue2].BidSize;
                        }

                        if (vUpperValue > vLowerValue)
                        {
                            centerP = NormalizeToTick(centerP - 2 * TickSize);
                            centerV += vUpperValue;
                        }
                        else
                        {
                            downP = NormalizeToTick(downP + 2 * TickSize);
                            centerV += vLowerValue;
                        }
                    }
                    while (centerV < targetV && (vLowerValue != 0.000 || vUpperValue != 0.000));

                    cache.VAH = Math.Min(downP, maxprice);
                    cache.VAL = Math.Max(centerP, minprice);
                    cache.Thigh = maxprice;
                    cache.Tlow = minprice;
                    cache.Tstart = bar;
                    cache.Tend = bar + 1;
                }
            }
            return cache;
        }
    }
}
