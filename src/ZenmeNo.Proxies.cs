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
		internal static bool IsInSession(object e, DateTime o, object u, bool v, object w)
		{
		    return((Session) e).InSession( o, ((Period)u), v,((BarsType) w));
		}

		internal static Provider GetProvider(object e)
		{
		    return((ConnectOptions) e).Provider;
		}

		internal static object GetConnection(object e)
		{
		    return((MarketData) e).Connection;
		}

		internal static double FloorValue(double e)
		{
		    return Math.Floor(e);
		}

		internal static void InvalidateControl(object e)
		{
		    ((Control) e).Invalidate();
		}

		internal static Color MakeColor(int e,int o,int u)
		{
		    return Color.FromArgb(e,o,u);
		}

		internal static void SetImageScaling(object e, ToolStripItemImageScaling o)
		{
		    ((ToolStripItem) e).ImageScaling= o;
		}

		internal static void SetItemSize(object e, Size o)
		{
		    ((ToolStripItem) e).Size= o;
		}

		internal static void SetItemName(object e, object o)
		{
		    ((ToolStripItem) e).Name=((string) o);
		}

		internal static object GetDropDownItems(object e)
		{
		    return((ToolStripDropDownItem) e).DropDownItems;
		}

		internal static int AddItem(object e,object o)
		{
		    return ((ToolStripItemCollection) e).Add(
		                 ((ToolStripItem) o));
		}

		internal static void SetItemText(object e, object o)
		{
		    ((ToolStripItem) e).Text=((string) o);
		}

		internal static void SetChecked(object e,bool o)
		{
		    ((ToolStripMenuItem) e).Checked= o;
		}

		internal static void SetItemBackColor(object e, Color o)
		{
		    ((ToolStripItem) e).BackColor= o;
		}

		internal static void SetItemForeColor(object e,Color o)
		{
		    ((ToolStripItem) e).ForeColor= o;
		}

		internal static void AddItemClickHandler(object e,object o)
		{
		    ((ToolStripItem) e).Click +=
		                ((EventHandler) o);
		}

		internal static object GetComboItems(object e)
		{
		    return((ComboBox) e).Items;
		}

		internal static int AddComboItem(object e, object o)
		{
		    return ((ComboBox.ObjectCollection) e).Add( o);
		}

		internal static object GetComboItemHolderValue(object e)
		{
		    return((ComboBoxHost) e).SettingsPanel;
		}

		internal static void SetSelectedItem(object e, object o)
		{
		    ((ComboBox) e).SelectedItem= o;
		}

		internal static void SetWidth(object e, int o)
		{
		    ((Control) e).Width= o;
		}

		internal static void SetControlText(object e, object o)
		{
		    ((Control) e).Text=((string) o);
		}

		internal static object GetValueHolderValue(object e)
		{
		    return((NumericMenuItem) e).Editor;
		}

		internal static void SetLeft(object e, int o)
		{
		    ((Control) e).Left= o;
		}

		internal static void SetMinimum(object e, decimal o)
		{
		    ((NumericUpDown) e).Minimum= o;
		}

		internal static void SetMaximum(object e, decimal o)
		{
		    ((NumericUpDown) e).Maximum= o;
		}

		internal static decimal ToDecimal(int e)
		{
		    return (decimal) e;
		}

		internal static void AddValueChangedHandler(object e, object o)
		{
		    ((NumericUpDown) e).ValueChanged +=
		                ((EventHandler) o);
		}

		internal static void SetNumericValue(object e,decimal o)
		{
		    ((NumericUpDown) e).Value= o;
		}

		internal static void SetIncrement(object e, decimal o)
		{
		    ((NumericUpDown) e).Increment= o;
		}

		internal static void SetItemEnabled(object e, bool o)
		{
		    ((ToolStripItem) e).Enabled= o;
		}

		internal static void AddSelectedIndexChangedHandler(object e, object o)
		{
		    ((ComboBox) e).SelectedIndexChanged +=
		                ((EventHandler) o);
		}

		internal static object ConcatStrings(object e,object o)
		{
		    return(string) e + (string) o;
		}

		internal static object ToUpperText(object e)
		{
		    return((string) e).ToUpper();
		}

		internal static object GetSelectedItem(object e)
		{
		    return((ComboBox) e).SelectedItem;
		}

		internal static decimal GetNumericValue(object e)
		{
		    return((NumericUpDown) e).Value;
		}

		internal static int DecimalToInt(decimal e)
		{
		    return (int) e;
		}

		internal static object GetItemText(object e)
		{
		    return((ToolStripItem) e).Text;
		}

		internal static object GetValues(object e)
		{
		    return((IndicatorBase) e).Values;
		}

		internal static bool IsChecked(object e)
		{
		    return((ToolStripMenuItem) e).Checked;
		}

		internal static object GetItemName(object e)
		{
		    return((ToolStripItem) e).Name;
		}

		internal static void SendKeystrokes(
		                                       object e)
		{
		    SendKeys.Send((string) e);
		}

		internal static void SetSnapModeBar(object e, bool o)
		{
		    ((ChartControl) e).SnapModeBar= o;
		}

		internal static void SetStayInDrawMode(object e, bool o)
		{
		    ((ChartControl) e).StayInDrawMode= o;
		}

		internal static object GetControls(object e)
		{
		    return((Control) e).Controls;
		}

		internal static object GetControlByName(object e, object o)
		{
		    return((Control.ControlCollection) e)[
		                ((string) o)];
		}

		internal static object GetItemByName(object e, object o)
		{
		    return((ToolStripItemCollection) e)[
		                (string) o];
		}

		internal static object GetCurrent(object e)
		{
		    return((System.Collections.IEnumerator) e).Current;
		}

		internal static void PerformItemClick(object e)
		{
		    ((ToolStripItem) e).PerformClick();
		}

		internal static bool AdvanceEnumerator(object e)
		{
		    return((System.Collections.IEnumerator) e).MoveNext();
		}

		internal static void DisposeResource(object e)
		{
		    ((IDisposable) e).Dispose();
		}

		internal static void ClearStringList(object e)
		{
		    ((List<string>) e).Clear();
		}

		internal static object GetDrawObjects(object e)
		{
		    return((IndicatorBase) e).DrawObjects;
		}

		internal static object GetDrawObjectsEnumerator(object e)
		{
		    return((IDrawObjects) e).GetEnumerator();
		}

		internal static DrawType GetDrawType(object e)
		{
		    return((IDrawObject) e).DrawType;
		}

		internal static object GetDrawTag(object e)
		{
		    return((IDrawObject) e).Tag;
		}

		internal static void ClearDepthLevels(object e)
		{
		    ((List<DepthLevel>) e).Clear();
		}

		internal static object GetMarketDepth(object e)
		{
		    return((MarketDepthEventArgs) e).MarketDepth;
		}

		internal static object GetAsk(object e)
		{
		    return((MarketDepth) e).Ask;
		}

		internal static object GetDepthRow(object e,int o)
		{
		    return((MarketDepthRowCollection) e)[
		                o];
		}

		internal static long GetRowVolume(object e)
		{
		    return((MarketDepthRow) e).Volume;
		}

		internal static double GetRowPrice(object e)
		{
		    return((MarketDepthRow) e).Price;
		}

		internal static object GetMarketMaker(object e)
		{
		    return((MarketDepthEventArgs) e).MarketMaker;
		}

		internal static object GetBid(object e)
		{
		    return((MarketDepth) e).Bid;
		}

		internal static int GetCollectionCount(
		                                   object e)
		{
		    return((System.Collections.CollectionBase) e).Count;
		}

		internal static double GetSeriesValue2(object e,int o)
		{
		    return((IDataSeries) e)[o];
		}

		internal static object GetClose(object e)
		{
		    return((IndicatorBase) e).Close;
		}

		internal static object GetInput(object e)
		{
		    return((IndicatorBase) e).Input;
		}

		internal static object GetVolumeSeries(object e)
		{
		    return((IndicatorBase) e).Volume;
		}

		internal static object GetCurrentBars(object e)
		{
		    return((IndicatorBase) e).CurrentBars;
		}

		internal static void SetRendValue(
		                      object e,int  value)
		{
		    ((VolumeProfileS) e).Rend= value;
		}

		internal static long GetPrintAskSize(object e)
		{
		    return((PrintLevelDetails) e).AskSize;
		}

		internal static void SetVolumeAskSize(object e, double value)
		{
		    ((VolumeAtBA) e).AskSize=value;
		}

		internal static double GetVolumeBidSize(object e)
		{
		    return((VolumeAtBA) e).BidSize;
		}

		internal static double GetVolumeAskSize(object e)
		{
		    return((VolumeAtBA) e).AskSize;
		}

		internal static void SetClusterTop(object e, double value)
		{
		    ((VolumeProfileS) e).ClusterTop=value;
		}

		internal static void SetClusterBottom(object e, double value)
		{
		    ((VolumeProfileS) e).ClusterBottom=value;
		}

		internal static void SetPoc(object e, double value)
		{
		    ((VolumeProfileS) e).POC=value;
		}

		internal static double MinOf(double e,double o)
		{
		    return Math.Min( e, o);
		}

		internal static void SetVah(object e, double value)
		{
		    ((VolumeProfileS) e).VAH=value;
		}

		internal static double MaxOf(double e,double o)
		{
		    return Math.Max( e, o);
		}

		internal static void SetVal(object e, double value)
		{
		    ((VolumeProfileS) e).VAL=value;
		}

		internal static void SetThigh(object e, double value)
		{
		    ((VolumeProfileS) e).Thigh=value;
		}

		internal static void SetTlow(object e, double value)
		{
		    ((VolumeProfileS) e).Tlow=value;
		}

		internal static void SetTstart(object e, int value)
		{
		    ((VolumeProfileS) e).Tstart=value;
		}

		internal static object GetBarsType(object e)
		{
		    return((Bars) e).BarsType;
		}

		internal static PeriodType GetBuiltFrom(object e)
		{
		    return((BarsType) e).BuiltFrom;
		}

		internal static int IndexOfText(object e,object o)
		{
		    return ((string) e).IndexOf(
		                ((string) o));
		}

		internal static void AddTimerTickHandler(object e, object o)
		{
		    ((System.Windows.Forms.Timer) e).Tick +=
		                ((EventHandler) o);
		}

		internal static object GetHigh(object e)
		{
		    return((IndicatorBase) e).High;
		}

		internal static void SetSeriesValue(object e, double o)
		{
		    ((DataSeries) e).Set(o);
		}

		internal static object GetInstruments(object e)
		{
		    return((IndicatorBase) e).Instruments;
		}

		internal static bool StringsDiffer(object e,object o)
		{
		    return (string) e !=(string) o;
		}

		internal static bool GetCalculateOnBarClose(
		                                       object e)
		{
		    return((IndicatorBase) e).CalculateOnBarClose;
		}

		internal static object GetVolumes(object e)
		{
		    return((IndicatorBase) e).Volumes;
		}

		internal static int GetBarsInProgress(object e)
		{
		    return((IndicatorBase) e).BarsInProgress;
		}

		internal static int GetPeriodValue(object e)
		{
		    return((Period) e).Value;
		}

		internal static double GetValueAt(
		                                       object e,int o)
		{
		    return((IndicatorBase) e)[o];
		}

		internal static double RoundTo(double e,int o)
		{
		    return Math.Round(e,o);
		}

		internal static void SetSeriesValueAt(object e,int o,double u)
		{
		    ((DataSeries) e)[o]=u;
		}

		internal static int GetCurrentBar(
		                                   object e)
		{
		    return((IndicatorBase) e).CurrentBar;
		}

		internal static double GetSeriesValueAt(object e,int o)
		{
		    return((DataSeries) e)[o];
		}

		internal static void ClearSortedLevels(object e)
		{
		    ((SortedDictionary<int,double>) e).Clear();
		}

		internal static object GetLow(object e)
		{
		    return((IndicatorBase) e).Low;
		}

		internal static object GetHighs(object e)
		{
		    return((IndicatorBase) e).Highs;
		}

		internal static int GetIntListCount(object e)
		{
		    return((List<int>) e).Count;
		}

		internal static bool DatesEqual(
		                                    DateTime e,DateTime o)
		{
		    return e== o;
		}

		internal static object GetTimes(object e)
		{
		    return((IndicatorBase) e).Times;
		}

		internal static DateTime GetTimeAt(
		                                    object e,int o)
		{
		    return((ITimeSeries) e)[o];
		}

		internal static void ClearVolumeLevels(object e)
		{
		    ((SortedDictionary<
		              double,
		              VolumeAtBA>) e).Clear();
		}

		internal static bool IsFirstBarOfSession(
		                                  object e)
		{
		    return((Bars) e).FirstBarOfSession;
		}

		internal static bool IsFirstTickOfBar(
		                                  object e)
		{
		    return((IndicatorBase) e).FirstTickOfBar;
		}

		internal static object GetOpen(object e)
		{
		    return((IndicatorBase) e).Open;
		}
		#endregion
    }
}
