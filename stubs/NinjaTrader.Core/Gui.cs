// Stand-in for NinjaTrader 7: NinjaTrader.Gui helpers and design-time attributes (colour/font strings). Not NinjaTrader's code.
using System;
using System.Drawing;
using System.Globalization;

namespace NinjaTrader.Gui
{
    public static class Globals
    {
        public static string GetTickFormatString(double tickSize)
        {
            string s = tickSize.ToString("0.##########", CultureInfo.InvariantCulture);
            int dot = s.IndexOf('.');
            return dot < 0 ? "0" : "0." + new string('0', s.Length - dot - 1);
        }
    }
}

namespace NinjaTrader.Gui.Tools
{
    internal static class ToolsNamespace { }
}

namespace NinjaTrader.Gui.Design
{
    public class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public DisplayNameAttribute(string displayName) : base(displayName) { }
    }

    public class VisualizationOnlyAttribute : Attribute { }

    public class WizardConditionAttribute : Attribute
    {
        public WizardConditionAttribute(string condition) { Condition = condition; }
        public string Condition { get; }
    }

    public static class SerializableColor
    {
        public static string ToString(Color color)
        {
            if (color.IsEmpty) return "Empty";
            if (color.IsNamedColor) return color.Name;
            return string.Join(",", color.A, color.R, color.G, color.B);
        }

        public static Color FromString(string value)
        {
            string[] p = value.Split(',');
            if (p.Length == 4)
                return Color.FromArgb(int.Parse(p[0], CultureInfo.InvariantCulture), int.Parse(p[1], CultureInfo.InvariantCulture),
                    int.Parse(p[2], CultureInfo.InvariantCulture), int.Parse(p[3], CultureInfo.InvariantCulture));
            return value == "Empty" || value.Length == 0 ? Color.Empty : Color.FromName(value);
        }
    }

    public static class SerializableFont
    {
        public static string ToString(Font font)
        {
            return string.Join(";", font.FontFamily.Name, font.Size.ToString("R", CultureInfo.InvariantCulture), font.Style, font.Unit);
        }

        public static Font FromString(string value)
        {
            string[] p = value.Split(';');
            float size = float.Parse(p[1], CultureInfo.InvariantCulture);
            var style = p.Length > 2 ? (FontStyle)Enum.Parse(typeof(FontStyle), p[2]) : FontStyle.Regular;
            var unit = p.Length > 3 ? (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), p[3]) : GraphicsUnit.Point;
            return new Font(p[0], size, style, unit);
        }
    }
}
