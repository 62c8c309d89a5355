using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
namespace NinjaTrader.Indicator {
	public partial class ZenmeNo : Indicator {
		#region Methods
			#region GetSettingFlag
		/// <summary>
		/// Compares the name against each pooled string in turn and returns the matching flag
		/// field; a name that matches none yields false.
		/// </summary>
		private bool GetSettingFlag(string name) {
			if (name == StringPool.StringTable.GetString(1610))
				return useNewScaling;
			if (name == StringPool.StringTable.GetString(1898))
				return depthEnabled;
			if (name == StringPool.StringTable.GetString(1934))
				return compositeEnabled;
			if (name == StringPool.StringTable.GetString(1984))
				return ribbonEnabled;
			if (name == StringPool.StringTable.GetString(2006))
				return pivotLinesEnabled;
			if (name == StringPool.StringTable.GetString(2048))
				return compAllLevelsEnabled;
			if (name == StringPool.StringTable.GetString(2098))
				return imbalanceZonesEnabled;
			if (name == StringPool.StringTable.GetString(2144))
				return momentumZonesEnabled;
			if (name == StringPool.StringTable.GetString(1826))
				return showNetDelta;
			if (name == StringPool.StringTable.GetString(1856))
				return washoutSignalsEnabled;
			// These last two names report true when either of their two flags is set.
			if (name == StringPool.StringTable.GetString(1802))
				return magnetsEnabled || magnetsExtend;
			if (name == StringPool.StringTable.GetString(1754))
				return unfinishedAuctionsEnabled || unfinishedAuctionsExtend;
			return false;
		}
			#endregion

			#region TextColor
		public Color TextColor(Color bg) { 	
			int black = 0;
			// Weights the channels by the luma coefficients 0.299, 0.587 and 0.114. Pure red
			// (255,0,0) gives 1 − 0.299 = 0.701.
			double darkness = 1.0 - ((0.299 * ((double) bg.R)) + ((0.587 * ((double) bg.G)) + (0.114 * ((double) bg.B)))) / 255.0;
			// Darkness of 0.5 or more picks white text, so the pure-red example gets white;
			// lighter backgrounds get black.
			return ((darkness >= 0.5) ? Color.FromArgb(0xff, 0xff, 0xff) : Color.FromArgb(black, black, black));
		}
			#endregion
		#endregion
		
	
						#region Reflection
			/// <summary>
			/// Returns the Tag of the object ChartControl holds in its private attachedTo field
			/// when that object is an IRectangle, otherwise an empty string.
			/// </summary>
			private string ReadDrawObjectTag()
			{
				try {
					Type type = typeof(NinjaTrader.Gui.Chart.ChartControl);
					
					// The field is looked up by name through reflection, so a null lookup simply
					// falls through to the empty result.
					var attachedToField = type.GetField("attachedTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					if (attachedToField != null)
					{
						if(this.ChartControl != null)
						{
							var attachedTo = attachedToField.GetValue(this.ChartControl);

							if(attachedTo != null)
							{
								var attachedToType = attachedTo.GetType();

		 						if (typeof(NinjaTrader.Gui.Chart.IRectangle).IsAssignableFrom(attachedToType))
									return ((NinjaTrader.Gui.Chart.IRectangle)attachedTo).Tag;
							}
						}
					}
				
				}
				catch {}
					
				return string.Empty;
			}
						#endregion
	}
}
