/*
 * Handles one mouse click on the chart. The handler compares the text of the button under the
 * cursor with strings from the pool to flip display switches, move the offset or band width, or
 * step the margin. Clicks that follow each other within 500 ms raise clickStep, so stepped values
 * change faster. Then it applies pending lock, bar and profile toggle requests, hides the selected
 * zone and runs the chosen action on the selected volume profile. Last, it invalidates the chart
 * panel so the changes are redrawn.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
		/// <summary>
		/// Takes the click as an untyped state object, so the caller must pass a MouseEventArgs or
		/// the cast throws; the selection and request fields it reads are expected to be set
		/// already.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessMouseInput(object state)
		{
			MouseEventArgs mouse = (MouseEventArgs)state;
			// A right click leaves draw mode but still falls through to the button and selection
			// handling below.
			if (mouse.Button == MouseButtons.Right)
			{
				ChartControl.StayInDrawMode = false;
				isDrawing = false;
			}
			// Click acceleration: three clicks 300 ms apart give clickStep 1, 2, 3, and a pause
			// over 500 ms resets it to 1; lastClickTime is only updated after the dispatch, so
			// this compares against the previous click.
			if (lastClickTime.AddMilliseconds(500d).Ticks > GetNow().Ticks)
				clickStep++;
			else
				clickStep = 1;

			// Only the first matching button text acts; if the text matches none of them, no
			// setting in this chain changes.
			if (hoveredButtonText == StringPool.StringTable.GetString(1610))
			{
				useNewScaling = !useNewScaling;
				ApplyChartColors();
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1630))
			{
				// The offset moves by a single tick regardless of clickStep, and the bands are
				// rebuilt from the new value.
				offsetTicks++;
				RecalculateBands();
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1678))
			{
				offsetTicks--;
				RecalculateBands();
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1718))
			{
				// The margin moves by clickStep and is clamped to 1..1000; with margin 3 and
				// clickStep 5 it becomes -2 and is clamped to 1.
				rightSideMarginMin -= clickStep;
				rightSideMarginMin = Math.Min(1000, Math.Max(rightSideMarginMin, 1));
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1684))
			{
				rightSideMarginMin += clickStep;
				rightSideMarginMin = Math.Min(1000, Math.Max(rightSideMarginMin, 1));
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1334))
			{
				// Band width moves by clickStep, so held clicking widens or narrows faster.
				bandWidthTicks += clickStep;
				RecalculateBands();
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1748))
			{
				bandWidthTicks -= clickStep;
				RecalculateBands();
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(2144))
			{
				// Each toggle flips its flag and sets the matching menu items' check state to the
				// new value, keeping menu and button in step.
				momentumZonesEnabled = !momentumZonesEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(3462), momentumZonesEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(2098))
			{
				imbalanceZonesEnabled = !imbalanceZonesEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(3432), imbalanceZonesEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(2006))
			{
				pivotLinesEnabled = !pivotLinesEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(3252), pivotLinesEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1898))
			{
				depthEnabled = !depthEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(4692), depthEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1934))
			{
				compositeEnabled = !compositeEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(4722), compositeEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1984))
			{
				ribbonEnabled = !ribbonEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(2796), ribbonEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(2048))
			{
				compAllLevelsEnabled = !compAllLevelsEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(3026), compAllLevelsEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1856))
			{
				washoutSignalsEnabled = !washoutSignalsEnabled;
				SetMenuItemsChecked(StringPool.StringTable.GetString(5896), washoutSignalsEnabled);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1826))
			{
				// Three-state cycle: shown with the 7144 mode, then shown with the 7162 mode, then
				// hidden (mode kept at 7162), then back to the first state.
				if (showNetDelta && netDMode == StringPool.StringTable.GetString(7144))
				{
					showNetDelta = true;
					netDMode = StringPool.StringTable.GetString(7162);
				}
				else if (showNetDelta && netDMode == StringPool.StringTable.GetString(7162))
				{
					showNetDelta = false;
					netDMode = StringPool.StringTable.GetString(7162);
				}
				else
				{
					showNetDelta = true;
					netDMode = StringPool.StringTable.GetString(7144);
				}
				SetMenuItemsChecked(StringPool.StringTable.GetString(5396), showNetDelta);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1802))
			{
				// Acts as a two-bit counter with enabled as the low bit and extend as the high
				// bit: off/off, enabled, extend only, both, then back to off/off.
				if (magnetsEnabled && magnetsExtend)
				{
					magnetsEnabled = false;
					magnetsExtend = false;
				}
				else if (magnetsEnabled)
				{
					magnetsEnabled = false;
					magnetsExtend = true;
				}
				else if (!magnetsExtend)
				{
					magnetsEnabled = true;
					magnetsExtend = false;
				}
				else
				{
					magnetsEnabled = true;
					magnetsExtend = true;
				}
				SetMenuItemsChecked(StringPool.StringTable.GetString(4178), magnetsEnabled);
				SetMenuItemsChecked(StringPool.StringTable.GetString(4236), magnetsExtend);
			}
			else if (hoveredButtonText == StringPool.StringTable.GetString(1754))
			{
				// Same four-step cycle as the magnets button, applied to the unfinished-auction
				// pair.
				if (unfinishedAuctionsEnabled && unfinishedAuctionsExtend)
				{
					unfinishedAuctionsEnabled = false;
					unfinishedAuctionsExtend = false;
				}
				else if (unfinishedAuctionsEnabled)
				{
					unfinishedAuctionsEnabled = false;
					unfinishedAuctionsExtend = true;
				}
				else if (!unfinishedAuctionsExtend)
				{
					unfinishedAuctionsEnabled = true;
					unfinishedAuctionsExtend = false;
				}
				else
				{
					unfinishedAuctionsEnabled = true;
					unfinishedAuctionsExtend = true;
				}
				SetMenuItemsChecked(StringPool.StringTable.GetString(4264), unfinishedAuctionsEnabled);
				SetMenuItemsChecked(StringPool.StringTable.GetString(4346), unfinishedAuctionsExtend);
			}

			// Stamped after the dispatch so the next click's acceleration check measures from this
			// click.
			lastClickTime = GetNow();

			if (lockToggleRequested)
				isLocked = !isLocked;

			if (barToggleRequested)
			{
				// Offset 0 means the live bar, which has its own flag; otherwise the absolute bar
				// is toggled in the set, e.g. CurrentBars[0] 500 and offset 3 toggle bar 497.
				if (barsBackOffset == 0)
					currentBarEnabled = !currentBarEnabled;
				else
				{
					int bar = CurrentBars[0] - barsBackOffset;
					if (highlightedBars.Contains(bar))
						highlightedBars.Remove(bar);
					else
						highlightedBars.Add(bar);
				}
			}

			// Same scheme as the bar toggle, using the profile flag and the profileBars set.
			if (profileToggleRequested)
			{
				if (barsBackOffset == 0)
					currentBarProfileEnabled = !currentBarProfileEnabled;
				else
				{
					int bar = CurrentBars[0] - barsBackOffset;
					if (profileBars.Contains(bar))
						profileBars.Remove(bar);
					else
						profileBars.Add(bar);
				}
			}

			// Hides a zone at selectedZoneBar whose top and bottom match exactly (double
			// equality); break leaves only the inner list, and each of the four dictionaries is
			// searched the same way.
			foreach (KeyValuePair<int, List<Zone>> entry in gapDownZones)
			{
				if (entry.Key != selectedZoneBar) continue;
				foreach (Zone zone in entry.Value)
				{
					if (zone.TopPrice == selectedZoneTop && zone.BottomPrice == selectedZoneBottom)
					{
						zone.IsHidden = true;
						break;
					}
				}
			}
			foreach (KeyValuePair<int, List<Zone>> entry in gapUpZones)
			{
				if (entry.Key != selectedZoneBar) continue;
				foreach (Zone zone in entry.Value)
				{
					if (zone.TopPrice == selectedZoneTop && zone.BottomPrice == selectedZoneBottom)
					{
						zone.IsHidden = true;
						break;
					}
				}
			}
			foreach (KeyValuePair<int, List<Zone>> entry in supplyZones)
			{
				if (entry.Key != selectedZoneBar) continue;
				foreach (Zone zone in entry.Value)
				{
					if (zone.TopPrice == selectedZoneTop && zone.BottomPrice == selectedZoneBottom)
					{
						zone.IsHidden = true;
						break;
					}
				}
			}
			foreach (KeyValuePair<int, List<Zone>> entry in demandZones)
			{
				if (entry.Key != selectedZoneBar) continue;
				foreach (Zone zone in entry.Value)
				{
					if (zone.TopPrice == selectedZoneTop && zone.BottomPrice == selectedZoneBottom)
					{
						zone.IsHidden = true;
						break;
					}
				}
			}

			// An empty key skips all profile actions; the profileAction checks are separate ifs,
			// but a single value matches only one of them.
			if (selectedProfileKey != string.Empty)
			{
				// Lines tagged with the selected key are collected first and removed in a second
				// pass, so DrawObjects is not changed while it is being enumerated.
				if (profileAction == 4)
				{
					SendKeystrokes(StringPool.StringTable.GetString(7176));
					ClearHorizontalLines(horizontalLines);
					foreach (IDrawObject drawObject in DrawObjects)
					{
						if (drawObject.DrawType != DrawType.HorizontalLine) continue;
						IHorizontalLine line = (IHorizontalLine)drawObject;
						if (line.Tag == selectedProfileKey)
							horizontalLines.Add(line);
					}
					foreach (IHorizontalLine horizontalLine in horizontalLines)
						RemoveDrawObject(horizontalLine);
				}

				if (profileAction == 2)
				{
					// Per-key click count cycles: absent, 1, 2, then a third click pushes it to 3
					// and removes it; only profiles present in volumeProfiles are counted.
					foreach (KeyValuePair<string, VolumeProfileS> profile in volumeProfiles)
					{
						if (profile.Key != selectedProfileKey) continue;
						if (!profileClickCounts.ContainsKey(selectedProfileKey))
						{
							profileClickCounts.Add(selectedProfileKey, 1);
							continue;
						}
						profileClickCounts[selectedProfileKey]++;
						if (profileClickCounts[selectedProfileKey] > 2)
							profileClickCounts.Remove(selectedProfileKey);
					}
				}

				// Same counting as above but with one more step: absent, 1, 2, 3, then removed.
				if (profileAction == 1)
				{
					foreach (KeyValuePair<string, VolumeProfileS> profile in volumeProfiles)
					{
						if (profile.Key != selectedProfileKey) continue;
						if (!profileExtendCounts.ContainsKey(selectedProfileKey))
						{
							profileExtendCounts.Add(selectedProfileKey, 1);
							continue;
						}
						profileExtendCounts[selectedProfileKey]++;
						if (profileExtendCounts[selectedProfileKey] > 3)
							profileExtendCounts.Remove(selectedProfileKey);
					}
				}

				// Toggles whether the selected profile is in extendedProfiles, then refits its
				// rectangles.
				if (profileAction == 3)
				{
					foreach (KeyValuePair<string, VolumeProfileS> profile in volumeProfiles)
					{
						if (profile.Key != selectedProfileKey) continue;
						if (extendedProfiles.ContainsKey(selectedProfileKey))
							extendedProfiles.Remove(selectedProfileKey);
						else
							extendedProfiles.Add(selectedProfileKey, 1);
					}
					// When the key is now extended, each transparent-pen rectangle whose tag is
					// extended is fitted to the high and low from its earliest bar to now; e.g.
					// CurrentBars[0] 500 with StartBarsAgo 20 and EndBarsAgo 0 gives firstBar 480
					// and a 21-bar MAX/MIN.
					foreach (IDrawObject drawObject in DrawObjects)
					{
						if (!extendedProfiles.ContainsKey(selectedProfileKey)) continue;
						if (drawObject.DrawType != DrawType.Rectangle) continue;
						IRectangle rectangle = (IRectangle)drawObject;
						if (rectangle.Pen.Color != Color.Transparent) continue;
						int startBar = CurrentBars[0] - rectangle.StartBarsAgo;
						int endBar = CurrentBars[0] - rectangle.EndBarsAgo;
						int firstBar = Math.Min(startBar, endBar);
						if (!extendedProfiles.ContainsKey(rectangle.Tag)) continue;
						double high = MAX(High, CurrentBars[0] - firstBar + 1)[0];
						double low = MIN(Low, CurrentBars[0] - firstBar + 1)[0];
						// Edges are written only when they differ from the computed high or low.
						if (high != rectangle.StartY)
							rectangle.StartY = high;
						if (low != rectangle.EndY)
							rectangle.EndY = low;
					}
				}
			}

			// Forces the panel to repaint so every change above becomes visible.
			InvalidateControl(ChartControl.ChartPanel);
		}
	}
}
