/*
 * Supplies a fixed two-entry drop-down for a string property in the property grid. Because the
 * list is exclusive, only those two entries are accepted.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        internal class BarDeltaModeConverter : StringConverter
        {

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The property receives these exact strings, casing included, so any code
                // comparing the setting must use the same spelling. The array order is the order
                // shown in the drop-down.
                string[] items = new string[2];
                items[0] = "OliFlow";
                items[1] = "TImeAndSales";
                return new StandardValuesCollection(items);
            }
        }
    }
}
