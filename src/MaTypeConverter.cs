/*
 * Restricts a string property to the strings SMA and EMA, shown as an exclusive drop-down in the
 * property grid.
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

        /// <summary>
        /// The fully qualified System.ComponentModel names bind these types without relying on the
        /// using directives above.
        /// </summary>
        internal class MaTypeConverter : System.ComponentModel.StringConverter
        {

            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // The stored value is one of these literal strings, so code reading the setting
                // must compare against exactly SMA or EMA, with that casing.
                string[] items = new string[2];
                items[0] = "SMA";
                items[1] = "EMA";
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(items);
            }
        }
    }
}
