using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // ZenmeNo on a chart window: painting, chart buttons, tool-strip menu, scaling, refresh timer, clean-up.
    public class ChartTests
    {
        // One session rising from 100.00 to 102.25 (the first minute's trades precede the session's profile).
        // Its profile: POC 100.00, VAL 100.25, VWAP 101.00, VAH 101.75.
        static readonly string[] Trades =
        {
            "093030;100.00;1",
            "093110;100.00;17", "093120;100.25;4", "093130;100.50;6",
            "093210;100.75;10", "093220;101.00;15", "093230;101.25;15",
            "093310;101.50;15", "093320;101.75;10", "093330;102.00;12",
            "093410;102.25;3",
        };

        /// <summary>
        /// Runs z over the trades, Trades unless others are given, on w's chart with 0.25 ticks and
        /// one-minute bars. The chart control is set before Add and Start, so the indicator starts
        /// up already on a chart. With realTime given, the tests move through the later events with
        /// Step.
        /// </summary>
        internal static ScriptRunner Start(ZenmeNo z, ChartWindow w, string[] trades = null, DateTime? realTime = null)
        {
            var runner = new ScriptRunner(new Instrument("ES 12-26", 0.25), new Period(PeriodType.Minute, 1), Run.Events(trades ?? Trades), realTime);
            runner.ChartControl = w.ChartControl;
            runner.Add(z);
            runner.Start();
            return runner;
        }

        /// <summary>
        /// Paints the whole chart into a new 600 by 400 bitmap. The caller owns it, so calls that
        /// only want what a paint leaves behind dispose it at once.
        /// </summary>
        internal static Bitmap Paint(ChartWindow w)
        {
            var bitmap = new Bitmap(600, 400);
            using (Graphics g = Graphics.FromImage(bitmap)) w.ChartControl.PaintChart(g, new Rectangle(0, 0, 600, 400));
            return bitmap;
        }

        /// <summary>
        /// Moves the mouse, then paints, so what the hover changed is drawn before the indicator's
        /// fields are read back.
        /// </summary>
        static void Move(ChartWindow w, Point p)
        {
            w.ChartControl.ChartPanel.RaiseMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            Paint(w).Dispose();
        }

        // Moves the mouse onto a chart button and presses it.
        static void Press(ChartWindow w, Point p)
        {
            Move(w, p);
            w.ChartControl.ChartPanel.RaiseMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            w.ChartControl.ChartPanel.RaiseMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        // Where each chart button is: the mouse moved along the chart's top row, the button it hovers read back.
        static Dictionary<string, Point> Buttons(ZenmeNo z, ChartWindow w)
        {
            var at = new Dictionary<string, Point>();
            // Steps of 3 px along row 8, so a button narrower than that could be skipped. Only the
            // first hovered x of each text is kept, moved 2 px right so a press lands inside the
            // button rather than on its left edge. "" means no button under the mouse.
            for (int x = 0; x < 600; x += 3)
            {
                Move(w, new Point(x, 8));
                string text = Run.Field<string>(z, "hoveredButtonText");
                if (text != "" && !at.ContainsKey(text)) at[text] = new Point(x + 2, 8);
            }
            return at;
        }

        /// <summary>
        /// Paints first, then reads minPrice and maxPrice, the band that paint left behind.
        /// </summary>
        static double[] Band(ZenmeNo z, ChartWindow w)
        {
            Paint(w).Dispose();
            return new[] { Run.Field<double>(z, "minPrice"), Run.Field<double>(z, "maxPrice") };
        }

        [Fact]
        public void CompositeProfileIsPaintedAtTheRightEdgeWithItsLevelLabels()
        {
            var w = new ChartWindow();
            var z = new Licensed { ScaleTicks = 16 };
            Start(z, w);
            ChartControl cc = w.ChartControl;
            Paint(w);
            Bitmap chart = Paint(w);   // the second paint lays the bars out with the margin the first one asked for
            Assert.Equal(160, cc.BarMarginRight);   // profile width 150 + padding 10
            Func<double, int> y = price => cc.GetYByValue(cc.Bars, price);
            // x 540 lies inside the 150 px profile within the 160 px right margin of the 600 px
            // chart; the POC row 100.00 and the VWAP row 101.00 are sampled.
            Color poc = chart.GetPixel(540, y(100.00)), vwap = chart.GetPixel(540, y(101.00));
            Assert.True(poc.R > poc.G + 100 && poc.R > poc.B + 100, "bid volume in the VAL colour (red): " + poc);
            Assert.True(vwap.G > vwap.R + 40 && vwap.G > vwap.B + 40, "ask volume in the VAH colour (green): " + vwap);
            int labelX = cc.GetXByBarIdx(cc.Bars, 0) + 1;   // labels start at the profile's first bar
            // 8 px below each level's row is its label: POC orange, VWAP magenta, VAH lime green,
            // VAL red, as in the levels listed above Trades.
            Assert.Equal(Color.Orange.ToArgb(), chart.GetPixel(labelX, y(100.00) + 8).ToArgb());
            Assert.Equal(Color.Magenta.ToArgb(), chart.GetPixel(labelX, y(101.00) + 8).ToArgb());
            Assert.Equal(Color.LimeGreen.ToArgb(), chart.GetPixel(labelX, y(101.75) + 8).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), chart.GetPixel(labelX, y(100.25) + 8).ToArgb());

            // each level shaded by its volume, also with the volume numbers off: 102.25 (3) paler than 101.00 (15)
            z.DrawCText = false;
            // Painted twice again, because the margin a paint asks for is only used by the next
            // one.
            Paint(w);
            chart = Paint(w);
            Assert.True(chart.GetPixel(585, y(102.25)).R > chart.GetPixel(585, y(101.00)).R + 40);
            // levels of equal volume are all shaded, none left blank
            var equal = new ChartWindow();
            Start(new Licensed { ScaleTicks = 16 }, equal, new[] { "093030;100.00;5", "093110;100.25;5", "093120;100.50;5", "093130;100.75;5" });
            Paint(equal);
            // Every level has volume 5, so the highest and lowest volumes are equal; 100.50 must
            // still get a shade and not stay Gainsboro.
            Assert.NotEqual(Color.Gainsboro.ToArgb(), Paint(equal).GetPixel(585, equal.ChartControl.GetYByValue(equal.ChartControl.Bars, 100.50)).ToArgb());

            z.CompositeEnabled = false;
            Paint(w);
            chart = Paint(w);
            // With the composite off, the margin falls back to RightSideMarginMin, 50 here, and x
            // 595 shows the black background.
            Assert.Equal(50, cc.BarMarginRight);
            Assert.Equal(Color.Black.ToArgb(), chart.GetPixel(595, y(100.00)).ToArgb());
            Assert.NotEqual(Color.Orange.ToArgb(), chart.GetPixel(cc.GetXByBarIdx(cc.Bars, 0) + 1, y(100.00) + 8).ToArgb());
        }

        [Fact]
        public void ChartButtonsToggleTheirFeatures()
        {
            var w = new ChartWindow();
            var z = new Licensed { ScaleTicks = 16 };
            Start(z, w);
            Dictionary<string, Point> button = Buttons(z, w);
            Func<int> step = () => Run.Field<int>(z, "clickStep");

            // From 50, the first press adds 1 and the quick second one 2, giving 53.
            Press(w, button[">"]);
            Press(w, button[">"]);   // a quick second click steps by two
            Assert.Equal(53, z.RightSideMarginMin);
            Press(w, button["<"]);
            // The step grows with quick clicks, so the expected value takes the step that press
            // used from clickStep instead of a fixed number.
            Assert.Equal(53 - step(), z.RightSideMarginMin);

            Press(w, button["MD"]);
            Assert.False(z.DepthEnabled);
            var menu = (ToolStripMenuItem)w.tsrTool.Items["ZenmeNo"];
            // The chart button and the menu item share one setting: pressing MD also unchecks the
            // menu item.
            Assert.False(((ToolStripMenuItem)((ToolStripMenuItem)menu.DropDownItems["Market Depth"]).DropDownItems["MarketDepthEnabled"]).Checked);

            Press(w, button["CP"]);
            Paint(w);
            Assert.Equal(z.RightSideMarginMin, w.ChartControl.BarMarginRight);   // no profile, no room for it
            Press(w, button["CP"]);
            Paint(w);
            Assert.Equal(160, w.ChartControl.BarMarginRight);

            var modes = new List<string>();
            // ND cycles through three states: on with TImeAndSales, off, then on with OliFlow.
            for (int i = 0; i < 3; i++)
            {
                Press(w, button["ND"]);
                modes.Add(z.ShowNetDelta + " " + z.NetDMode);
            }
            Assert.Equal(new[] { "True TImeAndSales", "False TImeAndSales", "True OliFlow" }, modes);

            Assert.Equal(102.75, Band(z, w)[1]);   // 2 ticks above the high
            // One more tick of margin: 102.25 + 3 × 0.25 = 103.00.
            Press(w, button["^"]);
            Assert.Equal(3, z.ScaleMarginTicks);
            Assert.Equal(103.00, Band(z, w)[1]);
            Press(w, button["v"]);
            Assert.Equal(2, z.ScaleMarginTicks);
            Press(w, button["+"]);
            Assert.Equal(16 + step(), z.ScaleTicks);
            int ticks = z.ScaleTicks;
            Press(w, button["-"]);
            Assert.Equal(ticks - step(), z.ScaleTicks);
            double[] band = Band(z, w);
            // The band is ScaleTicks ticks high wherever it sits, at 0.25 a tick.
            Assert.Equal(z.ScaleTicks * 0.25, band[1] - band[0]);

            w.ChartControl.ChartPanel.RaiseMouseLeave(EventArgs.Empty);
            Bitmap chart = Paint(w);
            Assert.Equal("", Run.Field<string>(z, "hoveredButtonText"));
            Assert.Equal(Color.FromArgb(50, 50, 50).ToArgb(), chart.GetPixel(button["MD"].X, 4).ToArgb());   // off
            Assert.Equal(Color.LightSkyBlue.ToArgb(), chart.GetPixel(button["U"].X, 4).ToArgb());           // on
            // Once the mouse has left, nothing is hovered, so a mouse-down on MD's spot changes
            // nothing; a press needs a move onto the button first.
            w.ChartControl.ChartPanel.RaiseMouseDown(new MouseEventArgs(MouseButtons.Left, 1, button["MD"].X, button["MD"].Y, 0));
            Assert.False(z.DepthEnabled);
        }

        [Fact]
        public void ToolStripMenuSetsTheSettings()
        {
            var w = new ChartWindow();
            var z = new Licensed();
            Start(z, w);
            var menu = (ToolStripMenuItem)w.tsrTool.Items["ZenmeNo"];
            ToolStripItemCollection settings = ((ToolStripMenuItem)menu.DropDownItems["PriceWidth"]).DropDownItems;
            Func<int, Control> editor = i => ((ToolStripControlHost)settings[i]).Control.Controls[0];
            Assert.False(settings[7].Enabled || settings[8].Enabled || settings[9].Enabled);   // reset time items: composite type Day
            ((ComboBox)editor(2)).SelectedItem = "Time";
            Assert.Equal("Time", z.YCompositeType);
            Assert.True(settings[7].Enabled && settings[8].Enabled && settings[9].Enabled);
            ((ComboBox)editor(2)).SelectedItem = "Day";
            Assert.False(settings[7].Enabled || settings[8].Enabled || settings[9].Enabled);
            ((ComboBox)editor(0)).SelectedItem = "EMA";
            Assert.Equal("EMA", z.VAMode);

            ((NumericUpDown)editor(5)).Value = 30;
            ((NumericUpDown)editor(6)).Value = 80;
            ((NumericUpDown)editor(7)).Value = 10;
            ((NumericUpDown)editor(8)).Value = 15;
            ((NumericUpDown)editor(9)).Value = 120;
            Assert.Equal(new object[] { 30, 80, "10:15", 120 }, new object[] { z.VAPeriod, z.VA2Period, z.ResetTime1, z.ResetMinutes });

            var depth = (ToolStripMenuItem)((ToolStripMenuItem)menu.DropDownItems["Market Depth"]).DropDownItems["MarketDepthEnabled"];
            Assert.True(depth.Checked);
            depth.PerformClick();
            Assert.False(z.DepthEnabled);
            Assert.False(depth.Checked);

            ToolStripItemCollection magnets = ((ToolStripMenuItem)menu.DropDownItems["Magnets"]).DropDownItems;
            Func<bool[]> state = () => new[] { z.MAGEnabled, ((ToolStripMenuItem)magnets["MagnetsEnabled"]).Checked, z.MAGEnabled2, ((ToolStripMenuItem)magnets["MagnetsExtend"]).Checked };
            Assert.Equal(new[] { true, true, false, false }, state());
            magnets["MagnetsEnabled"].PerformClick();
            Assert.Equal(new[] { false, false, false, false }, state());
            magnets["MagnetsExtend"].PerformClick();
            Assert.Equal(new[] { false, false, true, true }, state());
        }

        [Fact]
        public void StartColoursTheChartAndTheScalingButtonSwitchesTheBarsStyle()
        {
            var w = new ChartWindow();
            var z = new Licensed();
            Start(z, w);
            ChartControl cc = w.ChartControl;
            Assert.Equal(new[] { Color.Black, Color.White, Color.DimGray, Color.DimGray },
                new[] { cc.BackColor, cc.AxisColor, cc.HorizontalGridLinesPen.Color, cc.VerticalGridLinesPen.Color });
            // With prints on, Start leaves the bars' pens and colours at alpha 1, against the 255,
            // 255, 127, 127 they keep with prints off.
            Assert.Equal(new[] { 1, 1, 1, 1 }, new int[] { cc.ChartStyle.Pen.Color.A, cc.ChartStyle.Pen2.Color.A, cc.ChartStyle.UpColor.A, cc.ChartStyle.DownColor.A });

            Point s = Buttons(z, w)["S"];
            Press(w, s);
            Assert.True(z.UseNewScaling);
            // New scaling makes the bars fully transparent; switching it back returns them to
            // alpha 1.
            Assert.Equal(new[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent },
                new[] { cc.ChartStyle.Pen.Color, cc.ChartStyle.Pen2.Color, cc.ChartStyle.UpColor, cc.ChartStyle.DownColor });
            Press(w, s);
            Assert.False(z.UseNewScaling);
            Assert.Equal(1, cc.ChartStyle.UpColor.A);

            w = new ChartWindow();   // prints off: the bars keep their opacities
            Start(new Licensed { PrintEnabled = false }, w);
            cc = w.ChartControl;
            Assert.Equal(new[] { 255, 255, 127, 127 }, new int[] { cc.ChartStyle.Pen.Color.A, cc.ChartStyle.Pen2.Color.A, cc.ChartStyle.UpColor.A, cc.ChartStyle.DownColor.A });
        }

        [Fact]
        public void ScalingBandFollowsPriceByTheMarginAndIsScaleTicksHigh()
        {
            var w = new ChartWindow();
            var z = new ZenmeNo { ScaleMarginTicks = 4, ScaleTicks = 20 };
            // History stops at 09:33:25, so the last three trades, ending with the added 97.00 at
            // 09:34:20, arrive one Step at a time.
            ScriptRunner runner = Start(z, w, Trades.Concat(new[] { "093420;97.00;1" }).ToArray(), new DateTime(2026, 12, 1, 9, 33, 25));
            Assert.Equal(new[] { 97.25, 102.25 }, Band(z, w));   // history ends mid-bar: the last bar processed, high 101.25 + 4 ticks, 20 ticks high
            runner.Step();                                        // 102.00
            // Top 102.00 + 4 ticks = 103.00, bottom 103.00 - 5.00 = 98.00.
            Assert.Equal(new[] { 98.00, 103.00 }, Band(z, w));
            runner.Step();                                        // 102.25: the top follows
            Assert.Equal(new[] { 98.25, 103.25 }, Band(z, w));
            runner.Step();                                        // 97.00: the bottom follows
            // 97.00 - 4 ticks = 96.00 becomes the bottom, and the top is 96.00 + 5.00 = 101.00.
            Assert.Equal(new[] { 96.00, 101.00 }, Band(z, w));
        }

        [Fact]
        public void RefreshTimerRepaintsAtMostOnceASecondWhileConnectedAndInSession()
        {
            var w = new ChartWindow();
            var z = new ZenmeNo();
            // Real time starts at 09:34:00, so Step delivers the 09:34:10 trade and the timer is
            // running.
            ScriptRunner runner = Start(z, w, null, new DateTime(2026, 12, 1, 9, 34, 0));
            runner.Step();
            var timer = Run.Field<System.Windows.Forms.Timer>(z, "refreshTimer");
            Assert.True(timer.Enabled);
            Func<DateTime> tick = () =>
            {
                // OnTick is protected; calling it by reflection raises Tick at once, with no
                // message loop and no second's wait.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
                return Run.Field<DateTime>(z, "lastUpdateTime");   // set when it repaints
            };
            runner.MarketData.Connection.PriceStatus = ConnectionStatus.ConnectionLost;
            // With the connection lost there is no repaint, and lastUpdateTime stays MinValue.
            Assert.Equal(DateTime.MinValue, tick());
            runner.MarketData.Connection.PriceStatus = ConnectionStatus.Connected;
            runner.Session.Begin = new TimeSpan(10, 0, 0);
            runner.Session.End = new TimeSpan(16, 0, 0);
            Assert.Equal(DateTime.MinValue, tick());   // 09:34:10 is before the session
            runner.Session.Begin = new TimeSpan(9, 30, 0);
            DateTime repainted = tick();
            Assert.NotEqual(DateTime.MinValue, repainted);
            Assert.Equal(repainted, tick());           // not again within the second
        }

        [Fact]
        public void TerminationRemovesTheMenuRestoresTheChartAndUnhooksTheMouse()
        {
            var w = new ChartWindow();
            ChartStyle style = w.ChartControl.ChartStyle;
            style.Pen.Color = Color.Yellow;   // the user's own bar colours
            style.Pen2.Color = Color.White;
            style.UpColor = Color.Blue;
            style.DownColor = Color.Orange;
            var z = new Licensed();
            ScriptRunner runner = Start(z, w);
            Point md = Buttons(z, w)["MD"];
            Move(w, md);
            ToolStripItem menu = w.tsrTool.Items["ZenmeNo"];
            var timer = Run.Field<System.Windows.Forms.Timer>(z, "refreshTimer");
            runner.Terminate();
            Paint(w).Dispose();   // no longer on the chart, so its Plot does not run with disposed brushes

            Assert.Null(w.tsrTool.Items["ZenmeNo"]);
            Assert.True(menu.IsDisposed);
            Assert.False(timer.Enabled);
            Assert.Equal(new[] { Color.Yellow, Color.White, Color.Blue, Color.Orange }.Select(c => c.ToArgb()),
                new[] { style.Pen.Color, style.Pen2.Color, style.UpColor, style.DownColor }.Select(c => c.ToArgb()));
            // These events would press MD, move and leave if the handlers were still attached;
            // DepthEnabled unchanged and mousePoint still at MD show they are not.
            w.ChartControl.ChartPanel.RaiseMouseDown(new MouseEventArgs(MouseButtons.Left, 1, md.X, md.Y, 0));
            w.ChartControl.ChartPanel.RaiseMouseMove(new MouseEventArgs(MouseButtons.None, 0, 300, 300, 0));
            w.ChartControl.ChartPanel.RaiseMouseLeave(EventArgs.Empty);
            Assert.True(z.DepthEnabled);
            object mouse = Run.Field<object>(z, "mousePoint");
            Assert.Equal(md.X, mouse.GetType().GetField("X").GetValue(mouse));

            // Termination must also go through when Start skipped the chart set-up for lack of a
            // licence, and when there is no chart at all.
            Start(new ZenmeNo(), new ChartWindow()).Terminate();    // unlicensed start on a chart
            Run.Start(new Licensed(), Trades).Terminate();          // licensed start without a chart
        }

        [Fact]
        public void PaintingDoesTheRepaintMarketDepthAskedFor()
        {
            var w = new ChartWindow();
            var z = new Licensed();
            // The depth event at 09:34:20 falls after 09:34:15, so it comes in real time with the
            // Step.
            ScriptRunner runner = Start(z, w, Trades.Concat(new[] { "093420;Ask;0;102.50;7" }).ToArray(), new DateTime(2026, 12, 1, 9, 34, 15));
            runner.Step();
            Assert.True(Run.Field<bool>(z, "repaintRequested"));   // a repaint asked for
            Paint(w);
            Assert.False(Run.Field<bool>(z, "repaintRequested"));
        }
    }
}
