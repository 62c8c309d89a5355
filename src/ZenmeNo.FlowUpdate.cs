/*
 * Requests a redraw of the chart panel hosting this indicator whenever a repaint request arrives.
 */
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleRepaintRequest(object state)
		{
			// The panel is found through the chart control, so both lookups run before
			// invalidation.
			InvalidateControl(GetChartPanel(GetChartControl(this)));
		}
	}
}
