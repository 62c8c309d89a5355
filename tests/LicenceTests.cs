using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace ZenmeNoTests
{
    // Job 12: the licence check in OnStartUp holds on this machine.
    public class LicenceTests
    {
        [Fact]
        public void OnThisMachineNoSettingOpensTheChartButtonsMenuOrMouse()
        {
            var z = new ZenmeNo();
            foreach (PropertyInfo p in typeof(ZenmeNo).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetCustomAttribute<BrowsableAttribute>() == null))
                p.SetValue(z, NinjaTrader.Cbi.License.MachineId);   // every text setting holds this machine's id
            using (var w = new ChartWindow())
            {
                var runner = new ScriptRunner(new Instrument("ES 12-26", 0.25), new Period(PeriodType.Minute, 1), Run.Events(new[] { "093010;100.00;1", "093110;100.25;1" }));
                runner.ChartControl = w.ChartControl;
                runner.Add(z);
                runner.Start();
                w.ChartControl.ChartPanel.RaiseMouseMove(new MouseEventArgs(MouseButtons.None, 0, 120, 40, 0));

                // Even with every such text setting holding MachineId the check does not pass: no
                // target instrument, no chart buttons, no menu. The move to x 120 leaves
                // mousePoint's X at 0, so the mouse handlers were never hooked.
                Assert.False(Run.Field<bool>(z, "isTargetInstrument"));
                Assert.Empty((IEnumerable)Run.Field<object>(z, "chartButtons"));   // chart buttons
                Assert.Empty(w.tsrTool.Items);                                         // the ZenmeNo menu
                object mouse = Run.Field<object>(z, "mousePoint");                    // the mouse position its handlers keep
                Assert.Equal(0, mouse.GetType().GetField("X").GetValue(mouse));
            }
        }
    }
}
