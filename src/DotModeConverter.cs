using System.ComponentModel;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        internal class DotModeConverter : StringConverter
        {

            public override bool GetStandardValuesSupported(ITypeDescriptorContext e)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext e)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext e)
            {
                string[] items = new string[2];
                items[0] = "Dot";
                items[1] = "Triangle";
                return new StandardValuesCollection(items);
            }
        }
    }
}
