/*
 * Fills a property-grid drop-down with the names of matching files in a folder under the platform
 * install directory. The list is not exclusive, so the user can still type a name that is not
 * listed.
 */
using System.IO;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo
    {

        internal class FileListConverter : StringConverter
        {

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The path is rebuilt on every call, so the list shows whatever files exist when
                // the drop-down is opened. If the folder does not exist, GetFiles throws
                // DirectoryNotFoundException.
                string startupPath = NinjaTrader.Cbi.Core.InstallDir + @"\templates\AddOn";

                DirectoryInfo info = new DirectoryInfo(startupPath);
                // Only names ending in TFive.cs match. For example, ATFive.cs is listed but
                // ATFive.txt is not.
                FileInfo[] fileInfo = info.GetFiles("*TFive.cs");

                string[] names = new string[fileInfo.Length];
                int i = 0;
                foreach (FileInfo file in fileInfo)
                {
                    names[i] = file.Name;
                    i++;
                }
                // The counter i always ends equal to fileInfo.Length, so this copy keeps every
                // name in the order GetFiles returned it.
                string[] sorted = new string[i];
                for (int x = 0; x < sorted.Length; x++)
                    sorted[x] = names[x];

                return new StandardValuesCollection(sorted);
            }
        }
    }
}
