using System.ComponentModel;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        /// <summary>
        /// Only Day or Time can be picked in the grid. The same words sit in StringTable under 3494
        /// and 3504.
        /// </summary>
        internal class CompositeTypeConverter : StringConverter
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
                string[] items = new string[2];
                items[0] = "Day";
                items[1] = "Time";
                return new StandardValuesCollection(items);
            }
        }
    }
}
