/*
 * Runs the per-update logic for an indicator fed by two series of the same instrument: the primary
 * price bars (BarsInProgress 0) and a second series (BarsInProgress 1) whose updates are treated
 * as trades. On primary updates it moves a price band, tracks alternating swing highs and lows a
 * fixed number of ticks apart, marks swing, magnet and unfinished-auction levels as reached,
 * restarts the volume profile at session or timed boundaries, and tests supply, demand and gap
 * zones to fill signal series. On secondary updates it classifies each trade as ask or bid side
 * and adds its volume per price to volumeAtPrice (the running profile) and currentPrintLevels (the
 * forming bar's footprint). Those maps are copied into profiles and printLevelsByBar, keyed by bar
 * index. All state lives in class fields shared by both series' calls, so the order in which the
 * platform delivers primary and secondary updates decides which bar a trade is booked to.
 */
namespace NinjaTrader.Indicator
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Xml.Serialization;
    using NinjaTrader.Cbi;
    using NinjaTrader.Data;

    public partial class ZenmeNo : Indicator
    {
        #region Methods

        /// <summary>
        /// Called for both series, with each section guarded by BarsInProgress; several early
        /// returns end the whole call, so code placed after them does not run in those cases.
        /// </summary>
        protected override void OnBarUpdate()
        {
            if (BarsInProgress == 0)
            {
                // The range-bar check happens once: periodChecked is set after the first check,
                // but when BarsArray is still empty the call returns before setting it, so the
                // check is retried on the next update.
                if (Bars.Period.Id == PeriodType.Range && !periodChecked)
                {
                    if (BarsArray == null || BarsArray.Length == 0) return;
                    // isTickBuiltRange is set only when the range bars are built from ticks and
                    // the period's text contains the given string-table entry; nothing here clears
                    // it again.
                    if (BarsArray[0].BarsType.BuiltFrom == PeriodType.Tick
                        && BarsArray[0].Period.ToString().IndexOf(StringPool.StringTable.GetString(7130)) >= 0)
                        isTickBuiltRange = true;
                    periodChecked = true;
                }

                // On minute charts a WinForms timer is created once (the null check guards it) and
                // ticks every 100 ms into OnRefreshTick; setting Enabled starts it.
                if (Bars.Period.Id == PeriodType.Minute && refreshTimer == null)
                {
                    refreshTimer = new System.Windows.Forms.Timer();
                    refreshTimer.Interval = 100;
                    refreshTimer.Tick += new EventHandler(OnRefreshTick);
                    refreshTimer.Enabled = true;
                }

                // Keeps the newest primary bar's volume when the chart uses volume bars.
                if (Bars.Period.Id == PeriodType.Volume)
                    lastBarVolume = Volume[0];

                // The first bar seeds the band from its high: with High 100.00, bandWidthTicks 8
                // and TickSize 0.25 the lower line starts at 98.00. Every later bar goes through
                // UpdateBandAt(0).
                if (CurrentBar == 0)
                {
                    upperSeries.Set(High[0]);
                    lowerSeries.Set(High[0] - bandWidthTicks * TickSize);
                }
                else
                    UpdateBandAt(0);
            }

            // Both series must exist and carry the same instrument FullName; otherwise everything
            // below is skipped for both series, including swings, profiles and zones.
            if (Instruments[0] == null || Instruments[1] == null) return;
            if (Instruments[0].FullName != Instruments[1].FullName) return;

            // With CalculateOnBarClose the bar being processed is one behind the forming bar, so
            // the newest processed bar satisfies Count = CurrentBars[0] + 2. For example, with
            // Count 500, bar 498 counts as last under close-only calculation and bar 499 under
            // tick-by-tick.
            if (CalculateOnBarClose)
                isAtLastBar = CurrentBars[0] + 2 == BarsArray[0].Count;
            else
                isAtLastBar = CurrentBars[0] + 1 == BarsArray[0].Count;
            // barOffset makes the secondary-series comparisons in the tick/second section look at
            // the primary bar one back while at the live edge, and at the current primary bar
            // otherwise.
            barOffset = isAtLastBar ? 1 : 0;

            // At the live edge, repeated updates that bring no new primary volume are dropped. The
            // primary series zeroes lastTotalVolume on the first tick of a bar, and the secondary
            // series stores the volume it saw. Any later call that finds Volumes[0][0] unchanged
            // returns: if the secondary series stored 1200 and the next call still reads 1200,
            // that call ends here.
            if (isAtLastBar)
            {
                if (BarsInProgress == 0 && FirstTickOfBar) lastTotalVolume = 0d;
                if (Volumes[0][0] == lastTotalVolume) return;
                if (BarsInProgress == 1) lastTotalVolume = Volumes[0][0];
            }

            #region Swing highs and lows
            // The swing tracker needs two earlier bars. It is a zigzag that either extends the
            // current swing high or the current swing low, and flips direction after a retrace of
            // ticksMove ticks.
            if (BarsInProgress == 0 && CurrentBar >= 2)
            {
                try
                {
                    averageGainSeries[0] = 0d;
                    upCount = 0;
                    minimumSeries[0] = 9.9999999e+07;
                    downCount = 0;
                    if (CalculateOnBarClose)
                        isAtLastBar = CurrentBars[0] + 2 == BarsArray[0].Count;
                    else
                        isAtLastBar = CurrentBars[0] + 1 == BarsArray[0].Count;
                    barHighSeries[0] = High[0];
                    barLowSeries[0] = Low[0];

                    // At the live edge, the swing still being tracked was stored provisionally on
                    // the previous call. It is removed first because its bar or price may still
                    // change, and it is re-added with current values at the end of this section.
                    if (trackingHigh && isAtLastBar && swingHighs.ContainsKey(swingHighBar))
                        swingHighs.Remove(swingHighBar);
                    if (trackingLow && isAtLastBar && swingLows.ContainsKey(swingLowBar))
                        swingLows.Remove(swingLowBar);

                    // A low confirms the swing high once it is ticksMove ticks below it; the half
                    // tick absorbs floating-point error. With swingHighPrice 100.00, ticksMove 10
                    // and TickSize 0.25 the threshold is 97.625, so a low of 97.50 confirms and
                    // 97.75 does not.
                    if (trackingHigh)
                    {
                        if (High[0] > swingHighPrice)
                        {
                            // swingMarkerSeries is indexed in bars-ago, so CurrentBar -
                            // swingHighBar reaches back to the old high's bar, whose marker is
                            // cleared before the high moves to this bar.
                            if (CurrentBar > 1) swingMarkerSeries[CurrentBar - swingHighBar] = 0d;
                            swingHighPrice = barHighSeries[0];
                            swingHighBar = CurrentBar;
                        }
                        // Requiring swingHighBar != CurrentBar stops a bar that has just set the
                        // high from also confirming it.
                        if (swingHighBar != CurrentBar && barLowSeries[0] <= swingHighPrice - ticksMove * TickSize + TickSize * 0.5)
                        {
                            // Confirming puts marker 1 on the high's bar, switches to tracking a
                            // low that starts at this bar's low, and records the high in
                            // swingHighs keyed by its bar, adding it only once.
                            swingMarkerSeries[CurrentBar - swingHighBar] = 1d;
                            trackingLow = true;
                            trackingHigh = false;
                            swingLowPrice = barLowSeries[0];
                            swingLowBar = CurrentBar;
                            if (!swingHighs.ContainsKey(swingHighBar)) swingHighs.Add(swingHighBar, swingHighPrice);
                        }
                    }

                    // The low branch runs after the high branch on the same bar. A low started
                    // just above has swingLowBar == CurrentBar, so it cannot be confirmed on that
                    // bar. With swingLowPrice 95.00, ticksMove 10 and TickSize 0.25, a high of
                    // 97.50 or more (threshold 97.375) confirms it.
                    if (trackingLow)
                    {
                        if (barLowSeries[0] < swingLowPrice)
                        {
                            if (CurrentBar > 1) swingMarkerSeries[CurrentBar - swingLowBar] = 0d;
                            swingLowPrice = barLowSeries[0];
                            swingLowBar = CurrentBar;
                        }
                        if (swingLowBar != CurrentBar && High[0] >= swingLowPrice + ticksMove * TickSize - TickSize * 0.5)
                        {
                            swingMarkerSeries[CurrentBar - swingLowBar] = -1d;
                            trackingLow = false;
                            trackingHigh = true;
                            swingHighPrice = barHighSeries[0];
                            swingHighBar = CurrentBar;
                            if (!swingLows.ContainsKey(swingLowBar)) swingLows.Add(swingLowBar, swingLowPrice);
                        }
                    }

                    // At the live edge the still-unconfirmed swing gets its marker and a
                    // provisional entry; the next call removes that entry again before
                    // re-evaluating.
                    if (isAtLastBar)
                    {
                        if (trackingHigh)
                        {
                            swingMarkerSeries[CurrentBar - swingHighBar] = 1d;
                            if (!swingHighs.ContainsKey(swingHighBar)) swingHighs.Add(swingHighBar, swingHighPrice);
                        }
                        if (trackingLow)
                        {
                            swingMarkerSeries[CurrentBar - swingLowBar] = -1d;
                            if (!swingLows.ContainsKey(swingLowBar)) swingLows.Add(swingLowBar, swingLowPrice);
                        }
                    }

                    // A swing high that the current High exceeds moves from swingHighs to
                    // brokenSwingHighs with the breaking bar's index. crossedSwings collects the
                    // keys first because a dictionary cannot be changed while it is enumerated,
                    // and it is cleared after each pass. Only the first breaking bar is kept.
                    foreach (KeyValuePair<int, double> swing in swingHighs)
                        if (High[0] > swing.Value) crossedSwings.Add(swing.Key, swing.Value);
                    foreach (KeyValuePair<int, double> swing in crossedSwings)
                    {
                        swingHighs.Remove(swing.Key);
                        if (!brokenSwingHighs.ContainsKey(swing.Key))
                            brokenSwingHighs.Add(swing.Key, CurrentBars[0]);
                    }
                    crossedSwings.Clear();

                    // Swing lows are handled the same way: a Low below the stored price breaks
                    // them.
                    foreach (KeyValuePair<int, double> swing in swingLows)
                        if (Low[0] < swing.Value) crossedSwings.Add(swing.Key, swing.Value);
                    foreach (KeyValuePair<int, double> swing in crossedSwings)
                    {
                        swingLows.Remove(swing.Key);
                        if (!brokenSwingLows.ContainsKey(swing.Key))
                            brokenSwingLows.Add(swing.Key, CurrentBars[0]);
                    }
                    crossedSwings.Clear();

                    // Each magnet level maps a price to the bar that first reached it, with 0
                    // meaning not reached yet. A level counts as reached when the bar's range
                    // covers the price, inclusive. Key lists are copied because values are
                    // assigned during the loops, and a value already set is never overwritten.
                    List<int> barKeys = new List<int>(magnetLevels.Keys);
                    for (int i = 0; i < barKeys.Count; i++)
                    {
                        int barKey = barKeys[i];
                        List<double> prices = new List<double>(magnetLevels[barKey].Keys);
                        for (int j = 0; j < prices.Count; j++)
                        {
                            double price = prices[j];
                            if (magnetLevels[barKey][price] == 0 && Highs[0][0] >= price && Lows[0][0] <= price)
                                magnetLevels[barKey][price] = CurrentBars[0];
                        }
                    }

                    // Unfinished-auction levels follow the same first-touch rule as magnet levels.
                    barKeys = new List<int>(unfinishedAuctionLevels.Keys);
                    for (int i = 0; i < barKeys.Count; i++)
                    {
                        int barKey = barKeys[i];
                        List<double> prices = new List<double>(unfinishedAuctionLevels[barKey].Keys);
                        for (int j = 0; j < prices.Count; j++)
                        {
                            double price = prices[j];
                            if (unfinishedAuctionLevels[barKey][price] == 0 && Highs[0][0] >= price && Lows[0][0] <= price)
                                unfinishedAuctionLevels[barKey][price] = CurrentBars[0];
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            #endregion

            #region Session profile reset
            if (BarsInProgress == 0)
            {
                // On each new bar the previous profile start index is carried forward, so the
                // series changes only on the bar where a reset happens; the running volume sum
                // uses this to know when to restart.
                if (CurrentBars[0] > 0 && FirstTickOfBar)
                    profileStartBarSeries[0] = profileStartBarSeries[1];

                // Timed resets apply when compositeType equals the given string-table entry. The
                // profile then restarts every resetIntervalMinutes, counting from resetTimeSpan.
                bool timedReset = compositeType == StringPool.StringTable.GetString(3504);
                if (timedReset)
                {
                    // The first boundary is set once, from the first processed bar's day at
                    // resetTimeSpan plus one interval. For example, 09:30 with a 60-minute
                    // interval gives 10:30.
                    if (nextResetTime == DateTime.MinValue)
                    {
                        nextResetTime = new DateTime(Times[0][0].Year, Times[0][0].Month, Times[0][0].Day, resetTimeSpan.Hours, resetTimeSpan.Minutes, 0);
                        nextResetTime = nextResetTime.AddMinutes(resetIntervalMinutes);
                    }
                    if (sessionStartTime == DateTime.MinValue)
                    {
                        sessionStartTime = new DateTime(Times[0][0].Year, Times[0][0].Month, Times[0][0].Day, startTimeSpan.Hours, startTimeSpan.Minutes, 0);
                        sessionStartTime = sessionStartTime.AddMinutes(resetIntervalMinutes);
                    }
                    currentBarTime = Times[0][0];
                    if (CurrentBars[0] > 0)
                        previousBarTime = Times[0][1];

                    // The loop catches up over gaps, so a bar can pass several boundaries. A bar
                    // at 13:05 with the next boundary at 10:30 and a 60-minute interval runs three
                    // passes and leaves nextResetTime at 13:30. Only the first pass saves the
                    // accumulated volume; later passes save the emptied map under the current bar.
                    while (currentBarTime.Ticks > nextResetTime.Ticks)
                    {
                        nextResetTime = nextResetTime.AddMinutes(resetIntervalMinutes);
                        // profileStartBar 0 means no profile has been opened, so nothing is saved.
                        // A copy of the map is passed because volumeAtPrice is cleared right
                        // after.
                        if (profileStartBar != 0)
                            profiles[profileStartBar] = CalculateProfileStats(new SortedDictionary<double, VolumeAtBA>(volumeAtPrice));
                        volumeAtPrice.Clear();
                        profileStartBar = Math.Max(0, CurrentBars[0]);
                        profileStartBarSeries[0] = Math.Max(0, CurrentBars[0]);
                    }
                }

                // Session resets apply for the other string-table entry, and also in timed mode.
                // They act on the first tick of a session's first bar, so in timed mode both this
                // block and the loop above can reset on the same bar.
                if ((compositeType == StringPool.StringTable.GetString(3494) || timedReset)
                    && BarsArray[0].FirstBarOfSession && FirstTickOfBar)
                {
                    if (profileStartBar != 0)
                        profiles[profileStartBar] = CalculateProfileStats(new SortedDictionary<double, VolumeAtBA>(volumeAtPrice));
                    volumeAtPrice.Clear();
                    profileStartBar = Math.Max(0, CurrentBars[0]);
                    profileStartBarSeries[0] = Math.Max(0, CurrentBars[0]);
                }
            }
            #endregion

            #region Bar direction
            // volumeSumSeries accumulates primary volume since the profile started. After a reset
            // bar with volume 300, a next bar with 200 gives 300 and then 500.
            if (BarsInProgress == 0 && CurrentBars[0] > 0)
            {
                leftSeries[0] = High[0];
                rightSeries[0] = Low[0];
                if (profileStartBarSeries[0] == profileStartBarSeries[1])
                    volumeSumSeries[0] = volumeSumSeries[1] + Volume[0];
                else
                    volumeSumSeries[0] = Volume[0];

                // A bar with Close equal to Open inherits the previous bar's direction.
                if (Close[0] > Open[0])
                    barDirectionSeries[0] = 1d;
                else if (Close[0] < Open[0])
                    barDirectionSeries[0] = -1d;
                else
                    barDirectionSeries[0] = barDirectionSeries[1];

                // A lower low that closes at or above its open scores 1, and a higher high that
                // closes at or below its open scores -1. The lower-low test comes first, so an
                // outside bar that closes flat scores 1.
                if (Low[0] < Low[1] && Close[0] >= Open[0])
                    reversalBarSeries[0] = 1d;
                else if (High[0] > High[1] && Close[0] <= Open[0])
                    reversalBarSeries[0] = -1d;
                else
                    reversalBarSeries[0] = 0d;
            }
            #endregion

            // When modeLabel matches either string-table entry, the footprint is built from
            // secondary trades split into ask and bid. Otherwise the else branch below only
            // snapshots raw levels per bar.
            bool tickOrSecondMode = modeLabel == StringPool.StringTable.GetString(1274) || modeLabel == StringPool.StringTable.GetString(1286);

            if (tickOrSecondMode)
            {
                // A primary update marks a bar boundary as pending. The next secondary update that
                // is later than, or priced outside, the reference primary bar closes that bar's
                // footprint, but only when the chart is not minute-based.
                if (BarsInProgress == 0)
                    newBarPending = true;

                if (!isMinutePeriod && BarsInProgress == 1 && newBarPending)
                {
                    // If the reference bar spans 100.00 to 101.00, a trade at 101.25 counts as
                    // outside it.
                    bool outsideBar = Closes[1][0] < Lows[0][barOffset] || Closes[1][0] > Highs[0][barOffset];
                    bool laterTime = Times[1][0] > Times[0][barOffset];
                    if (laterTime || outsideBar)
                    {
                        newBarPending = false;
                        // Historically, the processed levels are stored under the primary index
                        // current at that moment. The bar's range is then padded with zero entries
                        // one tick apart, with NormalizeToTick keeping keys on the tick grid, so
                        // High 101.00 and Low 100.00 at a 0.25 tick give five prices.
                        if (Historical)
                        {
                            startBarIndex = CurrentBars[0];
                            SortedList<double, PrintLevelDetails> levels = ProcessPrintLevels(currentPrintLevels);
                            // Bars 0 and 1 get no snapshot, so the ContainsKey check also skips
                            // padding for them.
                            if (CurrentBars[0] > 1)
                                printLevelsByBar[startBarIndex] = new SortedList<double, PrintLevelDetails>(levels);
                            if (printLevelsByBar.ContainsKey(startBarIndex))
                            {
                                for (double price = Highs[0][0]; price >= Lows[0][0]; price = NormalizeToTick(price - TickSize))
                                    if (!printLevelsByBar[startBarIndex].ContainsKey(price))
                                        printLevelsByBar[startBarIndex].Add(price, new PrintLevelDetails { AskSize = 0L, BidSize = 0L });
                            }
                            // Accumulators are cleared here only before any live bar has started
                            // and away from the last bar. After that, clearing happens on the
                            // first tick of each live bar.
                            if (!realtimeBarStarted && !isAtLastBar)
                            {
                                currentPrintLevels.Clear();
                                barTotal = new BarTotal();
                            }
                        }
                    }
                }

                if (BarsInProgress == 0 && CurrentBars[0] > 0)
                {
                    #region Print levels of the bar
                    // On minute charts, footprints are stored under each primary bar directly,
                    // without waiting for a pending boundary.
                    if (isMinutePeriod)
                    {
                        if (Historical)
                        {
                            SortedList<double, PrintLevelDetails> levels = ProcessPrintLevels(currentPrintLevels);
                            if (CurrentBars[0] > 1)
                                printLevelsByBar[CurrentBars[0]] = new SortedList<double, PrintLevelDetails>(levels);
                            if (!realtimeBarStarted && !isAtLastBar)
                            {
                                currentPrintLevels.Clear();
                                barTotal = new BarTotal();
                            }
                        }
                        // At the live edge, the first new bar only sets realtimeBarStarted, so
                        // whatever was accumulated before stays in the first live bar. Each later
                        // new bar starts from empty accumulators.
                        if (FirstTickOfBar && isAtLastBar)
                        {
                            if (realtimeBarStarted)
                            {
                                currentPrintLevels.Clear();
                                barTotal = new BarTotal();
                            }
                            realtimeBarStarted = true;
                        }
                        if (printLevelsByBar.ContainsKey(CurrentBars[0]))
                        {
                            for (double price = Highs[0][0]; price >= Lows[0][0]; price = NormalizeToTick(price - TickSize))
                                if (!printLevelsByBar[CurrentBars[0]].ContainsKey(price))
                                    printLevelsByBar[CurrentBars[0]].Add(price, new PrintLevelDetails { AskSize = 0L, BidSize = 0L });
                        }
                    }
                    else
                    {
                        // On historical non-minute bars with restrictToBarRange, a bar with no
                        // stored footprint gets a zero-filled ladder over its range. Every VWAP,
                        // POC and cluster series and their averages then repeat the previous bar,
                        // so the bar holds the last levels.
                        if (Historical && restrictToBarRange && CurrentBars[0] > 1 && !printLevelsByBar.ContainsKey(CurrentBars[0]))
                        {
                            printLevelsByBar[CurrentBars[0]] = new SortedList<double, PrintLevelDetails>();
                            for (double price = Highs[0][0]; price >= Lows[0][0]; price = NormalizeToTick(price - TickSize))
                                printLevelsByBar[CurrentBars[0]].Add(price, new PrintLevelDetails { AskSize = 0L, BidSize = 0L });

                            vwapSeries[0] = vwapSeries[1];
                            pocSeries[0] = pocSeries[1];
                            clusterTopOffsetSeries[0] = clusterTopOffsetSeries[1];
                            clusterTopSeries[0] = clusterTopSeries[1];
                            clusterBottomSeries[0] = clusterBottomSeries[1];
                            vwapShortAverage[0] = vwapShortAverage[1];
                            pocShortAverage[0] = pocShortAverage[1];
                            clusterTopOffsetShortAverage[0] = clusterTopOffsetShortAverage[1];
                            clusterTopShortAverage[0] = clusterTopShortAverage[1];
                            clusterBottomShortAverage[0] = clusterBottomShortAverage[1];
                            vwapLongAverage[0] = vwapLongAverage[1];
                            pocLongAverage[0] = pocLongAverage[1];
                            clusterTopOffsetLongAverage[0] = clusterTopOffsetLongAverage[1];
                            clusterTopLongAverage[0] = clusterTopLongAverage[1];
                            clusterBottomLongAverage[0] = clusterBottomLongAverage[1];

                            // Set 1 writes to plots 4, 3, 1 and 0, and only where ContainsValue(0)
                            // reports that the average has a value on this bar. Set 2 writes to
                            // plots 9, 8, 6 and 5 whenever its options are enabled.
                            if (set1Enabled)
                            {
                                if (set1PocEnabled && pocShortAverage.ContainsValue(0))
                                    Values[4][0] = pocShortAverage[0];
                                if (set1VwapEnabled && vwapShortAverage.ContainsValue(0))
                                    Values[3][0] = vwapShortAverage[0];
                                if (set1ClusterEnabled && clusterTopShortAverage.ContainsValue(0) && clusterBottomShortAverage.ContainsValue(0))
                                {
                                    Values[1][0] = clusterTopShortAverage[0];
                                    Values[0][0] = clusterBottomShortAverage[0];
                                }
                            }
                            if (set2Enabled)
                            {
                                if (set2PocEnabled)
                                    Values[9][0] = pocLongAverage[0];
                                if (set2VwapEnabled)
                                    Values[8][0] = vwapLongAverage[0];
                                if (set2ClusterEnabled)
                                {
                                    Values[6][0] = clusterTopLongAverage[0];
                                    Values[5][0] = clusterBottomLongAverage[0];
                                }
                            }
                        }
                        // In live non-minute mode the forming bar's index is kept in
                        // startBarIndex, so live footprints are stored under the bar on which they
                        // began.
                        if (FirstTickOfBar && isAtLastBar)
                        {
                            startBarIndex = CurrentBars[0];
                            if (realtimeBarStarted)
                            {
                                currentPrintLevels.Clear();
                                barTotal = new BarTotal();
                            }
                            realtimeBarStarted = true;
                        }
                    }
                    #endregion

                    // Zone counts and widths are recomputed from scratch on every primary update.
                    // The supply bottom starts at a large value and the demand top at 0, so Min
                    // and Max over unbroken zones yield the lowest supply bottom and the highest
                    // demand top. These starting values remain when no unbroken zone from an
                    // earlier bar exists.
                    bidLevelCache.Clear();
                    askLevelCache.Clear();
                    zoneTicksTotal = 0d;
                    zoneCount = 0;
                    supplyZoneBottomSeries[0] = 9.999999e+06;
                    demandZoneTopSeries[0] = 0d;

                    // Signals are zeroed only on a bar's first tick, so one raised on an earlier
                    // tick of the bar survives later ticks.
                    if (FirstTickOfBar)
                    {
                        longSignalSeries[0] = 0d;
                        shortSignalSeries[0] = 0d;
                        shortSignalsSeries[0] = 0d;
                        longSignalsSeries[0] = 0d;
                        longSignalAllSeries[0] = 0d;
                        shortSignalAllSeries[0] = 0d;
                        longSignalsAllSeries[0] = 0d;
                        shortSignalsAllSeries[0] = 0d;
                    }

                    #region Supply zones
                    // skipSignal suppresses the first-touch signal. Historical bars always clear
                    // it, and at the live edge it clears once a list from an earlier bar is
                    // reached; it is never set back inside the loop, so later lists also signal.
                    bool skipSignal = true;
                    foreach (KeyValuePair<int, List<Zone>> zoneList in supplyZones)
                    {
                        if (isAtLastBar && zoneList.Key != CurrentBars[0]) skipSignal = false;
                        if (Historical) skipSignal = false;
                        foreach (Zone zone in zoneList.Value)
                        {
                            zoneCount++;
                            // Broken zones still count here. A zone from 100.00 to 101.00 at a
                            // 0.25 tick adds 4 ticks.
                            zoneTicksTotal += Math.Round((zone.TopPrice - zone.BottomPrice) / TickSize, 0);
                            if (zone.IsBroken) continue;
                            // Zones created on the current bar neither move the nearest-level
                            // series nor get tested until a later bar.
                            if (zoneList.Key != CurrentBars[0])
                                supplyZoneBottomSeries[0] = Math.Min(zone.BottomPrice, supplyZoneBottomSeries[0]);
                            if (zone.EndBar != 0) continue;
                            if (CurrentBars[0] <= zoneList.Key) continue;

                            // For a zone from 100.00 to 101.00, a high of 100.50 is the first
                            // touch: it raises the short signal and records 100.50. Later touches
                            // keep the highest high. A high of 101.25 ends the zone as broken on
                            // that bar, even if that bar also made the first touch.
                            if (Highs[0][0] >= zone.BottomPrice)
                            {
                                if (zone.TestedPrice == 0d)
                                {
                                    if (!skipSignal) shortSignalSeries[0] = 1d;
                                    zone.TestedPrice = Highs[0][0];
                                }
                                else
                                    zone.TestedPrice = Math.Max(zone.TestedPrice, Highs[0][0]);
                            }

                            if (Highs[0][0] > zone.TopPrice)
                            {
                                zone.EndBar = CurrentBars[0];
                                zone.IsBroken = true;
                                if (zone.TestedPrice != 0d) zone.TestedPrice = 0d;
                            }
                        }
                    }
                    #endregion

                    #region Demand zones
                    // Demand zones mirror supply zones: a low reaching the top is a touch (keeping
                    // the lowest low), and a low below the bottom breaks the zone.
                    skipSignal = true;
                    foreach (KeyValuePair<int, List<Zone>> zoneList in demandZones)
                    {
                        if (isAtLastBar && zoneList.Key != CurrentBars[0]) skipSignal = false;
                        if (Historical) skipSignal = false;
                        foreach (Zone zone in zoneList.Value)
                        {
                            zoneCount++;
                            zoneTicksTotal += Math.Round((zone.TopPrice - zone.BottomPrice) / TickSize, 0);
                            if (zone.IsBroken) continue;
                            if (zoneList.Key != CurrentBars[0])
                                demandZoneTopSeries[0] = Math.Max(zone.TopPrice, demandZoneTopSeries[0]);
                            if (zone.EndBar != 0 || CurrentBars[0] <= zoneList.Key) continue;

                            if (Lows[0][0] <= zone.TopPrice)
                            {
                                if (zone.TestedPrice == 0d)
                                {
                                    if (!skipSignal) longSignalSeries[0] = 1d;
                                    zone.TestedPrice = Lows[0][0];
                                }
                                else
                                    zone.TestedPrice = Math.Min(zone.TestedPrice, Lows[0][0]);
                            }

                            if (Lows[0][0] < zone.BottomPrice)
                            {
                                zone.EndBar = CurrentBars[0];
                                zone.IsBroken = true;
                                if (zone.TestedPrice != 0d) zone.TestedPrice = 0d;
                            }
                        }
                    }
                    #endregion

                    #region Set bullish and bearish signals
                    // The signals series copy this bar's touch signal. They stay at 1 while price
                    // is still at the same nearest level as on the previous bar and the previous
                    // bar also had a signal.
                    longSignalsSeries[0] = longSignalSeries[0];
                    shortSignalsSeries[0] = shortSignalSeries[0];

                    if (Low[0] <= demandZoneTopSeries[0] && demandZoneTopSeries[0] == demandZoneTopSeries[1] && longSignalsSeries[1] != 0d)
                        longSignalsSeries[0] = 1d;
                    if (High[0] >= supplyZoneBottomSeries[0] && supplyZoneBottomSeries[0] == supplyZoneBottomSeries[1] && shortSignalsSeries[1] != 0d)
                        shortSignalsSeries[0] = 1d;

                    // shortSignalAllSeries fires on a touch signal, on a fresh cross up into a
                    // changed nearest supply bottom, or on the first bar of a run at the level.
                    // For example, with the supply bottom fixed at 101.00, highs of 100.50 and
                    // then 101.25 flip shortSignalsAllSeries from 0 to 1, so it fires on the
                    // second bar.
                    if (shortSignalSeries[0] == 1d)
                        shortSignalAllSeries[0] = 1d;
                    if (Highs[0][0] >= supplyZoneBottomSeries[0] && Highs[0][1] < supplyZoneBottomSeries[0] && supplyZoneBottomSeries[0] != supplyZoneBottomSeries[1])
                        shortSignalAllSeries[0] = 1d;
                    if (Highs[0][0] >= supplyZoneBottomSeries[0])
                        shortSignalsAllSeries[0] = 1d;
                    if (shortSignalsAllSeries[0] == 1d && shortSignalsAllSeries[1] == 0d)
                        shortSignalAllSeries[0] = 1d;

                    // The long side repeats these rules against the nearest demand top, using
                    // lows.
                    if (longSignalSeries[0] == 1d)
                        longSignalAllSeries[0] = 1d;
                    if (Lows[0][0] <= demandZoneTopSeries[0] && Lows[0][1] > demandZoneTopSeries[0] && demandZoneTopSeries[0] != demandZoneTopSeries[1])
                        longSignalAllSeries[0] = 1d;
                    if (Lows[0][0] <= demandZoneTopSeries[0])
                        longSignalsAllSeries[0] = 1d;
                    if (longSignalsAllSeries[0] == 1d && longSignalsAllSeries[1] == 0d)
                        longSignalAllSeries[0] = 1d;
                    #endregion
                }
            }
            else if (BarsInProgress == 0 && CurrentBars[0] > 0)
            {
                // Outside the tick/second modes, the raw levels gathered since the previous
                // primary update are stored on the first tick of each bar, keyed by the new bar's
                // index. The map is then cleared on every primary update.
                if (FirstTickOfBar)
                    printLevelsByBar[CurrentBars[0]] = new SortedList<double, PrintLevelDetails>(currentPrintLevels);
                currentPrintLevels.Clear();
            }

            #region Tick volume at bid and ask
            if (BarsInProgress == 1)
            {
                // The first secondary bar is skipped because the tick rule compares each price
                // with the previous close.
                if (CurrentBars[1] < 1) return;

                // Live with useBidAsk, a trade at or above the ask is ask side (1) and one at or
                // below the bid is bid side (-1). Otherwise the tick rule compares with the
                // previous secondary close. In both cases an undecided trade keeps the previous
                // direction.
                if (useBidAsk && !Historical)
                {
                    if (Closes[1][0] >= GetCurrentAsk())
                        tickDirection = 1;
                    else if (Closes[1][0] <= GetCurrentBid())
                        tickDirection = -1;
                }
                else
                {
                    if (Closes[1][0] > Closes[1][1])
                        tickDirection = 1;
                    else if (Closes[1][0] < Closes[1][1])
                        tickDirection = -1;
                }

                if (tickOrSecondMode)
                {
                    long volume = (long)Volumes[1][0];
                    tickPrices.Clear();

                    // For this mode label, a live trade is booked at its close with the volume
                    // added since the previous call. Historically, the secondary bar's volume is
                    // spread evenly, truncated, over every tick in its range: 10 contracts over
                    // 101.00 down to 100.50 at 0.25 gives 3 per price.
                    if (modeLabel == StringPool.StringTable.GetString(1286))
                    {
                        if (isAtLastBar)
                        {
                            tickPrices.Add(Closes[1][0]);
                            // A running volume going from 1500 to 1530 books 30. When the
                            // difference is zero or negative, the full volume is booked instead.
                            volume = (long)Volumes[1][0] - lastVolume;
                            if (volume <= 0L) volume = (long)Volumes[1][0];
                            lastVolume = (long)Volumes[1][0];
                        }
                        else
                        {
                            for (double price = Highs[1][0]; price >= Lows[1][0]; price = NormalizeToTick(price - TickSize))
                                tickPrices.Add(price);
                            volume = (int)(Volumes[1][0] / tickPrices.Count);
                        }
                    }
                    else if (modeLabel == StringPool.StringTable.GetString(1274))
                        tickPrices.Add(Closes[1][0]);
                    // Volumes of 100000 or more are integer-divided by 100000, so 250000 books as
                    // 2.
                    if (volume >= 100000L) volume /= 100000L;

                    // Any tickDirection other than 1, including the initial value before a
                    // direction is known, goes to the bid side of the profile.
                    foreach (double price in tickPrices)
                    {
                        if (!volumeAtPrice.ContainsKey(price))
                        {
                            volumeAtPrice.Add(price, new VolumeAtBA());
                            if (tickDirection == 1)
                                volumeAtPrice[price].AskSize = volume;
                            else
                                volumeAtPrice[price].BidSize = volume;
                        }
                        else if (tickDirection == 1)
                            volumeAtPrice[price].AskSize += volume;
                        else
                            volumeAtPrice[price].BidSize += volume;
                    }

                    // At the live edge the current profile's statistics are recomputed after every
                    // trade.
                    if (isAtLastBar)
                        profiles[profileStartBar] = CalculateProfileStats(new SortedDictionary<double, VolumeAtBA>(volumeAtPrice));

                    // The footprint only takes trades with direction 1 or -1. Any single booking
                    // at or above blockSize is also appended as a block print at that price.
                    if (tickDirection == 1)
                    {
                        foreach (double price in tickPrices)
                        {
                            if (!currentPrintLevels.ContainsKey(price))
                            {
                                currentPrintLevels.Add(price, new PrintLevelDetails());
                                currentPrintLevels[price].AskSize = volume;
                            }
                            else
                                currentPrintLevels[price].AskSize += volume;
                            if (volume >= blockSize)
                                currentPrintLevels[price].AskBlocks.Add(volume);
                        }
                    }
                    else if (tickDirection == -1)
                    {
                        foreach (double price in tickPrices)
                        {
                            if (!currentPrintLevels.ContainsKey(price))
                            {
                                currentPrintLevels.Add(price, new PrintLevelDetails());
                                currentPrintLevels[price].BidSize = volume;
                            }
                            else
                                currentPrintLevels[price].BidSize += volume;
                            if (volume >= blockSize)
                                currentPrintLevels[price].BidBlocks.Add(volume);
                        }
                    }

                    // At the live edge the processed footprint is stored under the current bar on
                    // minute charts and under startBarIndex otherwise. It is padded only if an
                    // entry for the current bar exists.
                    if (isAtLastBar)
                    {
                        SortedList<double, PrintLevelDetails> levels = ProcessPrintLevels(currentPrintLevels);
                        if (isMinutePeriod)
                            printLevelsByBar[CurrentBars[0]] = new SortedList<double, PrintLevelDetails>(levels);
                        else
                            printLevelsByBar[startBarIndex] = new SortedList<double, PrintLevelDetails>(levels);

                        if (printLevelsByBar.ContainsKey(CurrentBars[0]))
                        {
                            for (double price = Highs[0][0]; price >= Lows[0][0]; price = NormalizeToTick(price - TickSize))
                                if (!printLevelsByBar[CurrentBars[0]].ContainsKey(price))
                                    printLevelsByBar[CurrentBars[0]].Add(price, new PrintLevelDetails { AskSize = 0L, BidSize = 0L });
                        }
                    }
                }
                else
                {
                    // Without the tick/second modes the same volume splitting applies, but there
                    // is no direction: every volume goes to AskSize in both the profile and the
                    // footprint.
                    long volume = (long)Volumes[1][0];
                    tickPrices.Clear();
                    if (isAtLastBar)
                    {
                        tickPrices.Add(Closes[1][0]);
                        volume = (long)Volumes[1][0] - lastVolume;
                        if (volume <= 0L) volume = (long)Volumes[1][0];
                        lastVolume = (long)Volumes[1][0];
                    }
                    else
                    {
                        for (double price = Highs[1][0]; price >= Lows[1][0]; price = NormalizeToTick(price - TickSize))
                            tickPrices.Add(price);
                        volume = (int)(Volumes[1][0] / tickPrices.Count);
                    }
                    if (volume >= 100000L) volume /= 100000L;

                    foreach (double price in tickPrices)
                    {
                        if (!volumeAtPrice.ContainsKey(price))
                        {
                            volumeAtPrice.Add(price, new VolumeAtBA());
                            volumeAtPrice[price].AskSize = volume;
                        }
                        else
                            volumeAtPrice[price].AskSize += volume;
                    }

                    foreach (double price in tickPrices)
                    {
                        if (!currentPrintLevels.ContainsKey(price))
                        {
                            currentPrintLevels.Add(price, new PrintLevelDetails());
                            currentPrintLevels[price].AskSize = volume;
                        }
                        else
                            currentPrintLevels[price].AskSize += volume;
                    }

                    if (isAtLastBar)
                        profiles[profileStartBar] = CalculateProfileStats(new SortedDictionary<double, VolumeAtBA>(volumeAtPrice));
                }
            }
            #endregion

            #region Profile plots
            if (BarsInProgress == 0 && CurrentBar > 0)
            {
                // On each primary update the current profile's statistics are rebuilt from a copy
                // of the map. Any level that comes out 0 repeats the previous bar's plot value, so
                // the lines hold until a real value appears.
                profiles[profileStartBar] = CalculateProfileStats(new SortedDictionary<double, VolumeAtBA>(volumeAtPrice));

                if (profiles[profileStartBar].POC != 0d)
                    profilePocSeries[0] = profiles[profileStartBar].POC;
                else
                    profilePocSeries[0] = profilePocSeries[1];

                if (profiles[profileStartBar].VWAP != 0d)
                    profileVwapSeries[0] = profiles[profileStartBar].VWAP;
                else
                    profileVwapSeries[0] = profileVwapSeries[1];

                if (profiles[profileStartBar].VAH != 0d)
                    profileVahSeries[0] = profiles[profileStartBar].VAH;
                else
                    profileVahSeries[0] = profileVahSeries[1];

                if (profiles[profileStartBar].VAL != 0d)
                    profileValSeries[0] = profiles[profileStartBar].VAL;
                else
                    profileValSeries[0] = profileValSeries[1];

                if (profiles[profileStartBar].VAH2 == 0d)
                    profileVah2Series[0] = profileVah2Series[1];
                else
                    profileVah2Series[0] = profiles[profileStartBar].VAH2;

                if (profiles[profileStartBar].VAL2 != 0d)
                    profileVal2Series[0] = profiles[profileStartBar].VAL2;
                else
                    profileVal2Series[0] = profileVal2Series[1];
            }
            #endregion

            // Gap zones use three primary bars and run only on primary updates.
            if (BarsInProgress != 0 || CurrentBars[0] <= 2) return;

            #region Gap zones
            // The lists for the middle bar are recreated on every primary update. Under
            // tick-by-tick calculation the gap is therefore re-evaluated with the latest high and
            // low, replacing any earlier zone under that key.
            int zoneBar = CurrentBars[0] - 1;
            gapUpZones[zoneBar] = new List<Zone>();
            gapDownZones[zoneBar] = new List<Zone>();

            // A gap up needs the bar two back's high to be below the current low while the middle
            // bar overlaps both. With High[2] 100.00, Low[1] 99.75, High[1] 101.00 and Low[0]
            // 100.50, the zone spans 100.00 to 100.50, which is 2 ticks at 0.25.
            if (Low[1] <= High[2] && Low[0] <= High[1] && High[2] < Low[0])
            {
                Zone zone = new Zone();
                zone.BottomPrice = High[2];
                zone.TopPrice = Low[0];
                SetZoneTicksWidth(zone, (long)NormalizeToTick((Low[0] - High[2]) / TickSize));
                zone.TestedPrice = 0d;
                zone.IsBroken = false;
                zone.IsHidden = false;
                zone.EndBar = 0;
                gapUpZones[zoneBar].Add(zone);
            }

            // A gap down mirrors this: the zone runs from the current high up to the low of the
            // bar two back.
            if (High[1] >= Low[2] && High[0] >= Low[1] && Low[2] > High[0])
            {
                Zone zone = new Zone();
                zone.BottomPrice = High[0];
                zone.TopPrice = Low[2];
                SetZoneTicksWidth(zone, (long)NormalizeToTick((Low[2] - High[0]) / TickSize));
                zone.TestedPrice = 0d;
                zone.IsBroken = false;
                zone.IsHidden = false;
                zone.EndBar = 0;
                gapDownZones[zoneBar].Add(zone);
            }

            // Gap-down zones lie above price: a high reaching the bottom is a touch that keeps the
            // highest high, and a high above the top breaks the zone; no signals are raised. The
            // newest zone's key is one bar back, so it is tested on the bar that formed it, and
            // because its bottom is that bar's high it is marked touched at once.
            foreach (KeyValuePair<int, List<Zone>> zoneList in gapDownZones)
            {
                foreach (Zone zone in zoneList.Value)
                {
                    if (zone.IsBroken || zone.EndBar != 0) continue;
                    if (CurrentBars[0] <= zoneList.Key) continue;

                    if (Highs[0][0] >= zone.BottomPrice)
                    {
                        if (zone.TestedPrice != 0d)
                            zone.TestedPrice = Math.Max(zone.TestedPrice, Highs[0][0]);
                        else
                            zone.TestedPrice = Highs[0][0];
                    }

                    if (Highs[0][0] > zone.TopPrice)
                    {
                        zone.EndBar = CurrentBars[0];
                        zone.IsBroken = true;
                        if (zone.TestedPrice != 0d) zone.TestedPrice = 0d;
                    }
                }
            }

            // Gap-up zones lie below price: a low reaching the top is a touch that keeps the
            // lowest low, and a low below the bottom breaks the zone.
            foreach (KeyValuePair<int, List<Zone>> zoneList in gapUpZones)
            {
                foreach (Zone zone in zoneList.Value)
                {
                    if (zone.IsBroken) continue;
                    if (zone.EndBar != 0) continue;
                    if (CurrentBars[0] <= zoneList.Key) continue;

                    if (Lows[0][0] <= zone.TopPrice)
                    {
                        if (zone.TestedPrice != 0d)
                            zone.TestedPrice = Math.Min(zone.TestedPrice, Lows[0][0]);
                        else
                            zone.TestedPrice = Lows[0][0];
                    }

                    if (Lows[0][0] < zone.BottomPrice)
                    {
                        zone.EndBar = CurrentBars[0];
                        zone.IsBroken = true;
                        if (zone.TestedPrice != 0d) zone.TestedPrice = 0d;
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
