/*
 * Turns per-price bid/ask volume into volume-profile statistics and per-bar order-flow signals for
 * the indicator. CalculateProfileStats summarises a price ladder that has already been merged.
 * BuildProfileForRange first merges printLevelsByBar over a bar window and a price window, then
 * derives the same figures with a different value-area walk. ProcessPrintLevels handles one bar's
 * ladder: it stores a profile in barProfiles and sums bid and ask into barTotals and the delta
 * series. It also marks imbalances, magnet and unfinished-auction levels, groups stacked
 * imbalances into demand and supply zones, and flags trapped-trader bars. All three read shared
 * state such as TickSize, the value-area percentages and the current bar.
 */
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
        /// <summary>
        /// Makes one pass over the price ladder to find the high, low, POC, VWAP and the busiest
        /// three-tick cluster. It then widens outward from the VWAP twice, once for
        /// valueAreaPercent and once for valueArea2Percent, to set the two value areas. The
        /// dictionary passed in is stored as AllVolume, not copied.
        /// </summary>
        private VolumeProfileS CalculateProfileStats(System.Collections.Generic.SortedDictionary<double, VolumeAtBA> mytrades)
        {
            VolumeProfileS result = new VolumeProfileS();
            result.AllVolume = mytrades;

            double pocPrice = 0;
            double maxVol = 0;
            double totalvol = 0;
            double totalvoltimesprice = 0;
            double thigh = 0;
            // Starts very high so that the first key always replaces it; thigh starts at zero for
            // the same reason on the other side.
            double tlow = 9.99999999E+8;

            double clusterVolume = 0;
            double maxClusterVolume = 0;

            double levelVolume;

            // SortedDictionary yields keys in ascending price order, and both the POC and cluster
            // tests use a strict greater-than, so on ties the lowest price wins.
            foreach (KeyValuePair<double, VolumeAtBA> myitem in result.AllVolume)
            {
                thigh = System.Math.Max(myitem.Key, thigh);
                tlow = System.Math.Min(myitem.Key, tlow);
                levelVolume = myitem.Value.AskSize + myitem.Value.BidSize;

                totalvoltimesprice += levelVolume * myitem.Key;

                // A cluster is a level plus its neighbours one tick above and below, so it is only
                // scored when both neighbours exist. The edge prices of the ladder can never be a
                // cluster centre.
                if (result.AllVolume.ContainsKey(NormalizeToTick(myitem.Key + TickSize)) && result.AllVolume.ContainsKey(NormalizeToTick(myitem.Key - TickSize)))
                {
                    clusterVolume = result.AllVolume[NormalizeToTick(myitem.Key - TickSize)].AskSize + result.AllVolume[NormalizeToTick(myitem.Key - TickSize)].BidSize + result.AllVolume[NormalizeToTick(myitem.Key + TickSize)].AskSize + result.AllVolume[NormalizeToTick(myitem.Key + TickSize)].BidSize + levelVolume;
                    if (clusterVolume > maxClusterVolume)
                    {

                        maxClusterVolume = clusterVolume;
                        result.ClusterTop = NormalizeToTick(myitem.Key + TickSize);
                        result.ClusterBottom = NormalizeToTick(myitem.Key - TickSize);

                    }
                }

                totalvol += levelVolume;

                if (levelVolume > maxVol)
                {
                    maxVol = levelVolume;
                    pocPrice = myitem.Key;
                }
            }

            // Volume-weighted mean price snapped to the tick grid. For example, 10 contracts at
            // 100 and 30 at 101 give (1000 + 3030) / 40 = 100.75, which is then normalised to a
            // tick.
            result.VWAP = (NormalizeToTick(totalvoltimesprice / totalvol));
            result.POC = pocPrice;
            result.POCV = maxVol;

            double vatotalvol = totalvol * valueAreaPercent / 100;
            double va2totalvol = totalvol * valueArea2Percent / 100;
            double thigh2 = thigh;
            double tlow2 = tlow;
            // The walk is seeded with the volume at the VWAP price. The VWAP may fall on a tick
            // with no trades, and then the seed is zero.
            double vwapVolume = result.AllVolume.ContainsKey(result.VWAP) ? result.AllVolume[result.VWAP].AskSize + result.AllVolume[result.VWAP].BidSize : 0;
            double temptotal = vwapVolume;
            double upperLevel = pocPrice;
            double lowerLevel = pocPrice;
            double aboveVol = 0;
            double belowVol = 0;
            double probe = 0;

            // Both bounds start at the VWAP, not at the POC, so this value area is centred on the
            // VWAP.
            upperLevel = result.VWAP;
            lowerLevel = result.VWAP;
            int step = 1;
            // Each pass widens both sides by one tick and adds whatever volume sits on the new
            // ticks. Empty ticks add nothing but still widen the range. The do-while runs at least
            // once, so the area always spans at least one tick on each side of the VWAP.
            do
            {
                aboveVol = 0;
                belowVol = 0;
                probe = NormalizeToTick(upperLevel + 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    aboveVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;

                }
                probe = NormalizeToTick(lowerLevel - 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {

                    belowVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }
                lowerLevel = NormalizeToTick(lowerLevel - step * TickSize);

                temptotal += belowVol;
                upperLevel = NormalizeToTick(upperLevel + step * TickSize);
                temptotal += aboveVol;

            } while (temptotal < vatotalvol);
            // The walk can step past the traded range when outer ticks are empty, so the bounds
            // are clamped to the profile's real high and low.
            result.VAH = System.Math.Min(upperLevel, thigh2);
            result.VAL = System.Math.Max(lowerLevel, tlow2);


            // Second pass, identical except that it stops at valueArea2Percent of the total
            // volume.
            temptotal = vwapVolume;
            upperLevel = pocPrice;
            lowerLevel = pocPrice;
            aboveVol = 0;
            belowVol = 0;
            probe = 0;

            upperLevel = result.VWAP;
            lowerLevel = result.VWAP;
            do
            {
                aboveVol = 0;
                belowVol = 0;
                probe = NormalizeToTick(upperLevel + 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {
                    aboveVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;

                }
                probe = NormalizeToTick(lowerLevel - 1 * TickSize);
                if (result.AllVolume.ContainsKey(probe))
                {

                    belowVol += result.AllVolume[probe].AskSize + result.AllVolume[probe].BidSize;
                }
                lowerLevel = NormalizeToTick(lowerLevel - step * TickSize);

                temptotal += belowVol;
                upperLevel = NormalizeToTick(upperLevel + step * TickSize);
                temptotal += aboveVol;

            } while (temptotal < va2totalvol);
            result.VAH2 = System.Math.Min(upperLevel, thigh2);
            result.VAL2 = System.Math.Max(lowerLevel, tlow2);

            result.Thigh = thigh2;
            result.Tlow = tlow2;
            // Tstart comes from the profileStartBar field rather than from the data, and Tend is
            // the bar currently being processed.
            result.Tstart = profileStartBar;
            result.Tend = CurrentBars[0];
            return result;
        }

        /// <summary>
        /// Builds a profile for bars startBar..endBar by summing the per-bar print levels whose
        /// prices lie within [lowPrice, highPrice]. It then computes POC, VWAP, cluster and one
        /// value area grown from the POC in two-tick steps. Thigh and Tlow are the requested
        /// bounds, not the traded extremes.
        /// </summary>
        private VolumeProfileS BuildProfileForRange(int startBar, int endBar, int rangeEnd, double highPrice, double lowPrice)
        {
            VolumeProfileS result = new VolumeProfileS();
            result.AllVolume = new SortedDictionary<double, VolumeAtBA>();

            // Bars beyond the current bar have no print data yet, so the loop stops at whichever
            // comes first.
            int lastBar = Math.Min(endBar, CurrentBars[0]);
            result.Rend = rangeEnd;
            // SetRendValue is only involved when a range end is given and it differs from endBar.
            if (rangeEnd != 0 && endBar != rangeEnd)
            {
                SetRendValue(result, rangeEnd);
            }

            for (int j = startBar; j <= lastBar; j++)
            {
                if (printLevelsByBar.ContainsKey(j))
                {
                    foreach (KeyValuePair<double, PrintLevelDetails> item in printLevelsByBar[j])
                    {
                        double price = item.Key;
                        // The price filter is inclusive at both ends; prints outside the window
                        // are left out of every statistic below.
                        if (price <= highPrice && price >= lowPrice)
                        {
                            // The first bar that trades a price creates its entry, and later bars
                            // add their ask and bid sizes to it.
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

            // Same single ascending pass as CalculateProfileStats: total volume, price-weighted
            // volume, POC with lowest-price tie break, and the largest three-tick cluster.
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
            // Unlike CalculateProfileStats, this walk is seeded with the POC volume and starts at
            // the POC.
            double temptotal = pocVolume;
            double upperLevel = pocPrice;
            double lowerLevel = pocPrice;
            double probe = 0;

            // Each pass looks at the next two ticks above and the next two below, then takes only
            // the heavier side, moving that bound two ticks. For example, with 40 lots above and
            // 55 below, only the lower bound moves and 55 is added.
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

                // On equal volume the area grows upward. Once the upper bound reaches highPrice,
                // every later step is forced downward.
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

            // Bounds are clamped to the requested price window, because two-tick steps can
            // overshoot it.
            result.VAH = Math.Min(upperLevel, highPrice);
            result.VAL = Math.Max(lowerLevel, lowPrice);
            result.Thigh = highPrice;
            result.Tlow = lowPrice;
            result.Tstart = startBar;
            result.Tend = endBar;
            return result;
        }

        /// <summary>
        /// Processes one bar's price ladder. It records a profile and bid/ask totals, computes bar
        /// and cumulative delta, and flags per-level POC, magnet, unfinished-auction and diagonal
        /// imbalance data. It then builds demand and supply zones from stacked imbalances and sets
        /// the trapped-trader series. The flags are written into the same SortedList that is passed
        /// in, and that list is returned.
        /// </summary>
        private SortedList<double, PrintLevelDetails> ProcessPrintLevels(SortedList<double, PrintLevelDetails> NewLevels)
        {
            SortedList<double, PrintLevelDetails> result = new SortedList<double, PrintLevelDetails>();
            SortedList<double, PrintLevelDetails> newinput = NewLevels;
            IOrderedEnumerable<KeyValuePair<double, PrintLevelDetails>> levelsDescending = newinput.OrderByDescending(x => x.Key);
            // result, newinput and NewLevels all refer to one SortedList, so every flag set on
            // result also changes the caller's list.
            result = NewLevels;
            double pocPrice = 0;
            int zoneTicks = 0;

            long totalBid = 0;
            long totalAsk = 0;

            bool stillDeclining = true;
            long decliningLevels = 0;
            long previousSize = 0;

            long levelVolume = 0;
            long maxLevelVolume = 0;
            bool atLow = true;
            int levelCount = 0;
            double price = 0;

            // On minute periods the data belongs to the current bar; otherwise it is filed under
            // startBarIndex. barIndex is then the key into every per-bar dictionary below.
            int barIndex = isMinutePeriod ? base.CurrentBars[0] : startBarIndex;
            barTotals[barIndex] = new BarTotal();
            barTotals[barIndex].TrappedTraderN = 0;
            barTotals[barIndex].TrappedTraderS = 0;

            // Converts the stored bar index into a bars-ago offset so that Highs and Lows can be
            // read for that bar rather than for bar zero.
            int barsAgo = base.CurrentBars[0] - barIndex;

            // Reprocessing the same bar replaces its profile instead of adding a second one.
            if (barProfiles.ContainsKey(barIndex))
            {
                barProfiles[barIndex] = BuildVolumeProfile(barIndex, NewLevels);
            }
            else
            {
                barProfiles.Add(barIndex, BuildVolumeProfile(barIndex, NewLevels));
            }

            // Top-down pass: sums bid and ask, and counts how many levels in a row from the top
            // have strictly rising ask size. The count is kept as a negative number.
            foreach (KeyValuePair<double, PrintLevelDetails> myitem in levelsDescending)
            {
                if (!restrictToBarRange || (myitem.Key <= Highs[0][barsAgo] && myitem.Key >= Lows[0][barsAgo]))
                {
                    // For example, asks from the top of 5, 8, 12, 9 give -1, -2, -3 (each is
                    // larger than the one before, starting from 0), then 9 is not larger than 12,
                    // so counting stops at -3.
                    if (stillDeclining)
                    {
                        if (myitem.Value.AskSize > previousSize)
                        {
                            decliningLevels--;
                        }
                        else
                        {
                            stillDeclining = false;
                        }
                        previousSize = myitem.Value.AskSize;
                    }
                    totalBid += myitem.Value.BidSize;
                    totalAsk += myitem.Value.AskSize;
                }
            }
            // Trap outputs are cleared on every call, so a bar that stops qualifying on an update
            // loses its marker.
            trapMarkerSeries[0] = 0;
            trapLongSeries[0] = 0;
            trapShortSeries[0] = 0;
            trapFiltersPassed = false;

            // A short trap needs, if the range filter is on, a higher high than the previous bar.
            // If the direction filter is on, it also needs a close at or below the open.
            if (highLowRangeFilter)
            {
                if (Highs[0].IsValidPlot(CurrentBars[0] - 1) && this.Highs[0][0] > this.Highs[0][1] && (barDirectionFilter == false || Closes[0][0] <= Opens[0][0]))
                {
                    trapFiltersPassed = true;
                }
            }
            else if (barDirectionFilter == false || Closes[0][0] <= Opens[0][0])
            {
                trapFiltersPassed = true;
            }
            // Trips when the run of rising asks from the top is at least minimumDecliningLevels
            // long; for example, -3 qualifies against a minimum of 3.
            if (trapFiltersPassed && decliningLevels <= -1 * minimumDecliningLevels)
            {
                barTotals[barIndex].TrappedTraderS = decliningLevels;
                trapMarkerSeries[0] = -1;
                trapShortSeries[0] = -1;
            }
            barTotals[barIndex].AskTotal = totalAsk;
            barTotals[barIndex].BidTotal = totalBid;

            // Bar delta is ask volume minus bid volume, counting only levels that passed the range
            // check.
            barDeltaSeries[0] = totalAsk - totalBid;
            if (CurrentBars[0] > 0)
            {
                // Cumulative delta restarts whenever the profile start bar changes from the
                // previous bar and otherwise adds to the previous value. Bar zero is not assigned
                // here.
                if (profileStartBarSeries[0] != profileStartBarSeries[1])
                {
                    cumulativeDelta[0] = barDeltaSeries[0];
                }
                else if (CurrentBars[0] > 0)
                {
                    cumulativeDelta[0] = cumulativeDelta[1] + barDeltaSeries[0];
                }
                else
                {
                    cumulativeDelta[0] = barDeltaSeries[0];
                }
            }
            askTotalSeries[0] = totalAsk;
            bidTotalSeries[0] = totalBid;
            // The counters are reset so that the bottom-up pass can reuse them for rising bid
            // size.
            stillDeclining = true;
            decliningLevels = 0;
            previousSize = 0;
            bidImbalancePrices.Clear();
            askImbalancePrices.Clear();

            // Entries left by an earlier run for this bar are removed first; otherwise the Add
            // calls below would hit keys that already exist.
            magnetLevels.Remove(barIndex);
            unfinishedAuctionLevels.Remove(barIndex);
            // SortedList enumerates in ascending price order, so this pass runs from the low
            // upward.
            foreach (KeyValuePair<double, PrintLevelDetails> myitem in newinput)
            {
                if (!restrictToBarRange || (myitem.Key <= Highs[0][barsAgo] && myitem.Key >= Lows[0][barsAgo]))
                {
                    result[myitem.Key].POC = false;
                    result[myitem.Key].DIFF = Math.Abs(myitem.Value.BidSize - myitem.Value.AskSize);
                    result[myitem.Key].UFA = false;
                    // A magnet level has bid and ask within magSpreadMax of each other and both at
                    // least magSizeMin. It is flagged UFA and recorded in magnetLevels.
                    if (Math.Abs(myitem.Value.BidSize - myitem.Value.AskSize) <= magSpreadMax)
                    {
                        if (myitem.Value.AskSize >= magSizeMin && myitem.Value.BidSize >= magSizeMin)
                        {
                            result[myitem.Key].UFA = true;
                            if (!magnetLevels.ContainsKey(barIndex))
                            {
                                magnetLevels[barIndex] = new SortedList<double, int>();
                            }
                            magnetLevels[barIndex].Add(myitem.Key, 0);
                        }
                    }

                    levelCount++;
                    // The high counts only on the last level, and only if every level has passed
                    // the range check so that levelCount reaches the full count.
                    bool atHigh = levelCount == newinput.Count && (myitem.Key == this.Highs[0][barsAgo]);
                    // atLow stays true only while the first level processed sits exactly at the
                    // bar low. It is then cleared, so only that one level can be checked as the
                    // low.
                    if (myitem.Key != this.Lows[0][barsAgo])
                    {
                        atLow = false;
                    }

                    if (atLow || atHigh)
                    {
                        atLow = false;
                        // An extreme price that traded on both bid and ask is recorded as an
                        // unfinished auction; a zero on either side rules it out.
                        if (!(myitem.Value.BidSize == 0 || myitem.Value.AskSize == 0))
                        {

                            {
                                result[myitem.Key].UFA = true;
                                if (!unfinishedAuctionLevels.ContainsKey(barIndex))
                                {
                                    unfinishedAuctionLevels[barIndex] = new SortedList<double, int>();
                                }
                                unfinishedAuctionLevels[barIndex].Add(myitem.Key, 0);
                            }
                        }
                    }
                    // Counts levels in a row, going up from the bottom, where bid size strictly
                    // rises. It is kept as a positive number and used for the long trap.
                    if (stillDeclining)
                    {
                        if (myitem.Value.BidSize > previousSize)
                        {
                            decliningLevels++;
                        }
                        else
                        {
                            stillDeclining = false;
                        }
                        previousSize = myitem.Value.BidSize;
                    }

                    // Imbalances are diagonal: the ask one tick above is compared with the bid at
                    // this level.
                    double priceplus = NormalizeToTick(myitem.Key + TickSize);
                    if (newinput.ContainsKey(priceplus))
                    {

                        // Sizes are floored at 1 so that neither ratio divides by zero; an empty
                        // side then counts as one contract.
                        double askAbove = Math.Max(newinput[priceplus].AskSize, 1);
                        double bidAtLevel = Math.Max(myitem.Value.BidSize, 1);

                        double askRatio = askAbove / bidAtLevel;
                        double bidRatio = bidAtLevel / askAbove;

                        result[priceplus].AskImbalance = 0;
                        result[myitem.Key].BidImbalance = 0;
                        // Minimum size as a percentage of the average per level. For example, 1000
                        // total asks over 10 levels with volumeQualifier 50 gives 1000 / 10 / 100
                        // * 50 = 50.
                        double totalaskperlevel = (double)totalAsk / newinput.Count / 100 * volumeQualifier;
                        double totalbidperlevel = (double)totalBid / newinput.Count / 100 * volumeQualifier;

                        // Both kinds of imbalance are tested on the same pair, but only one is
                        // recorded. The ask side is checked first, with ratio strictly above
                        // imbalanceOffset; for example, ask above 300 against bid 100 gives 3.
                        if (askRatio > imbalanceOffset && bidAtLevel >= totalbidperlevel)
                        {
                            result[priceplus].AskImbalance = askRatio;
                            askImbalancePrices.Add(priceplus);

                        }
                        else if (bidRatio > imbalanceOffset && askAbove >= totalaskperlevel)
                        {
                            result[myitem.Key].BidImbalance = bidRatio;
                            bidImbalancePrices.Add(myitem.Key);

                        }
                    }

                    // The POC is the in-range level with the largest bid plus ask; ties keep the
                    // lower price because of the ascending order.
                    levelVolume = myitem.Value.AskSize + myitem.Value.BidSize;
                    if (levelVolume > maxLevelVolume)
                    {
                        maxLevelVolume = levelVolume;
                        pocPrice = myitem.Key;
                    }
                }
            }
            // A zero POC price means no level passed the range check, so no level is marked.
            if (pocPrice != 0)
            {
                result[pocPrice].POC = true;
            }
            double zoneBottom = 0;
            zoneTicks = 0;

            demandZones[barIndex] = new List<Zone>();

            // Joins ask-imbalance prices into runs of adjacent ticks. With TickSize 0.25, prices
            // 100, 100.25, 100.5 and then 101 form a three-tick run at 100–100.5, and a new run
            // starts at 101. Prices above the current bar's high are skipped.
            foreach (double imbalancePrice in askImbalancePrices)
            {
                price = imbalancePrice;
                if (price <= this.Highs[0][0])
                {
                    if (zoneBottom == 0)
                    {
                        zoneBottom = price;
                        zoneTicks++;
                    }
                    else if (NormalizeToTick(zoneBottom + TickSize * (zoneTicks)) == price)
                    {
                        zoneTicks++;
                    }
                    else
                    {
                        // A finished run becomes a zone only if it is at least minZWidth ticks
                        // wide, and the price that broke it starts a new run of one tick.
                        if (zoneTicks >= minZWidth)
                        {
                            Zone zone = new Zone();
                            zone.BottomPrice = zoneBottom;
                            zone.TopPrice = zoneBottom + ((zoneTicks - 1) * TickSize);
                            zone.TicksWidth = zoneTicks;
                            zone.TestedPrice = 0;
                            zone.IsBroken = false;
                            zone.IsHidden = false;
                            zone.EndBar = 0;
                            demandZones[barIndex].Add(zone);
                        }
                        zoneTicks = 1;
                        zoneBottom = price;
                    }
                }
            }
            // The last open run is only closed here, after the loop, so it gets the same width
            // check.
            if (zoneTicks >= minZWidth)
            {
                Zone zone = new Zone();
                zone.BottomPrice = zoneBottom;
                zone.TopPrice = zoneBottom + ((zoneTicks - 1) * TickSize);
                zone.TicksWidth = zoneTicks;
                zone.TestedPrice = 0;
                zone.IsBroken = false;
                zone.IsHidden = false;
                zone.EndBar = 0;
                demandZones[barIndex].Add(zone);
            }
            zoneTicks = 0;
            // Supply zones are built the same way from bid-imbalance prices, which were also
            // collected in ascending order.
            supplyZones[barIndex] = new List<Zone>();
            foreach (double imbalancePrice in bidImbalancePrices)
            {
                price = imbalancePrice;
                if (price <= this.Highs[0][0])
                {
                    if (zoneBottom == 0)
                    {
                        zoneBottom = price;
                        zoneTicks++;
                    }
                    else if (NormalizeToTick(zoneBottom + TickSize * (zoneTicks)) == price)
                    {
                        zoneTicks++;
                    }
                    else
                    {
                        if (zoneTicks >= minZWidth)
                        {
                            Zone zone = new Zone();
                            zone.BottomPrice = zoneBottom;
                            zone.TopPrice = zoneBottom + ((zoneTicks - 1) * TickSize);
                            zone.TicksWidth = zoneTicks;
                            zone.TestedPrice = 0;
                            zone.IsBroken = false;
                            zone.IsHidden = false;
                            zone.EndBar = 0;
                            supplyZones[barIndex].Add(zone);
                        }
                        zoneTicks = 1;
                        zoneBottom = price;
                    }
                }
            }
            if (zoneTicks >= minZWidth)
            {
                Zone zone = new Zone();
                zone.BottomPrice = zoneBottom;
                zone.TopPrice = zoneBottom + ((zoneTicks - 1) * TickSize);
                zone.TicksWidth = zoneTicks;
                zone.TestedPrice = 0;
                zone.IsBroken = false;
                zone.IsHidden = false;
                zone.EndBar = 0;
                supplyZones[barIndex].Add(zone);
            }
            trapFiltersPassed = false;
            // Mirror of the short-trap filters: a lower low than the previous bar if the range
            // filter is on, and a close at or above the open if the direction filter is on.
            if (highLowRangeFilter)
            {
                if (Lows[0].IsValidPlot(CurrentBars[0] - 1) && this.Lows[0][0] < this.Lows[0][1] && (barDirectionFilter == false || Closes[0][0] >= Opens[0][0]))
                {
                    trapFiltersPassed = true;
                }
            }
            else if (barDirectionFilter == false || Closes[0][0] >= Opens[0][0])
            {
                trapFiltersPassed = true;
            }
            // The long trap uses the positive count of rising bids from the low and sets the
            // marker and long series to 1.
            if (trapFiltersPassed && decliningLevels >= minimumDecliningLevels)
            {
                barTotals[barIndex].TrappedTraderN = decliningLevels;
                trapMarkerSeries[0] = 1;
                trapLongSeries[0] = 1;
            }
            return result;
        }
    }
}
