using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using NinjaTrader.Gui.Design;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Job 10: what NinjaTrader's property grid and its saved templates and workspaces see of the settings.
    public class SettingsTests
    {
        [Fact]
        public void EverySerializerRoundTripsItsColourOrFontThroughTheSavedString()
        {
            var z = new ZenmeNo();
            var serializers = typeof(ZenmeNo).GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable == false).ToList();

            // A string of its own to each: "A,R,G,B" or "family;size;style;unit" as NinjaTrader saves them.
            var saved = new Dictionary<string, string>();
            foreach (PropertyInfo p in serializers)
            {
                string[] font = ((string)p.GetValue(z)).Split(';');
                p.SetValue(z, saved[p.Name] = font.Length == 4 ? font[0] + ";" + (6 + saved.Count) + ";Bold;Point" : "255," + saved.Count + ",128,7");
            }

            Assert.Equal(93, saved.Count);
            Assert.Equal(saved, serializers.ToDictionary(p => p.Name, p => (string)p.GetValue(z)));
            var shown = typeof(ZenmeNo).GetProperties().Where(p => p.PropertyType == typeof(Color) || p.PropertyType == typeof(Font)).Select(p => p.GetValue(z))
                .Select(v => v is Color ? SerializableColor.ToString((Color)v) : SerializableFont.ToString((Font)v)).ToList();
            Assert.All(saved.Values, v => Assert.Contains(v, shown));   // each reached the Color or Font the grid shows
        }

        [Fact]
        public void EachDropDownOffersItsSettingsValue()
        {
            var z = new ZenmeNo();
            var offered = TypeDescriptor.GetProperties(z).Cast<PropertyDescriptor>()
                .Where(d => d.Converter.GetType().DeclaringType == typeof(ZenmeNo) && d.Name != "Alert1WAV")
                .ToDictionary(d => d.Name, d => d.Converter.GetStandardValuesSupported() ? d.Converter.GetStandardValues().Cast<string>().ToArray() : new string[0]);

            Assert.Equal(13, offered.Count);
            Assert.All(offered, e => Assert.Contains(TypeDescriptor.GetProperties(z)[e.Key].GetValue(z), e.Value));
            Assert.Equal(new[] { "Day", "Time" }, offered["YCompositeType"]);
            Assert.Equal(new[] { "SMA", "EMA" }, offered["VA2Mode"]);
        }

        [Fact]
        public void TheWavListOffersTheTFiveFilesOfTheAddOnTemplates()
        {
            string installDir = Path.Combine(Path.GetTempPath(), "zenmeno-" + Guid.NewGuid().ToString("N"), "NinjaTrader 7");
            string addOns = installDir + @"\templates\AddOn";   // as FileListConverter builds it; on Linux one folder name
            Directory.CreateDirectory(addOns);
            foreach (string name in new[] { "OneTFive.cs", "TwoTFive.cs", "Three.cs" }) File.WriteAllText(Path.Combine(addOns, name), "");
            string before = Environment.GetEnvironmentVariable("NINJATRADER_INSTALLDIR");
            Environment.SetEnvironmentVariable("NINJATRADER_INSTALLDIR", installDir);
            try
            {
                var converter = TypeDescriptor.GetProperties(new ZenmeNo())["Alert1WAV"].Converter;
                Assert.Equal(new[] { "OneTFive.cs", "TwoTFive.cs" }, converter.GetStandardValues().Cast<string>().OrderBy(n => n));
            }
            finally
            {
                Environment.SetEnvironmentVariable("NINJATRADER_INSTALLDIR", before);
                Directory.Delete(Path.GetDirectoryName(installDir), true);
            }
        }
    }
}
