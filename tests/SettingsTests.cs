using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Job 10: what NinjaTrader's property grid and its saved templates and workspaces see of the settings.
    public class SettingsTests
    {
        [Fact]
        public void SettingsSavedWithXmlSerializerComeBackInANewZenmeNoAndTakeEffectInARun()
        {
            var saved = new ZenmeNo { CPHistogramVWAPColor = Color.Blue, TextFont = new Font("Arial", 16), VAMode = "EMA", VAPeriod = 2, VAS1DashStyle = DashStyle.Dot };
            var xml = new StringWriter();
            new XmlSerializer(typeof(ZenmeNo)).Serialize(xml, saved);   // as NinjaTrader saves a template or workspace
            // read into a new ZenmeNo that starts behind the licence check, as the chart tests start it
            var z = (Licensed)new XmlSerializer(typeof(Licensed), new XmlRootAttribute("ZenmeNo")).Deserialize(new StringReader(xml.ToString()));
            Assert.Equal(new object[] { Color.Blue.ToArgb(), 16f, "EMA", 2, DashStyle.Dot },
                new object[] { z.CPHistogramVWAPColor.ToArgb(), z.TextFont.Size, z.VAMode, z.VAPeriod, z.VAS1DashStyle });

            var w = new ChartWindow();
            ChartTests.Start(z, w);
            Assert.Equal(100.77778, z.Values[3].Get(2), 5);   // EMA(2) of the VWAPs 100 (bar 0's Close), 100.5, 101
            Assert.Equal(DashStyle.Dot, z.Plots[9].Pen.DashStyle);
            ChartTests.Paint(w);
            ChartControl cc = w.ChartControl;   // the VWAP label in its colour, as wide as the 16 point font needs
            Assert.Equal(Color.Blue.ToArgb(), ChartTests.Paint(w).GetPixel(cc.GetXByBarIdx(cc.Bars, 0) + 100, cc.GetYByValue(cc.Bars, 101.00) + 8).ToArgb());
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
