/*
 * Declares nested types and static helpers for the ZenmeNo indicator. ChartItem and PriceBounds
 * are plain value holders whose constructors copy their arguments into fields in order.
 * NumericHostControl pairs a label with a StringUpDown, and StringUpDown shows table strings in
 * place of the numbers 0 to 8. The many static helpers each take loosely typed object arguments,
 * cast them to one concrete chart, bar, shape, control or drawing type, and make a single member
 * call. None of them keeps state between calls.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Design;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        /// <summary>
        /// Holds eight strings and a start/end time pair. The constructor takes the two DateTime
        /// values between the fifth and sixth strings, so callers must pass them in that position.
        /// The code does not require StartTime to precede EndTime.
        /// </summary>
        private struct ChartItem
        {
            public string FirstText;

            public string SecondText;

            public string ThirdText;

            public string FourthText;

            public string FifthText;

            public DateTime StartTime;

            public DateTime EndTime;

            public string SixthText;

            public string SeventhText;

            public string EighthText;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ChartItem(string firstText, string secondText, string thirdText, string fourthText, string fifthText, DateTime startTime, DateTime endTime, string sixthText, string seventhText, string eighthText)
            {
                FirstText = firstText;
                SecondText = secondText;
                ThirdText = thirdText;
                FourthText = fourthText;
                FifthText = fifthText;
                StartTime = startTime;
                EndTime = endTime;
                SixthText = sixthText;
                SeventhText = seventhText;
                EighthText = eighthText;
            }
        }

        /// <summary>
        /// Bundles two doubles with two ints. Arguments are matched by position only, so swapping
        /// the two doubles or the two counts at a call site still compiles but yields wrong data.
        /// </summary>
        private struct PriceBounds
        {
            public double FirstValue;

            public double SecondValue;

            public int FirstCount;

            public int SecondCount;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PriceBounds(double firstValue, double secondValue, int firstCount, int secondCount)
            {
                FirstValue = firstValue;
                SecondValue = secondValue;
                FirstCount = firstCount;
                SecondCount = secondCount;
            }
        }

        private partial class NumericHostControl : UserControl
        {
            private System.ComponentModel.IContainer components;

            /// <summary>
            /// Public so owning code can reach the label and up-down without accessors.
            /// </summary>
            public Label statusLabel;

            public StringUpDown valueUpDown;
        }

        public partial class StringUpDown : NumericUpDown
        {
            /// <summary>
            /// Passes the new instance to InitializeUpDown, so whatever setup that performs is
            /// applied before the control is shown.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StringUpDown()
            {
                InitializeUpDown(this);
            }

            /// <summary>
            /// NumericUpDown calls this override whenever its text must be refreshed. Instead of
            /// printing the number, it looks up a string for each whole value from 0 to 8. The base
            /// method is not called, so a value with no branch, such as 9 or 2.5, leaves the
            /// previous text unchanged. For example, a Value of 3 shows the string with id 3494.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void UpdateEditText()
            {
                decimal value = GetNumericValue(this);
                // Decimal equality is numeric and ignores scale, so a Value of 2.00 still matches
                // the branch for 2.
                if (DecimalsEqual(value, new decimal(0)))
                {
                    SetControlText(this, GetLocalizedString(2188));
                }
                else if (DecimalsEqual(value, new decimal(1)))
                {
                    SetControlText(this, GetLocalizedString(9046));
                }
                else if (DecimalsEqual(value, new decimal(2)))
                {
                    SetControlText(this, GetLocalizedString(1274));
                }
                else if (DecimalsEqual(value, new decimal(3)))
                {
                    SetControlText(this, GetLocalizedString(3494));
                }
                else if (DecimalsEqual(value, new decimal(4)))
                {
                    SetControlText(this, GetLocalizedString(9062));
                }
                else if (DecimalsEqual(value, new decimal(5)))
                {
                    SetControlText(this, GetLocalizedString(9074));
                }
                else if (DecimalsEqual(value, new decimal(6)))
                {
                    SetControlText(this, GetLocalizedString(9088));
                }
                else if (DecimalsEqual(value, new decimal(7)))
                {
                    SetControlText(this, GetLocalizedString(1286));
                }
                else if (DecimalsEqual(value, new decimal(8)))
                {
                    SetControlText(this, GetLocalizedString(7130));
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetControlText(object control, object value)
            {
                ((Control)control).Text = (string)value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static decimal GetNumericValue(object control)
            {
                return ((NumericUpDown)control).Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DecimalsEqual(decimal left, decimal right)
            {
                return left == right;
            }

            /// <summary>
            /// Fetches text from StringPool.StringTable by integer id and returns it as object.
            /// SetControlText casts it back to string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetLocalizedString(int id)
            {
                return StringPool.StringTable.GetString(id);
            }
        }

        /// <summary>
        /// Like the helpers that follow, this casts its argument and reads a single member. A wrong
        /// type throws InvalidCastException, and null throws NullReferenceException at the member
        /// access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClusterBottom(object profile)
        {
            return ((VolumeProfileS)profile).ClusterBottom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClusterTop(object profile)
        {
            return ((VolumeProfileS)profile).ClusterTop;
        }

        /// <summary>
        /// Fills the ellipse inscribed in bounds, so a square rectangle yields a circle. A zero
        /// width or height paints nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillEllipseOnGraphics(object graphics, object brush, Rectangle bounds)
        {
            ((Graphics)graphics).FillEllipse((Brush)brush, bounds);
        }

        /// <summary>
        /// Uses Graphics.FillPolygon's default alternate fill mode, so regions where a
        /// self-crossing outline overlaps itself can be left unfilled. The points argument must be
        /// a Point array or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillPolygonOnGraphics(object graphics, object brush, object points)
        {
            ((Graphics)graphics).FillPolygon((Brush)brush, (Point[])points);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLastBarIndexPainted(object indicator)
        {
            return ((IndicatorBase)indicator).LastBarIndexPainted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTrappedTraderN(object total)
        {
            return ((BarTotal)total).TrappedTraderN;
        }

        /// <summary>
        /// Replaces every occurrence, not just the first, and returns a new string. An empty or
        /// null oldValue makes string.Replace throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Draws the outline and closes it by joining the last point back to the first, so callers
        /// need not repeat the first point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPolygonOnGraphics(object graphics, object pen, object points)
        {
            ((Graphics)graphics).DrawPolygon((Pen)pen, (Point[])points);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTrappedTraderS(object total)
        {
            return ((BarTotal)total).TrappedTraderS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonWidth(object button)
        {
            return ((ButtonZ)button).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonName(object button)
        {
            return ((ButtonZ)button).Name;
        }

        /// <summary>
        /// Sets the chart's right-hand bar margin, in pixels, to the given int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChartBarMarginRight(object chartControl, int margin)
        {
            ((ChartControl)chartControl).BarMarginRight = margin;
        }

        /// <summary>
        /// Color equality also compares whether a color is named. Color.Red and Color.FromArgb(255,
        /// 255, 0, 0) therefore count as different here even though their channels match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ColorsDiffer(Color first, Color second)
        {
            return first != second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NinjaTrader.Data.PeriodType GetBasePeriodType(object period)
        {
            return ((NinjaTrader.Data.Period)period).BasePeriodType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBasePeriodValue(object period)
        {
            return ((NinjaTrader.Data.Period)period).BasePeriodValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarsTickCount(object bars)
        {
            return ((NinjaTrader.Data.Bars)bars).TickCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPercentComplete(object bars)
        {
            return ((NinjaTrader.Data.Bars)bars).PercentComplete;
        }

        /// <summary>
        /// string.Concat with one object returns that object's ToString result, or an empty string
        /// when it is null, so this never returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object value)
        {
            return string.Concat(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarsInstrument(object bars)
        {
            return ((NinjaTrader.Data.Bars)bars).Instrument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMasterInstrumentTickSize(object masterInstrument)
        {
            return ((MasterInstrument)masterInstrument).TickSize;
        }

        /// <summary>
        /// Math.Round without a mode rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value)
        {
            return Math.Round(value);
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread while Enabled is true, and setting it
        /// false stops further ticks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object timer, bool value)
        {
            ((System.Windows.Forms.Timer)timer).Enabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetBarTime(object bars, int index)
        {
            return ((NinjaTrader.Data.Bars)bars).GetTime(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndicatorName(object indicator)
        {
            return ((IndicatorBase)indicator).Name;
        }

        /// <summary>
        /// Casts each object argument to string before forwarding to the indicator's Alert method.
        /// A non-string argument throws InvalidCastException before any alert is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseAlert(object indicator, object id, NinjaTrader.Cbi.Priority priority, object message, object soundLocation, int rearmSeconds, Color backColor, Color foreColor)
        {
            ((IndicatorBase)indicator).Alert((string)id, priority, (string)message, (string)soundLocation, rearmSeconds, backColor, foreColor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle value)
        {
            return Type.GetTypeFromHandle(value);
        }

        /// <summary>
        /// FieldInfo.GetValue ignores target for a static field and boxes a value-type field, so
        /// callers unbox the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldValue(object field, object target)
        {
            return ((System.Reflection.FieldInfo)field).GetValue(target);
        }

        /// <summary>
        /// Resolves the metadata token against the module that contains ZenmeNo. GetTypeFromHandle
        /// then turns the handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return typeof(ZenmeNo).Module.ModuleHandle.ResolveTypeHandle(token);
        }

        /// <summary>
        /// The setter and getter around this line reach the fill color and opacity of a drawn shape
        /// through the IShape interface, so they work for any shape implementing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeAreaColor(object shape, Color color)
        {
            ((IShape)shape).AreaColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShapeAreaOpacity(object shape)
        {
            return ((IShape)shape).AreaOpacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeAreaOpacity(object shape, int opacity)
        {
            ((IShape)shape).AreaOpacity = opacity;
        }

        /// <summary>
        /// Moves a drawn rectangle's right edge by setting how many bars back from the current bar
        /// it ends. GetRectangleEndBarsAgo reads the same value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRectangleEndBarsAgo(object rectangle, int barsAgo)
        {
            ((IRectangle)rectangle).EndBarsAgo = barsAgo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRectangleEndBarsAgo(object rectangle)
        {
            return ((IRectangle)rectangle).EndBarsAgo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarIndex(object bars, DateTime time)
        {
            return ((NinjaTrader.Data.Bars)bars).GetBar(time);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetRectangleStartY(object rectangle)
        {
            return ((IRectangle)rectangle).StartY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetRectangleEndY(object rectangle)
        {
            return ((IRectangle)rectangle).EndY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProfileEndBar(object profile)
        {
            return ((VolumeProfileS)profile).Tend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProfileRangeEnd(object profile)
        {
            return ((VolumeProfileS)profile).Rend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDodgerBlueColor()
        {
            return Color.DodgerBlue;
        }

        /// <summary>
        /// Builds a color from four channels, each of which must lie in 0 to 255 or an
        /// ArgumentException is thrown. For example, (128, 0, 0, 255) gives a half-transparent
        /// blue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int alpha, int red, int green, int blue)
        {
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Drops the fraction toward zero: -2.7 becomes -2 and 2.7 becomes 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double TruncateValue(double value)
        {
            return Math.Truncate(value);
        }

        /// <summary>
        /// Convert.ToInt32 rounds rather than truncates, with halves going to even. So 2.5 gives 2
        /// and 2.7 gives 3, while TruncateValue would give 2 for both. A value outside the int
        /// range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPriceBoxBottom(object priceBox)
        {
            return ((PriceBox)priceBox).Bottom;
        }

        /// <summary>
        /// Converts a color to its SerializableColor string form. ColorFromString performs the
        /// reverse conversion through the same class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ColorToString(Color color)
        {
            return SerializableColor.ToString(color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromString(object text)
        {
            return SerializableColor.FromString((string)text);
        }

        /// <summary>
        /// FontToString and FontFromString are the two directions of the SerializableFont
        /// conversion, with the font passed and returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FontToString(object font)
        {
            return SerializableFont.ToString((Font)font);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FontFromString(object text)
        {
            return SerializableFont.FromString((string)text);
        }

        /// <summary>
        /// Forwards to Stubs.StubHelper.DoNothing with no arguments, and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeNoop()
        {
            Stubs.StubHelper.DoNothing();
        }

        /// <summary>
        /// This getter and the ones below return fixed named colors. Under ColorsDiffer, each one
        /// compares unequal to a FromArgb color with the same channel values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetCyanColor()
        {
            return Color.Cyan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGoldenrodColor()
        {
            return Color.Goldenrod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkOrangeColor()
        {
            return Color.DarkOrange;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkRedColor()
        {
            return Color.DarkRed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkMagentaColor()
        {
            return Color.DarkMagenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkTurquoiseColor()
        {
            return Color.DarkTurquoise;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightGrayColor()
        {
            return Color.LightGray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetForestGreenColor()
        {
            return Color.ForestGreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkGreenColor()
        {
            return Color.DarkGreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGainsboroColor()
        {
            return Color.Gainsboro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLimeGreenColor()
        {
            return Color.LimeGreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkGrayColor()
        {
            return Color.DarkGray;
        }
    }
}
