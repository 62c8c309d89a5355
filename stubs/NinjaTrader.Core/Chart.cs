// Stand-in for NinjaTrader 7: NinjaTrader.Gui.Chart (chart window, chart control and panel, plots, drawing objects). Not NinjaTrader's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace NinjaTrader.Gui.Chart
{
    public enum PlotStyle { Bar, Block, Cross, Dot, Hash, Line, Square, TriangleDown, TriangleUp }
    public enum TextPosition { BottomLeft, BottomRight, Center, TopLeft, TopRight }
    public enum DrawType { HorizontalLine, Line, Rectangle, Text }

    public class Plot
    {
        public Plot(Color color, PlotStyle plotStyle, string name)
        {
            Pen = new Pen(color);
            PlotStyle = plotStyle;
            Name = name;
        }
        public Pen Pen { get; set; }
        public PlotStyle PlotStyle { get; set; }
        public string Name { get; set; }
    }

    public interface IDrawObject
    {
        DrawType DrawType { get; }
        string Tag { get; }
    }

    public interface IShape : IDrawObject
    {
        Color AreaColor { get; set; }
        int AreaOpacity { get; set; }
        Pen Pen { get; set; }
    }

    public interface IRectangle : IShape
    {
        int StartBarsAgo { get; set; }
        int EndBarsAgo { get; set; }
        double StartY { get; set; }
        double EndY { get; set; }
    }

    public interface IHorizontalLine : IDrawObject
    {
        double Y { get; set; }
        Pen Pen { get; set; }
    }

    public interface IDrawObjects : IEnumerable<IDrawObject>
    {
        int Count { get; }
    }

    // Bars-ago values count back from the chart's last bar.
    public class ChartRectangle : IRectangle
    {
        public ChartRectangle(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color, Color areaColor, int areaOpacity)
        {
            Tag = tag; StartBarsAgo = startBarsAgo; StartY = startY; EndBarsAgo = endBarsAgo; EndY = endY;
            Pen = new Pen(color); AreaColor = areaColor; AreaOpacity = areaOpacity;
        }
        public DrawType DrawType { get { return DrawType.Rectangle; } }
        public string Tag { get; }
        public Color AreaColor { get; set; }
        public int AreaOpacity { get; set; }
        public Pen Pen { get; set; }
        public int StartBarsAgo { get; set; }
        public int EndBarsAgo { get; set; }
        public double StartY { get; set; }
        public double EndY { get; set; }
    }

    public class ChartHorizontalLine : IHorizontalLine
    {
        public ChartHorizontalLine(string tag, double y, Color color) { Tag = tag; Y = y; Pen = new Pen(color); }
        public DrawType DrawType { get { return DrawType.HorizontalLine; } }
        public string Tag { get; }
        public double Y { get; set; }
        public Pen Pen { get; set; }
    }

    public class DrawObjectCollection : IDrawObjects
    {
        readonly List<IDrawObject> items = new List<IDrawObject>();

        public int Count { get { return items.Count; } }
        public IDrawObject this[string tag] { get { return items.Find(d => d.Tag == tag); } }

        public void Add(IDrawObject drawObject)
        {
            Remove(drawObject.Tag);
            items.Add(drawObject);
        }

        public void Remove(IDrawObject drawObject) { items.Remove(drawObject); }
        public void Remove(string tag) { items.RemoveAll(d => d.Tag == tag); }
        public void Clear() { items.Clear(); }
        public IEnumerator<IDrawObject> GetEnumerator() { return new List<IDrawObject>(items).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ChartStyle
    {
        public Color UpColor { get; set; } = Color.LimeGreen;
        public Color DownColor { get; set; } = Color.Red;
        public Pen Pen { get; set; } = new Pen(Color.Black);
        public Pen Pen2 { get; set; } = new Pen(Color.Black);
    }

    public class ChartPanel : Control
    {
        readonly ChartControl chart;

        internal ChartPanel(ChartControl chart)
        {
            this.chart = chart;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Dock = DockStyle.Fill;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try { chart.PaintChart(e.Graphics, ClientRectangle); }
            catch (Exception ex) { Console.Error.WriteLine("Error painting the chart: " + ex); }
        }

        public void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        public void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        public void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }
        public void RaiseMouseLeave(EventArgs e) { OnMouseLeave(e); }
        public void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); }
    }

    public class ChartControl : UserControl
    {
#pragma warning disable 0169
        object attachedTo;   // the drawing object the mouse holds (none here); src reads it by reflection
#pragma warning restore 0169
        Rectangle area;
        double min, max;
        bool scaled;

        public ChartControl()
        {
            BackColor = Color.White;
            ChartPanel = new ChartPanel(this);
            Controls.Add(ChartPanel);
        }

        public ChartPanel ChartPanel { get; }
        public ChartStyle ChartStyle { get; } = new ChartStyle();
        public DrawObjectCollection DrawObjects { get; } = new DrawObjectCollection();
        public Color AxisColor { get; set; } = Color.Black;
        public Pen HorizontalGridLinesPen { get; } = new Pen(Color.Gainsboro);
        public Pen VerticalGridLinesPen { get; } = new Pen(Color.Gainsboro);
        public bool SnapModeBar { get; set; }
        public bool StayInDrawMode { get; set; }
        public int BarMarginRight { get; set; } = 8;
        public int BarSpace { get; set; } = 8;
        public int BarWidth { get; set; } = 5;

        // Set by the runner: the primary bars and the indicators painted on them.
        public Bars Bars { get; set; }
        public List<IndicatorBase> Indicators { get; } = new List<IndicatorBase>();

        public int LastBarPainted { get { return Bars == null ? -1 : Bars.Count - 1; } }
        public int FirstBarPainted
        {
            get { return Math.Max(0, LastBarPainted - Math.Max(0, Area.Width - BarMarginRight) / Math.Max(1, BarSpace)); }
        }

        Rectangle Area { get { return area.Width > 0 ? area : ChartPanel.ClientRectangle; } }

        public int GetXByBarIdx(Bars bars, int barIndex)
        {
            return Area.Right - BarMarginRight - (LastBarPainted - barIndex) * BarSpace;
        }

        public int GetYByValue(Bars bars, double value)
        {
            if (!scaled) Scale();
            Rectangle r = Area;
            double range = max - min == 0 ? 1 : max - min;
            return (int)Math.Round(r.Bottom - (value - min) / range * r.Height);
        }

        public int GetYByValue(IndicatorBase indicator, double value) { return GetYByValue(Bars, value); }

        // min/max: lowest low and highest high of the visible bars, widened by the auto-scaled indicators.
        void Scale()
        {
            min = double.MaxValue; max = double.MinValue;
            if (Bars != null)
                for (int i = FirstBarPainted; i <= LastBarPainted; i++)
                {
                    min = Math.Min(min, Bars.GetLow(i));
                    max = Math.Max(max, Bars.GetHigh(i));
                }
            foreach (IndicatorBase s in Indicators)
                if (s.AutoScale) s.GetMinMaxValues(this, ref min, ref max);
            if (min > max) { min = 0; max = 1; }
        }

        public void PaintChart(Graphics g, Rectangle bounds)
        {
            area = bounds;
            Scale();
            scaled = true;
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);
            for (int i = 1; i < 8; i++)
            {
                int y = bounds.Top + i * bounds.Height / 8;
                g.DrawLine(HorizontalGridLinesPen, bounds.Left, y, bounds.Right, y);
            }
            if (Bars == null) return;
            for (int i = LastBarPainted; i >= FirstBarPainted; i -= 10)
            {
                int x = GetXByBarIdx(Bars, i);
                g.DrawLine(VerticalGridLinesPen, x, bounds.Top, x, bounds.Bottom);
            }
            using (var up = new SolidBrush(ChartStyle.UpColor))
            using (var down = new SolidBrush(ChartStyle.DownColor))
                for (int i = FirstBarPainted; i <= LastBarPainted; i++)
                {
                    int x = GetXByBarIdx(Bars, i);
                    double o = Bars.GetOpen(i), c = Bars.GetClose(i);
                    g.DrawLine(ChartStyle.Pen2, x, GetYByValue(Bars, Bars.GetHigh(i)), x, GetYByValue(Bars, Bars.GetLow(i)));
                    int top = GetYByValue(Bars, Math.Max(o, c)), bottom = GetYByValue(Bars, Math.Min(o, c));
                    var body = new Rectangle(x - BarWidth / 2, top, BarWidth, Math.Max(1, bottom - top));
                    g.FillRectangle(c >= o ? up : down, body);
                    g.DrawRectangle(ChartStyle.Pen, body);
                }
            PaintDrawObjects(g, bounds);
            foreach (IndicatorBase s in Indicators.ToArray()) s.Plot(g, bounds, min, max);
        }

        void PaintDrawObjects(Graphics g, Rectangle bounds)
        {
            foreach (IDrawObject d in DrawObjects)
            {
                var line = d as IHorizontalLine;
                if (line != null) { int y = GetYByValue(Bars, line.Y); g.DrawLine(line.Pen, bounds.Left, y, bounds.Right, y); }
                var rect = d as IRectangle;
                if (rect == null) continue;
                int x1 = GetXByBarIdx(Bars, LastBarPainted - rect.StartBarsAgo), x2 = GetXByBarIdx(Bars, LastBarPainted - rect.EndBarsAgo);
                int y1 = GetYByValue(Bars, rect.StartY), y2 = GetYByValue(Bars, rect.EndY);
                var r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
                int alpha = Math.Max(0, Math.Min(255, rect.AreaOpacity * 255 / 10));
                using (var fill = new SolidBrush(Color.FromArgb(alpha, rect.AreaColor))) g.FillRectangle(fill, r);
                if (rect.Pen != null) g.DrawRectangle(rect.Pen, r);
            }
        }
    }

    public class ChartWindow : Form
    {
        public ToolStrip tsrTool;

        public ChartWindow()
        {
            Text = "Chart";
            ClientSize = new Size(1000, 600);
            ChartControl = new ChartControl { Dock = DockStyle.Fill };
            tsrTool = new ToolStrip { Name = "tsrTool", Dock = DockStyle.Top };
            Controls.Add(ChartControl);
            Controls.Add(tsrTool);
        }

        public ChartControl ChartControl { get; }
    }
}
