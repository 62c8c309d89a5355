#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        #region Menu
        /// <summary>
        /// The chart's parent must contain a ToolStrip named tsrTool. The finished menu is appended
        /// to it only after every item is built.
        /// </summary>
        private void BuildContextMenu()
        {
            toolStrip = (ToolStrip)GetControlByName(GetControls(ChartControl.Parent), "tsrTool");
            contextMenu = new ToolStripMenuItem();
            SetItemName(contextMenu, StringPool.StringTable.GetString(2218));
            SetItemText(contextMenu, StringPool.StringTable.GetString(2218));

            ToolStripMenuItem settingsItem = new ToolStripMenuItem();
            SetItemName(settingsItem, "PriceWidth");
            SetItemText(settingsItem, "PriceWidth");
            AddItem(GetDropDownItems(contextMenu), settingsItem);

            set1MaTypeItem = NewComboItem(settingsItem, set1MaType, StringPool.StringTable.GetString(3822), "EMA", "VAMode");
            set2MaTypeItem = NewComboItem(settingsItem, set2MaType, StringPool.StringTable.GetString(3822), "EMA", "VA2Mode");
            compositeTypeItem = NewComboItem(settingsItem, compositeType, StringPool.StringTable.GetString(3494), StringPool.StringTable.GetString(3504), "YCompositeType");
            percentItem = NewNumericItem(settingsItem, 100, percentInput, "percentInput");
            startHourItem = NewNumericItem(settingsItem, 23, startHour, "startHour");
            set1PeriodItem = NewNumericItem(settingsItem, 1000, set1Period, "VAPeriod");
            set2PeriodItem = NewNumericItem(settingsItem, 1000, set2Period, "VA2Period");
            resetHourItem = NewNumericItem(settingsItem, 23, resetTimeSpan.Hours, "ResetTime1 (hours)");
            resetMinuteItem = NewNumericItem(settingsItem, 59, resetTimeSpan.Minutes, "ResetTime1 (minutes)");
            resetIntervalItem = NewNumericItem(settingsItem, 1440, resetIntervalMinutes, "ResetMinutes");
            SetMinimum(resetIntervalItem.Editor.UpDown, ToDecimal(1));   // as the ResetMinutes setter: 0 would never reach the next reset
            // Runs once before any change handler is attached. It fills set1MaType, set2MaType and
            // compositeType from the combos and sets the reset boxes' initial enabled state.
            RefreshControls(null, EventArgs.Empty);
            foreach (ComboBoxHost host in new ComboBoxHost[] { set1MaTypeItem, set2MaTypeItem, compositeTypeItem })
                host.SelectionChanged += new EventHandler(RefreshControls);
            // Any numeric box change reloads all numeric settings through LoadSettings.
            foreach (NumericMenuItem host in new NumericMenuItem[] { percentItem, startHourItem, set1PeriodItem, set2PeriodItem, resetHourItem, resetMinuteItem, resetIntervalItem })
                host.ValueChanged += new EventHandler(LoadSettings);

            // chart button text, its name, menu item name; flags[i] is its state
            int[,] toggles = { { 1984, 1990, 2796 }, { 2048, 2056, 3026 }, { 2006, 2014, 3252 }, { 2098, 2106, 3432 }, { 2144, 2152, 3462 },
                { 1802, 1808, 4178 }, { 1802, 1808, 4236 }, { 1754, 1760, 4264 }, { 1754, 1760, 4346 }, { 1898, 1906, 4692 },
                { 1934, 1942, 4722 }, { 1826, 1834, 5396 }, { 1856, 1864, 5896 } };
            // The order must match the rows of toggles, because flags[i] belongs to toggles[i,
            // ...]. toggles needs at least flags.Length rows.
            bool[] flags = { ribbonEnabled, compAllLevelsEnabled, pivotLinesEnabled, imbalanceZonesEnabled, momentumZonesEnabled, magnetsEnabled, magnetsExtend,
                unfinishedAuctionsEnabled, unfinishedAuctionsExtend, depthEnabled, compositeEnabled, showNetDelta, washoutSignalsEnabled };
            for (int i = 0; i < flags.Length; i++)
            {
                string groupName = StringPool.StringTable.GetString(toggles[i, 1]);
                // Some rows share a group name, as the two magnets rows and the two
                // unfinished-auctions rows do. The group is therefore looked up first and created
                // only when absent, so no group is duplicated.
                ToolStripMenuItem group = (ToolStripMenuItem)GetItemByName(GetDropDownItems(contextMenu), groupName);
                if (group == null)
                {
                    group = new ToolStripMenuItem();
                    SetItemName(group, groupName);
                    SetItemText(group, groupName);
                    AddItem(GetDropDownItems(contextMenu), group);
                }
                ToolStripMenuItem item = new ToolStripMenuItem();
                SetItemName(item, StringPool.StringTable.GetString(toggles[i, 2]));
                SetItemText(item, StringPool.StringTable.GetString(toggles[i, 2]));
                // The Tag holds the chart button text. OnMenuItemClick passes it to the mouse
                // handler for the rows it does not toggle itself.
                item.Tag = StringPool.StringTable.GetString(toggles[i, 0]);
                AddItemClickHandler(item, new EventHandler(OnMenuItemClick));
                AddItem(GetDropDownItems(group), item);
                SetMenuItemsChecked(StringPool.StringTable.GetString(toggles[i, 2]), flags[i]);
            }
            AddItem(toolStrip.Items, contextMenu);
        }

        /// <summary>
        /// Offers exactly two fixed choices, and value picks the one shown first.
        /// </summary>
        private ComboBoxHost NewComboItem(ToolStripMenuItem parent, string value, object first, object second, string caption)
        {
            ChoiceSettingsPanel panel = new ChoiceSettingsPanel(caption);
            AddComboItem(GetComboItems(panel.ComboBox), first);
            AddComboItem(GetComboItems(panel.ComboBox), second);
            SetSelectedItem(panel.ComboBox, value);
            ComboBoxHost host = new ComboBoxHost(panel);
            AddItem(GetDropDownItems(parent), host);
            return host;
        }

        /// <summary>
        /// The box range is 0..maximum. The limits are set before the value, so any stored value up
        /// to maximum fits the range when it is assigned.
        /// </summary>
        private NumericMenuItem NewNumericItem(ToolStripMenuItem parent, int maximum, int value, string caption)
        {
            NumericBoxHost box = new NumericBoxHost(caption);
            SetMinimum(box.UpDown, ToDecimal(0));
            SetMaximum(box.UpDown, ToDecimal(maximum));
            SetNumericValue(box.UpDown, ToDecimal(value));
            NumericMenuItem host = new NumericMenuItem(box);
            AddItem(GetDropDownItems(parent), host);
            return host;
        }

        private void OnMenuItemClick(object sender, EventArgs e)
        {
            string name = ((ToolStripItem)sender).Name;
            // These five names are menu-only switches (toggles rows 4178, 4236, 4264, 4346 and
            // 5396). The field flips and the item's check mark follows the new value.
            if (name == StringPool.StringTable.GetString(4178))
                SetMenuItemsChecked(name, magnetsEnabled = !magnetsEnabled);
            else if (name == StringPool.StringTable.GetString(4236))
                SetMenuItemsChecked(name, magnetsExtend = !magnetsExtend);
            else if (name == StringPool.StringTable.GetString(4264))
                SetMenuItemsChecked(name, unfinishedAuctionsEnabled = !unfinishedAuctionsEnabled);
            else if (name == StringPool.StringTable.GetString(4346))
                SetMenuItemsChecked(name, unfinishedAuctionsExtend = !unfinishedAuctionsExtend);
            else if (name == StringPool.StringTable.GetString(5396))
                SetMenuItemsChecked(name, showNetDelta = !showNetDelta);
            else
            {
                // Every other item acts as a left click on its chart button. hoveredButtonText
                // briefly holds the item's Tag while ProcessMouseInput runs as a custom event,
                // then the pointer's own hover value is put back.
                string hovered = hoveredButtonText;
                hoveredButtonText = (string)((ToolStripItem)sender).Tag;
                TriggerCustomEvent(new CustomEvent(ProcessMouseInput), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                hoveredButtonText = hovered;
            }
            // Repaints in every branch, so the new state shows at once.
            ChartControl.ChartPanel.Invalidate();
        }

        /// <summary>
        /// (-1, -1) lies outside the panel, so after the pointer leaves no chart position counts as
        /// under it.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            mousePoint.X = -1;
            mousePoint.Y = -1;
            ChartControl.ChartPanel.Invalidate();
        }
        #endregion

        #region Scaling
        /// <summary>
        /// The bar index is clamped to the last processed bar. For example, LastBarPainted 520 with
        /// CurrentBars[0] 500 reads bar 500. MaxValue applies the same clamp to upperSeries.
        /// </summary>
        private double MinValue { get { return lowerSeries.Get(Math.Min(ChartControl.LastBarPainted, CurrentBars[0])); } }

        private double MaxValue { get { return upperSeries.Get(Math.Min(ChartControl.LastBarPainted, CurrentBars[0])); } }
        #endregion

        #region Licence
        /// <summary>
        /// Returns the licence machine id as an object. EvaluateFlows compares it as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMachineId()
        {
            return License.MachineId;
        }

        /// <summary>
        /// Returns true only when machineId exactly equals one entry of filter, with case
        /// significant. filter is split on comma, semicolon or space and empty entries are dropped,
        /// so "A1, B2;C3" gives A1, B2 and C3. A null for either argument returns false, and a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EvaluateFlows(object machineId, object filter)
        {
            if (machineId == null || filter == null)
                return false;
            return Array.IndexOf(((string)filter).Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries), (string)machineId) >= 0;
        }
        #endregion

        #region Proxies
        /// <summary>
        /// The wrappers below take object arguments and cast inside, so a wrong argument type
        /// throws at the cast. NoInlining keeps each one as a separate call. This one sets a fixed
        /// 0..8 range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeUpDown(object upDown)
        {
            ((NumericUpDown)upDown).Minimum = 0;
            ((NumericUpDown)upDown).Maximum = 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearHorizontalLines(object list)
        {
            ((List<IHorizontalLine>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPointList(object list)
        {
            ((List<Point>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountPointList(object list)
        {
            return ((List<Point>)list).Count;
        }

        /// <summary>
        /// alpha must be 0..255, or Color.FromArgb throws ArgumentException. The red, green and
        /// blue of baseColor are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int alpha, Color baseColor)
        {
            return Color.FromArgb(alpha, baseColor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object a, object b, object c)
        {
            // string.Concat treats a null part as empty, so null inputs give a shorter string
            // rather than an exception.
            return string.Concat((string)a, (string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object brush)
        {
            ((Brush)brush).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawTextInRectangle(object graphics, object text, object font, object brush, RectangleF rect, object format)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, rect, (StringFormat)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRectangleOnGraphics(object graphics, object brush, Rectangle rect)
        {
            ((Graphics)graphics).FillRectangle((Brush)brush, rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureText(object graphics, object text, object font)
        {
            return ((Graphics)graphics).MeasureString((string)text, (Font)font);
        }

        /// <summary>
        /// Implicit conversion. Integer coordinates stay exact as float up to 16,777,216.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF ToRectangleF(Rectangle rect)
        {
            return rect;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAbsoluteValue(int value)
        {
            // Math.Abs(int.MinValue) throws OverflowException.
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxInt(int a, int b)
        {
            return Math.Max(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MinOfInts(int a, int b)
        {
            return Math.Min(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object a, object b)
        {
            // Compares by value, not reference. Two nulls are equal, while a null and any string
            // are not.
            return (string)a == (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Returns local machine time, not UTC.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object font)
        {
            return ((Font)font).FontFamily;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object font)
        {
            return ((Font)font).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBrushColor(object brush, Color color)
        {
            ((SolidBrush)brush).Color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPenColor(object pen, Color color)
        {
            ((Pen)pen).Color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarsArray(object indicator)
        {
            return ((IndicatorBase)indicator).BarsArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartControl(object indicator)
        {
            return ((IndicatorBase)indicator).ChartControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInstrument(object indicator)
        {
            return ((IndicatorBase)indicator).Instrument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInHitTest(object indicator)
        {
            return ((IndicatorBase)indicator).InHitTest;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundToTickSize(object masterInstrument, double price)
        {
            // Snaps price to the nearest multiple of the instrument's tick size.
            return ((MasterInstrument)masterInstrument).Round2TickSize(price);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartPanel(object chartControl)
        {
            return ((ChartControl)chartControl).ChartPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartStyle(object chartControl)
        {
            return ((ChartControl)chartControl).ChartStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChartXByBarIndex(object chartControl, object bars, int barIndex)
        {
            // Returns the x pixel of barIndex in the chart for the given bars.
            return ((ChartControl)chartControl).GetXByBarIdx((Bars)bars, barIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChartYByValue(object chartControl, object bars, double value)
        {
            // Returns the y pixel of value on the chart's price scale.
            return ((ChartControl)chartControl).GetYByValue((Bars)bars, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStylePen(object chartStyle)
        {
            return ((ChartStyle)chartStyle).Pen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStylePen2(object chartStyle)
        {
            return ((ChartStyle)chartStyle).Pen2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpColor(object chartStyle, Color color)
        {
            ((ChartStyle)chartStyle).UpColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDownColor(object chartStyle, Color color)
        {
            ((ChartStyle)chartStyle).DownColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHighPrice(object profile)
        {
            return ((VolumeProfileS)profile).Thigh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLowPrice(object profile)
        {
            return ((VolumeProfileS)profile).Tlow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfilePocVolume(object profile)
        {
            return ((VolumeProfileS)profile).POCV;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfilePointOfControl(object profile)
        {
            return ((VolumeProfileS)profile).POC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProfileStartBar(object profile)
        {
            return ((VolumeProfileS)profile).Tstart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileValueAreaHigh(object profile)
        {
            return ((VolumeProfileS)profile).VAH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileValueAreaLow(object profile)
        {
            return ((VolumeProfileS)profile).VAL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileVwap(object profile)
        {
            return ((VolumeProfileS)profile).VWAP;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonText(object button, object text)
        {
            ((ButtonZ)button).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonName(object button, object name)
        {
            ((ButtonZ)button).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonWidth(object button, int width)
        {
            ((ButtonZ)button).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonSwitch(object button, bool value)
        {
            ((ButtonZ)button).Switch = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZoneHidden(object zone, bool value)
        {
            ((Zone)zone).IsHidden = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZoneTicksWidth(object zone, long value)
        {
            ((Zone)zone).TicksWidth = value;
        }

        // key selectors of priceLevels (price -> volume)
        private static double GetLevelValue(KeyValuePair<double, double> level)
        {
            return level.Value;
        }

        private static double GetPriceValue(KeyValuePair<double, double> level)
        {
            return level.Key;
        }

        private static double GetVolumeValue(KeyValuePair<double, double> level)
        {
            return level.Value;
        }

        private static double GetTotalValue(KeyValuePair<double, double> level)
        {
            return level.Value;
        }
        #endregion
    }
}
