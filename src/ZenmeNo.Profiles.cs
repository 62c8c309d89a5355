using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        private VolumeProfileS CalculateProfileStats(System.Collections.Generic.SortedDictionary<double, VolumeAtBA> mytrades)
        {
            VolumeProfileS result = new VolumeProfileS();
            result.AllVolume = mytrades;

            double pocbar = 0;
            double maxVol = 0;
            double totalvol = 0;
            double totalvoltimesprice = 0;
            double thigh = 0;
            double tlow = 9.99999999E+8;

            double x = 0;
            double bigvolume = 0;

            double volatthiLevelBASEONIMBALANCE;

            foreach (KeyValuePair<double, VolumeAtBA> myitem in result.AllVolume)
            {
                thigh = System.Math.Max(myitem.Key, thigh);
                tlow = System.Math.Min(myitem.Key, tlow);
                volatthiLevelBASEONIMBALANCE = myitem.Value.AskSize + myitem.Value.BidSize;

                totalvoltimesprice += volatthiLevelBASEONIMBALANCE * myitem.Key;

                if (result.AllVolume.ContainsKey(NormalizeToTick(myitem.Key + TickSize)) && result.AllVolume.ContainsKey(NormalizeToTick(myitem.Key - TickSize)))
                {
                    x = result.AllVolume[NormalizeToTick(myitem.Key - TickSize)].AskSize + result.AllVolume[NormalizeToTick(myitem.Key - TickSize)].BidSize + result.AllVolume[NormalizeToTick(myitem.Key + TickSize)].AskSize + result.AllVolume[NormalizeToTick(myitem.Key + TickSize)].BidSize + volatthiLevelBASEONIMBALANCE;
                    if (x > bigvolume)
                    {

                        bigvolume = x;
                        result.ClusterTop = NormalizeToTick(myitem.Key + TickSize);
                        result.ClusterBottom = NormalizeToTick(myitem.Key - TickSize);

                    }
                }

                totalvol += volatthiLevelBASEONIMBALANCE;

                if (volatthiLevelBASEONIMBALANCE > maxVol)
                {
                    maxVol = volatthiLevelBASEONIMBALANCE;
                    pocbar = myitem.Key;
                }
            }

            result.VWAP = (NormalizeToTick(totalvoltimesprice / totalvol));
            result.POC = pocbar;
            result.POCV = maxVol;

            double vatotalvol = totalvol * valueAreaPercent / 100;
            double thresholddbl = totalvol * valueArea2Percent / 100;
            double thigh2 = thigh;
            double tlow2 = tlow;
            double vwapVolume = result.AllVolume.ContainsKey(result.VWAP) ? result.AllVolume[result.VWAP].AskSize + result.AllVolume[result.VWAP].BidSize : 0;
            double temptotal = vwapVolume;
            double tmplevel = pocbar;
            double tmplevelhigh = pocbar;
            double vavol = 0;
            double _vavol = 0;
            double vaTemp = 0;

            tmplevel = result.VWAP;
            tmplevelhigh = result.VWAP;
            int i = 1;
            do
            {
                vavol = 0;
                _vavol = 0;
                vaTemp = NormalizeToTick(tmplevel + 1 * TickSize);
                if (result.AllVolume.ContainsKey(vaTemp))
                {
                    vavol += result.AllVolume[vaTemp].AskSize + result.AllVolume[vaTemp].BidSize;

                }
                vaTemp = NormalizeToTick(tmplevelhigh - 1 * TickSize);
                if (result.AllVolume.ContainsKey(vaTemp))
                {

                    _vavol += result.AllVolume[vaTemp].AskSize + result.AllVolume[vaTemp].BidSize;
                }
                tmplevelhigh = NormalizeToTick(tmplevelhigh - i * TickSize);

                temptotal += _vavol;
                tmplevel = NormalizeToTick(tmplevel + i * TickSize);
                temptotal += vavol;

            } while (temptotal < vatotalvol);
            result.VAH = System.Math.Min(tmplevel, thigh2);
            result.VAL = System.Math.Max(tmplevelhigh, tlow2);


            temptotal = vwapVolume;
            tmplevel = pocbar;
            tmplevelhigh = pocbar;
            vavol = 0;
            _vavol = 0;
            vaTemp = 0;

            tmplevel = result.VWAP;
            tmplevelhigh = result.VWAP;
            do
            {
                vavol = 0;
                _vavol = 0;
                vaTemp = NormalizeToTick(tmplevel + 1 * TickSize);
                if (result.AllVolume.ContainsKey(vaTemp))
                {
                    vavol += result.AllVolume[vaTemp].AskSize + result.AllVolume[vaTemp].BidSize;

                }
                vaTemp = NormalizeToTick(tmplevelhigh - 1 * TickSize);
                if (result.AllVolume.ContainsKey(vaTemp))
                {

                    _vavol += result.AllVolume[vaTemp].AskSize + result.AllVolume[vaTemp].BidSize;
                }
                tmplevelhigh = NormalizeToTick(tmplevelhigh - i * TickSize);

                temptotal += _vavol;
                tmplevel = NormalizeToTick(tmplevel + i * TickSize);
                temptotal += vavol;

            } while (temptotal < thresholddbl);
            result.VAH2 = System.Math.Min(tmplevel, thigh2);
            result.VAL2 = System.Math.Max(tmplevelhigh, tlow2);

            result.Thigh = thigh2;
            result.Tlow = tlow2;
            result.Tstart = profileStartBar;
            result.Tend = CurrentBars[0];
            return result;
        }

        private VolumeProfileS BuildProfileForRange(int startBar, int endBar, int rangeEnd, double highPrice, double lowPrice)
        {
            VolumeProfileS result = new VolumeProfileS();
            result.AllVolume = new SortedDictionary<double, VolumeAtBA>();

            int lastBar = Math.Min(endBar, CurrentBars[0]);
            result.Rend = rangeEnd;
            if (rangeEnd != 0 && endBar != rangeEnd)
            {
                SetRendValue(result, rangeEnd);
            }

            for (int j = startBar; j <= lastBar; j++)
            {
                if (printLevelsByBar.ContainsKey(j))
                {
                    SortedList<double, PrintLevelDetails> targetMemory = printLevelsByBar[j];

                    foreach (KeyValuePair<double, PrintLevelDetails> item in targetMemory)
                    {
                        double price = item.Key;
                        if (price <= highPrice && price >= lowPrice)
                        {
                            if (!result.AllVolume.ContainsKey(price))
                            {
                                result.AllVolume.Add(item.Key, new VolumeAtBA());
                                result.AllVolume[price].AskSize = item.Value.AskSize;
                                result.AllVolume[price].BidSize = item.Value.BidSize;
                            }
                            else
                            {
                                result.AllVolume[price].AskSize += item.Value.AskSize;
                                result.AllVolume[price].BidSize += item.Value.BidSize;
                            }
                        }
                    }
                }
            }

            double pocPrice = 0;
            double pocVolume = 0;
            double tvol = 0;
            double tvprice = 0;
            double clusterVol = 0;
            double bestClusterVol = 0;

            foreach (KeyValuePair<double, VolumeAtBA> level in result.AllVolume)
            {
                double levelVol = level.Value.AskSize + level.Value.BidSize;
                tvprice += levelVol * level.Key;

                double above = NormalizeToTick(level.Key + TickSize);
                double below = NormalizeToTick(level.Key - TickSize);
                if (result.AllVolume.ContainsKey(above) && result.AllVolume.ContainsKey(below))
                {
                    clusterVol = result.AllVolume[below].AskSize + result.AllVolume[below].BidSize + result.AllVolume[above].AskSize + result.AllVolume[above].BidSize + levelVol;
                    if (clusterVol > bestClusterVol)
                    {
                        bestClusterVol = clusterVol;
                        result.ClusterTop = above;
                        result.ClusterBottom = below;
                    }
                }

                tvol += levelVol;

                if (levelVol > pocVolume)
                {
                    pocVolume = levelVol;
                    pocPrice = level.Key;
                }
            }

            result.VWAP = NormalizeToTick(tvprice / tvol);
            result.POC = pocPrice;
            result.POCV = pocVolume;

            double vatotalvol = tvol * valueAreaPercent / 100;
            double temptotal = pocVolume;
            double upperLevel = pocPrice;
            double lowerLevel = pocPrice;
            double probe = 0;

            do
            {
                double aboveVol = 0;
                double belowVol = 0;

                probe = NormalizeToTick(upperLevel + 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    aboveVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }
                probe = NormalizeToTick(upperLevel + 2 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    aboveVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }
                probe = NormalizeToTick(lowerLevel - 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    belowVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }
                probe = NormalizeToTick(lowerLevel - 2 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    belowVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }

                if (belowVol > aboveVol || upperLevel >= highPrice)
                {
                    lowerLevel = NormalizeToTick(lowerLevel - 2 * TickSize);
                    temptotal += belowVol;
                }
                else
                {
                    upperLevel = NormalizeToTick(upperLevel + 2 * TickSize);
                    temptotal += aboveVol;
                }
            } while (temptotal < vatotalvol);

            result.VAH = Math.Min(upperLevel, highPrice);
            result.VAL = Math.Max(lowerLevel, lowPrice);
            result.Thigh = highPrice;
            result.Tlow = lowPrice;
            result.Tstart = startBar;
            result.Tend = endBar;
            return result;
        }

        private SortedList<double, PrintLevelDetails> ProcessPrintLevels(SortedList<double, PrintLevelDetails> NewLevels)
        {
            SortedList<double, PrintLevelDetails> result = new SortedList<double, PrintLevelDetails>();
            SortedList<double, PrintLevelDetails> newinput = NewLevels;
            IOrderedEnumerable<KeyValuePair<double, PrintLevelDetails>> exrow = newinput.OrderByDescending(x => x.Key);
            result = NewLevels;
            double candleFixRow = 0;
            int consecAq = 0;

            long totalBid = 0;
            long totalAsk = 0;

            bool diffFound = true;
            long maxT = 0;
            long minT = 0;

            long levelVolume = 0;
            long maxLevelVolume = 0;
            bool atLow = true;
            int levelCount = 0;
            double ddl = 0;

            int hj = isDailyPeriod ? base.CurrentBars[0] : startBarIndex;
            barTotals[hj] = new BarTotal();
            barTotals[hj].TrappedTraderN = 0;
            barTotals[hj].TrappedTraderS = 0;

            int relbar = base.CurrentBars[0] - hj;

            if (barProfiles.ContainsKey(hj))
            {
                barProfiles[hj] = BuildVolumeProfile(hj, NewLevels);
            }
            else
            {
                barProfiles.Add(hj, BuildVolumeProfile(hj, NewLevels));
            }

            foreach (KeyValuePair<double, PrintLevelDetails> myitem in exrow)
            {
                if (!restrictToBarRange || (myitem.Key <= Highs[0][relbar] && myitem.Key >= Lows[0][relbar]))
                {
                    if (diffFound)
                    {
                        if (myitem.Value.AskSize > minT)
                        {
                            maxT--;
                        }
                        else
                        {
                            diffFound = false;
                        }
                        minT = myitem.Value.AskSize;
                    }
                    totalBid += myitem.Value.BidSize;
                    totalAsk += myitem.Value.AskSize;
                }
            }
            trapMarkerSeries[0] = 0;
            changeSeries[0] = 0;
            trapShortSeries[0] = 0;
            trapSignalActive = false;

            if (highLowRangeFilter)
            {
                if (Highs[0].IsValidPlot(CurrentBars[0] - 1) && this.Highs[0][0] > this.Highs[0][1] && (barDirectionFilter == false || Closes[0][0] <= Opens[0][0]))
                {
                    trapSignalActive = true;
                }
            }
            else if (barDirectionFilter == false || Closes[0][0] <= Opens[0][0])
            {
                trapSignalActive = true;
            }
            if (trapSignalActive && maxT <= -1 * minimumDecliningLevels)
            {
                barTotals[hj].TrappedTraderS = maxT;
                trapMarkerSeries[0] = -1;
                trapShortSeries[0] = -1;
            }
            barTotals[hj].AskTotal = totalAsk;
            barTotals[hj].BidTotal = totalBid;

            deltaSeries2[0] = totalAsk - totalBid;
            if (CurrentBars[0] > 0)
            {
                if (cumulativeSeries[0] != cumulativeSeries[1])
                {
                    cumulativeDelta[0] = deltaSeries2[0];
                }
                else if (CurrentBars[0] > 0)
                {
                    cumulativeDelta[0] = cumulativeDelta[1] + deltaSeries2[0];
                }
                else
                {
                    cumulativeDelta[0] = deltaSeries2[0];
                }
            }
            askTotalSeries[0] = totalAsk;
            bidTotalSeries[0] = totalBid;
            diffFound = true;
            maxT = 0;
            minT = 0;
            bidImbalancePrices.Clear();
            askImbalancePrices.Clear();

            bidUfaLevels.Remove(hj);
            askUfaLevels.Remove(hj);
            foreach (KeyValuePair<double, PrintLevelDetails> myitem in newinput)
            {
                if (!restrictToBarRange || (myitem.Key <= Highs[0][relbar] && myitem.Key >= Lows[0][relbar]))
                {
                    result[myitem.Key].POC = false;
                    result[myitem.Key].DIFF = Math.Abs(myitem.Value.BidSize - myitem.Value.AskSize);
                    result[myitem.Key].UFA = false;
                    if (Math.Abs(myitem.Value.BidSize - myitem.Value.AskSize) <= magSpreadMax)
                    {
                        if (myitem.Value.AskSize >= magSizeMin && myitem.Value.BidSize >= magSizeMin)
                        {
                            result[myitem.Key].UFA = true;
                            if (!bidUfaLevels.ContainsKey(hj))
                            {
                                bidUfaLevels[hj] = new SortedList<double, int>();
                            }
                            bidUfaLevels[hj].Add(myitem.Key, 0);
                        }
                    }

                    levelCount++;
                    bool hhigh0 = levelCount == newinput.Count && (myitem.Key == this.Highs[0][relbar]);
                    if (myitem.Key != this.Lows[0][relbar])
                    {
                        atLow = false;
                    }

                    if (atLow || hhigh0)
                    {
                        atLow = false;
                        if (!(myitem.Value.BidSize == 0 || myitem.Value.AskSize == 0))
                        {

                            {
                                result[myitem.Key].UFA = true;
                                if (!askUfaLevels.ContainsKey(hj))
                                {
                                    askUfaLevels[hj] = new SortedList<double, int>();
                                }
                                askUfaLevels[hj].Add(myitem.Key, 0);
                            }
                        }
                    }
                    if (diffFound)
                    {
                        if (myitem.Value.BidSize > minT)
                        {
                            maxT++;
                        }
                        else
                        {
                            diffFound = false;
                        }
                        minT = myitem.Value.BidSize;
                    }

                    double priceplus = NormalizeToTick(myitem.Key + TickSize);
                    if (newinput.ContainsKey(priceplus))
                    {

                        double v1 = Math.Max(newinput[priceplus].AskSize, 1);
                        double v2 = Math.Max(myitem.Value.BidSize, 1);

                        double vv1 = v1 / v2;
                        double vv2 = v2 / v1;

                        result[priceplus].AskImbalance = 0;
                        result[myitem.Key].BidImbalance = 0;
                        double totalaskperlevel = (double)totalAsk / newinput.Count / 100 * volumeQualifier;
                        double totalbidperlevel = (double)totalBid / newinput.Count / 100 * volumeQualifier;

                        if (vv1 > imbalanceOffset && v2 >= totalbidperlevel)
                        {
                            result[priceplus].AskImbalance = vv1;
                            askImbalancePrices.Add(priceplus);

                        }
                        else if (vv2 > imbalanceOffset && v1 >= totalaskperlevel)
                        {
                            result[myitem.Key].BidImbalance = vv2;
                            bidImbalancePrices.Add(myitem.Key);

                        }
                    }

                    levelVolume = myitem.Value.AskSize + myitem.Value.BidSize;
                    if (levelVolume > maxLevelVolume)
                    {
                        maxLevelVolume = levelVolume;
                        candleFixRow = myitem.Key;
                    }
                }
            }
            if (candleFixRow != 0)
            {
                result[candleFixRow].POC = true;
            }
            double ptpmax = 0;
            consecAq = 0;

            MiddleZones[hj] = new List<Zone>();

            foreach (double f in askImbalancePrices)
            {
                ddl = f;
                if (ddl <= this.Highs[0][0])
                {
                    if (ptpmax == 0)
                    {
                        ptpmax = ddl;
                        consecAq++;
                    }
                    else if (NormalizeToTick(ptpmax + TickSize * (consecAq)) == ddl)
                    {
                        consecAq++;
                    }
                    else
                    {
                        if (consecAq >= minZWidth)
                        {
                            Zone Z2 = new Zone();
                            Z2.BottomPrice = ptpmax;
                            Z2.TopPrice = ptpmax + ((consecAq - 1) * TickSize);
                            Z2.TicksWidth = consecAq;
                            Z2.TestedPrice = 0;
                            Z2.IsBroken = false;
                            Z2.IsHidden = false;
                            Z2.EndBar = 0;
                            MiddleZones[hj].Add(Z2);
                        }
                        consecAq = 1;
                        ptpmax = ddl;
                    }
                }
            }
            if (consecAq >= minZWidth)
            {
                Zone Z2 = new Zone();
                Z2.BottomPrice = ptpmax;
                Z2.TopPrice = ptpmax + ((consecAq - 1) * TickSize);
                Z2.TicksWidth = consecAq;
                Z2.TestedPrice = 0;
                Z2.IsBroken = false;
                Z2.IsHidden = false;
                Z2.EndBar = 0;
                MiddleZones[hj].Add(Z2);
            }
            consecAq = 0;
            UpperZones[hj] = new List<Zone>();
            foreach (double f in bidImbalancePrices)
            {
                ddl = f;
                if (ddl <= this.Highs[0][0])
                {
                    if (ptpmax == 0)
                    {
                        ptpmax = ddl;
                        consecAq++;
                    }
                    else if (NormalizeToTick(ptpmax + TickSize * (consecAq)) == ddl)
                    {
                        consecAq++;
                    }
                    else
                    {
                        if (consecAq >= minZWidth)
                        {
                            Zone Z2 = new Zone();
                            Z2.BottomPrice = ptpmax;
                            Z2.TopPrice = ptpmax + ((consecAq - 1) * TickSize);
                            Z2.TicksWidth = consecAq;
                            Z2.TestedPrice = 0;
                            Z2.IsBroken = false;
                            Z2.IsHidden = false;
                            Z2.EndBar = 0;
                            UpperZones[hj].Add(Z2);
                        }
                        consecAq = 1;
                        ptpmax = ddl;
                    }
                }
            }
            if (consecAq >= minZWidth)
            {
                Zone Z2 = new Zone();
                Z2.BottomPrice = ptpmax;
                Z2.TopPrice = ptpmax + ((consecAq - 1) * TickSize);
                Z2.TicksWidth = consecAq;
                Z2.TestedPrice = 0;
                Z2.IsBroken = false;
                Z2.IsHidden = false;
                Z2.EndBar = 0;
                UpperZones[hj].Add(Z2);
            }
            trapSignalActive = false;
            if (highLowRangeFilter)
            {
                if (Lows[0].IsValidPlot(CurrentBars[0] - 1) && this.Lows[0][0] < this.Lows[0][1] && (barDirectionFilter == false || Closes[0][0] >= Opens[0][0]))
                {
                    trapSignalActive = true;
                }
            }
            else if (barDirectionFilter == false || Closes[0][0] >= Opens[0][0])
            {
                trapSignalActive = true;
            }
            if (trapSignalActive && maxT >= minimumDecliningLevels)
            {
                barTotals[hj].TrappedTraderN = maxT;
                trapMarkerSeries[0] = 1;
                changeSeries[0] = 1;
            }
            return result;
        }
    }
}
