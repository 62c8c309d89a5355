#region Using declarations
using System.Collections.Generic;
using System.Windows.Forms;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        /// <summary>
        /// Record for one price level, stored in SortedLists keyed by that price.
        /// </summary>
        public class PrintLevelDetails
        {
            public long AskSize { get; set; }
            public long BidSize { get; set; }
            public double AskImbalance { get; set; }
            public double BidImbalance { get; set; }
            public bool POC { get; set; }
            public bool UFA { get; set; }
            public long DIFF { get; set; }
            public List<long> AskBlocks { get; set; }
            public List<long> BidBlocks { get; set; }

            /// <summary>
            /// The block lists start empty, so a new record can be appended to without a null
            /// check. The public setters can still replace them.
            /// </summary>
            public PrintLevelDetails()
            {
                AskBlocks = new List<long>();
                BidBlocks = new List<long>();
            }
        }

        /// <summary>
        /// Sizes here are double, unlike the long sizes in PrintLevelDetails.
        /// </summary>
        public class VolumeAtBA
        {
            public double AskSize { get; set; }
            public double BidSize { get; set; }
        }

        private class NumericBoxHost : UserControl
        {
            public NumericUpDown UpDown { get; private set; }

            /// <summary>
            /// Controls[1] below must be the label, so the up-down box is added first and the label
            /// second.
            /// </summary>
            public NumericBoxHost(string caption)
            {
                UpDown = new NumericUpDown();
                Controls.Add(UpDown);
                Controls.Add(new Label { Text = caption, AutoSize = true, Left = UpDown.Width });
                // The host's width runs to the label's right edge, and its height matches the
                // up-down box.
                Size = new System.Drawing.Size(Controls[1].Right, UpDown.Height);
            }
        }

        private class ChoiceSettingsPanel : UserControl
        {
            public ComboBox ComboBox { get; private set; }

            public ChoiceSettingsPanel(string caption)
            {
                ComboBox = new ComboBox();
                // DropDownList lets the user pick only a listed item, never type free text.
                ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(ComboBox);
                Controls.Add(new Label { Text = caption, AutoSize = true, Left = ComboBox.Width });
                Size = new System.Drawing.Size(Controls[1].Right, ComboBox.Height);
            }
        }

        private class ButtonZ
        {
            public string Text { get; set; }
            public string Name { get; set; }
            public int Width { get; set; }
            public bool Switch { get; set; }
        }

        private class PriceBox
        {
            public int Top { get; set; }
            public int Bottom { get; set; }
            public int Height { get; set; }
        }

        /// <summary>
        /// Public fields rather than properties, so X and Y can be set on the shared instance in
        /// place.
        /// </summary>
        private class ChartPoint
        {
            public int X;
            public int Y;
        }
    }
}
