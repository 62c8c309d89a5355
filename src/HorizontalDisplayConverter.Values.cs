using System.ComponentModel;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        internal partial class HorizontalDisplayConverter : StringConverter
        {

            /// <summary>
            /// Right comes first in the list. The exclusivity flags for this converter are in
            /// HorizontalDisplayConverter.cs.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] items = new string[2];
                items[0] = "Right";
                items[1] = "Left";
                return new StandardValuesCollection(items);
            }
        }
    }
}
