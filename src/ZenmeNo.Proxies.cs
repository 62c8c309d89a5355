/*
 * Thin static adapters that each take loosely typed object arguments, cast them to a concrete
 * NinjaTrader, Windows Forms or collection type, and perform exactly one member access, call or
 * event subscription. Callers in the rest of the indicator pass opaque objects through these
 * helpers instead of touching the typed members directly. No state is kept here, so the helpers
 * can be called in any order. A cast to the wrong type throws InvalidCastException, and a null
 * argument reaches the member access as a null reference and throws NullReferenceException.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;

using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Gui;
#endregion

namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
        #region Misc
		internal static bool IsInSession(object session, DateTime time, object period, bool includesEndTimeStamp, object barsType)
		{
		    // Forwards the session test to Session.InSession after casting the period and
		    // bars-type arguments, so all three objects must be of exactly those types.
		    return((Session) session).InSession( time, ((Period)period), includesEndTimeStamp,((BarsType) barsType));
		}

		internal static Provider GetProvider(object options)
		{
		    return((ConnectOptions) options).Provider;
		}

		internal static object GetConnection(object marketData)
		{
		    return((MarketData) marketData).Connection;
		}

		internal static double FloorValue(double value)
		{
		    // Rounds toward negative infinity, so 2.7 becomes 2 and -1.5 becomes -2, not -1.
		    return Math.Floor(value);
		}

		internal static void InvalidateControl(object control)
		{
		    ((Control) control).Invalidate();
		}

		internal static Color MakeColor(int red,int green,int blue)
		{
		    return Color.FromArgb(red,green,blue);
		}

		internal static void SetImageScaling(object item, ToolStripItemImageScaling scaling)
		{
		    ((ToolStripItem) item).ImageScaling= scaling;
		}

		internal static void SetItemSize(object item, Size size)
		{
		    ((ToolStripItem) item).Size= size;
		}

		internal static void SetItemName(object item, object name)
		{
		    ((ToolStripItem) item).Name=((string) name);
		}

		internal static object GetDropDownItems(object item)
		{
		    return((ToolStripDropDownItem) item).DropDownItems;
		}

		internal static int AddItem(object items,object item)
		{
		    // Returns the index at which the item was appended, which is the collection's previous
		    // count.
		    return ((ToolStripItemCollection) items).Add(
		                 ((ToolStripItem) item));
		}

		internal static void SetItemText(object item, object text)
		{
		    ((ToolStripItem) item).Text=((string) text);
		}

		internal static void SetChecked(object item,bool isChecked)
		{
		    ((ToolStripMenuItem) item).Checked= isChecked;
		}

		internal static void SetItemBackColor(object item, Color color)
		{
		    ((ToolStripItem) item).BackColor= color;
		}

		internal static void SetItemForeColor(object item,Color color)
		{
		    ((ToolStripItem) item).ForeColor= color;
		}

		/// <summary>
		/// Each call adds another subscription; calling it twice with the same handler makes the
		/// click run that handler twice.
		/// </summary>
		internal static void AddItemClickHandler(object item,object handler)
		{
		    ((ToolStripItem) item).Click +=
		                ((EventHandler) handler);
		}

		internal static object GetComboItems(object comboBox)
		{
		    return((ComboBox) comboBox).Items;
		}

		internal static int AddComboItem(object items, object item)
		{
		    // The return value is the index of the new entry, which depends on the combo box's
		    // sort setting.
		    return ((ComboBox.ObjectCollection) items).Add( item);
		}

		internal static object GetComboBoxHostSettingsPanel(object host)
		{
		    return((ComboBoxHost) host).SettingsPanel;
		}

		internal static void SetSelectedItem(object comboBox, object item)
		{
		    ((ComboBox) comboBox).SelectedItem= item;
		}

		internal static void SetWidth(object control, int width)
		{
		    ((Control) control).Width= width;
		}

		internal static void SetControlText(object control, object text)
		{
		    ((Control) control).Text=((string) text);
		}

		internal static object GetNumericMenuItemEditor(object menuItem)
		{
		    return((NumericMenuItem) menuItem).Editor;
		}

		internal static void SetLeft(object control, int left)
		{
		    ((Control) control).Left= left;
		}

		/// <summary>
		/// NumericUpDown keeps Minimum, Maximum and Value consistent, so set the bounds before
		/// calling SetNumericValue; a value outside the current range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetMinimum(object upDown, decimal minimum)
		{
		    ((NumericUpDown) upDown).Minimum= minimum;
		}

		internal static void SetMaximum(object upDown, decimal maximum)
		{
		    ((NumericUpDown) upDown).Maximum= maximum;
		}

		internal static decimal ToDecimal(int value)
		{
		    // Every int fits exactly in a decimal, so this conversion never loses precision.
		    return (decimal) value;
		}

		internal static void AddValueChangedHandler(object upDown, object handler)
		{
		    ((NumericUpDown) upDown).ValueChanged +=
		                ((EventHandler) handler);
		}

		/// <summary>
		/// The value must already lie between the control's Minimum and Maximum, otherwise the
		/// setter throws ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetNumericValue(object upDown,decimal value)
		{
		    ((NumericUpDown) upDown).Value= value;
		}

		/// <summary>
		/// A negative increment is rejected by NumericUpDown with ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetIncrement(object upDown, decimal increment)
		{
		    ((NumericUpDown) upDown).Increment= increment;
		}

		internal static void SetItemEnabled(object item, bool enabled)
		{
		    ((ToolStripItem) item).Enabled= enabled;
		}

		internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
		{
		    ((ComboBox) comboBox).SelectedIndexChanged +=
		                ((EventHandler) handler);
		}

		internal static object ConcatStrings(object first,object second)
		{
		    // String concatenation treats a null operand as empty, so a null first argument with
		    // "B" yields "B".
		    return(string) first + (string) second;
		}

		internal static object ToUpperText(object text)
		{
		    // Upper-casing uses the current culture, so results can differ between machines with
		    // different regional settings.
		    return((string) text).ToUpper();
		}

		internal static object GetSelectedItem(object comboBox)
		{
		    return((ComboBox) comboBox).SelectedItem;
		}

		internal static decimal GetNumericValue(object upDown)
		{
		    return((NumericUpDown) upDown).Value;
		}

		internal static int DecimalToInt(decimal value)
		{
		    // The explicit conversion truncates toward zero, so 3.9m becomes 3 and -3.9m becomes
		    // -3; values beyond the int range throw OverflowException.
		    return (int) value;
		}

		internal static object GetItemText(object item)
		{
		    return((ToolStripItem) item).Text;
		}

		internal static object GetValues(object indicator)
		{
		    return((IndicatorBase) indicator).Values;
		}

		internal static bool IsChecked(object item)
		{
		    return((ToolStripMenuItem) item).Checked;
		}

		internal static object GetItemName(object item)
		{
		    return((ToolStripItem) item).Name;
		}

		internal static void SendKeystrokes(
		                                       object keys)
		{
		    // Sends the keystroke string to the application that currently has focus, using
		    // SendKeys syntax for special keys.
		    SendKeys.Send((string) keys);
		}

		internal static void SetSnapModeBar(object chartControl, bool snap)
		{
		    ((ChartControl) chartControl).SnapModeBar= snap;
		}

		internal static void SetStayInDrawMode(object chartControl, bool stay)
		{
		    ((ChartControl) chartControl).StayInDrawMode= stay;
		}

		internal static object GetControls(object control)
		{
		    return((Control) control).Controls;
		}

		internal static object GetControlByName(object controls, object name)
		{
		    // The string indexer looks the child up by its Name and returns null when no control
		    // matches, so callers must check the result.
		    return((Control.ControlCollection) controls)[
		                ((string) name)];
		}

		internal static object GetItemByName(object items, object name)
		{
		    // Returns null when no item with that name exists rather than throwing.
		    return((ToolStripItemCollection) items)[
		                (string) name];
		}

		internal static object GetCurrent(object enumerator)
		{
		    // Only valid after AdvanceEnumerator has returned true; before the first advance or
		    // after the end, Current is undefined.
		    return((System.Collections.IEnumerator) enumerator).Current;
		}

		internal static void PerformItemClick(object item)
		{
		    ((ToolStripItem) item).PerformClick();
		}

		internal static bool AdvanceEnumerator(object enumerator)
		{
		    // Returns false once the sequence is exhausted, which ends a loop that reads items
		    // through GetCurrent.
		    return((System.Collections.IEnumerator) enumerator).MoveNext();
		}

		internal static void DisposeResource(object resource)
		{
		    ((IDisposable) resource).Dispose();
		}

		/// <summary>
		/// The cast requires exactly List&lt;string&gt;; a list of any other element type fails
		/// here.
		/// </summary>
		internal static void ClearStringList(object list)
		{
		    ((List<string>) list).Clear();
		}

		internal static object GetDrawObjects(object indicator)
		{
		    return((IndicatorBase) indicator).DrawObjects;
		}

		internal static object GetDrawObjectsEnumerator(object drawObjects)
		{
		    // Pairs with AdvanceEnumerator and GetCurrent to walk the chart's drawing objects one
		    // at a time.
		    return((IDrawObjects) drawObjects).GetEnumerator();
		}

		internal static DrawType GetDrawType(object drawObject)
		{
		    return((IDrawObject) drawObject).DrawType;
		}

		internal static object GetDrawTag(object drawObject)
		{
		    return((IDrawObject) drawObject).Tag;
		}

		internal static void ClearDepthLevels(object levels)
		{
		    ((List<DepthLevel>) levels).Clear();
		}

		internal static object GetMarketDepth(object e)
		{
		    return((MarketDepthEventArgs) e).MarketDepth;
		}

		internal static object GetAsk(object marketDepth)
		{
		    return((MarketDepth) marketDepth).Ask;
		}

		internal static object GetDepthRow(object rows,int index)
		{
		    // The index is passed straight to the row collection, so it must be below the count
		    // from GetCollectionCount.
		    return((MarketDepthRowCollection) rows)[
		                index];
		}

		internal static long GetRowVolume(object row)
		{
		    return((MarketDepthRow) row).Volume;
		}

		internal static double GetRowPrice(object row)
		{
		    return((MarketDepthRow) row).Price;
		}

		internal static object GetMarketMaker(object e)
		{
		    return((MarketDepthEventArgs) e).MarketMaker;
		}

		internal static object GetBid(object marketDepth)
		{
		    return((MarketDepth) marketDepth).Bid;
		}

		internal static int GetCollectionCount(
		                                   object collection)
		{
		    // Works for any collection deriving from CollectionBase, which is how the market depth
		    // row collection is counted here.
		    return((System.Collections.CollectionBase) collection).Count;
		}

		internal static double GetIDataSeriesValueAt(object series,int barsAgo)
		{
		    // Indexes by bars ago, so 0 reads the bar being processed and 1 the bar before it.
		    return((IDataSeries) series)[barsAgo];
		}

		internal static object GetClose(object indicator)
		{
		    return((IndicatorBase) indicator).Close;
		}

		internal static object GetInput(object indicator)
		{
		    return((IndicatorBase) indicator).Input;
		}

		internal static object GetVolumeSeries(object indicator)
		{
		    return((IndicatorBase) indicator).Volume;
		}

		internal static object GetCurrentBars(object indicator)
		{
		    return((IndicatorBase) indicator).CurrentBars;
		}

		internal static void SetRendValue(
		                      object profile,int  value)
		{
		    ((VolumeProfileS) profile).Rend= value;
		}

		internal static long GetPrintAskSize(object details)
		{
		    return((PrintLevelDetails) details).AskSize;
		}

		internal static void SetVolumeAskSize(object volume, double value)
		{
		    ((VolumeAtBA) volume).AskSize=value;
		}

		internal static double GetVolumeBidSize(object volume)
		{
		    return((VolumeAtBA) volume).BidSize;
		}

		internal static double GetVolumeAskSize(object volume)
		{
		    return((VolumeAtBA) volume).AskSize;
		}

		internal static void SetClusterTop(object profile, double value)
		{
		    ((VolumeProfileS) profile).ClusterTop=value;
		}

		internal static void SetClusterBottom(object profile, double value)
		{
		    ((VolumeProfileS) profile).ClusterBottom=value;
		}

		internal static void SetPoc(object profile, double value)
		{
		    ((VolumeProfileS) profile).POC=value;
		}

		internal static double MinOf(double first,double second)
		{
		    // If either argument is NaN the result is NaN, which then propagates into any profile
		    // boundary set from it.
		    return Math.Min( first, second);
		}

		internal static void SetVah(object profile, double value)
		{
		    ((VolumeProfileS) profile).VAH=value;
		}

		internal static double MaxOf(double first,double second)
		{
		    return Math.Max( first, second);
		}

		internal static void SetVal(object profile, double value)
		{
		    ((VolumeProfileS) profile).VAL=value;
		}

		internal static void SetThigh(object profile, double value)
		{
		    ((VolumeProfileS) profile).Thigh=value;
		}

		internal static void SetTlow(object profile, double value)
		{
		    ((VolumeProfileS) profile).Tlow=value;
		}

		internal static void SetTstart(object profile, int value)
		{
		    ((VolumeProfileS) profile).Tstart=value;
		}

		internal static object GetBarsType(object bars)
		{
		    return((Bars) bars).BarsType;
		}

		internal static PeriodType GetBuiltFrom(object barsType)
		{
		    return((BarsType) barsType).BuiltFrom;
		}

		internal static int IndexOfText(object text,object value)
		{
		    // Returns -1 when the value is absent and 0 when the value is empty; the comparison is
		    // culture-sensitive.
		    return ((string) text).IndexOf(
		                ((string) value));
		}

		internal static void AddTimerTickHandler(object timer, object handler)
		{
		    ((System.Windows.Forms.Timer) timer).Tick +=
		                ((EventHandler) handler);
		}

		internal static object GetHigh(object indicator)
		{
		    return((IndicatorBase) indicator).High;
		}

		internal static void SetSeriesValue(object series, double value)
		{
		    ((DataSeries) series).Set(value);
		}

		internal static object GetInstruments(object indicator)
		{
		    return((IndicatorBase) indicator).Instruments;
		}

		internal static bool StringsDiffer(object first,object second)
		{
		    // String inequality compares contents ordinally, so two distinct instances holding the
		    // same text are not different.
		    return (string) first !=(string) second;
		}

		internal static bool GetCalculateOnBarClose(
		                                       object indicator)
		{
		    return((IndicatorBase) indicator).CalculateOnBarClose;
		}

		internal static object GetVolumes(object indicator)
		{
		    return((IndicatorBase) indicator).Volumes;
		}

		internal static int GetBarsInProgress(object indicator)
		{
		    return((IndicatorBase) indicator).BarsInProgress;
		}

		internal static int GetPeriodValue(object period)
		{
		    return((Period) period).Value;
		}

		internal static double GetValueAt(
		                                       object indicator,int barsAgo)
		{
		    // Reads the indicator's primary plotted value the given number of bars ago.
		    return((IndicatorBase) indicator)[barsAgo];
		}

		internal static double RoundTo(double value,int digits)
		{
		    // Midpoints round to the nearest even digit by default, so 0.125 to 2 digits gives
		    // 0.12, not 0.13.
		    return Math.Round(value,digits);
		}

		/// <summary>
		/// Writes into a past bar of the series, with 0 meaning the bar being processed.
		/// </summary>
		internal static void SetSeriesValueAt(object series,int barsAgo,double value)
		{
		    ((DataSeries) series)[barsAgo]=value;
		}

		internal static int GetCurrentBar(
		                                   object indicator)
		{
		    return((IndicatorBase) indicator).CurrentBar;
		}

		internal static double GetSeriesValueAt(object series,int barsAgo)
		{
		    return((DataSeries) series)[barsAgo];
		}

		internal static void ClearSortedLevels(object levels)
		{
		    ((SortedDictionary<int,double>) levels).Clear();
		}

		internal static object GetLow(object indicator)
		{
		    return((IndicatorBase) indicator).Low;
		}

		internal static object GetHighs(object indicator)
		{
		    return((IndicatorBase) indicator).Highs;
		}

		internal static int GetIntListCount(object list)
		{
		    return((List<int>) list).Count;
		}

		internal static bool DatesEqual(
		                                    DateTime first,DateTime second)
		{
		    // DateTime equality compares ticks only, so two times with the same ticks but
		    // different Kind still compare equal.
		    return first== second;
		}

		internal static object GetTimes(object indicator)
		{
		    return((IndicatorBase) indicator).Times;
		}

		internal static DateTime GetTimeAt(
		                                    object times,int barsAgo)
		{
		    // Returns the timestamp of the bar the given number of bars ago in the supplied time
		    // series.
		    return((ITimeSeries) times)[barsAgo];
		}

		internal static void ClearVolumeLevels(object levels)
		{
		    ((SortedDictionary<
		              double,
		              VolumeAtBA>) levels).Clear();
		}

		internal static bool IsFirstBarOfSession(
		                                  object bars)
		{
		    // True on the bar that opens a new trading session, which callers can use to reset
		    // per-session accumulations.
		    return((Bars) bars).FirstBarOfSession;
		}

		internal static bool IsFirstTickOfBar(
		                                  object indicator)
		{
		    // True only on the first tick of a bar, so work guarded by it runs once per bar even
		    // when calculation is tick by tick.
		    return((IndicatorBase) indicator).FirstTickOfBar;
		}

		internal static object GetOpen(object indicator)
		{
		    return((IndicatorBase) indicator).Open;
		}
		#endregion
    }
}
