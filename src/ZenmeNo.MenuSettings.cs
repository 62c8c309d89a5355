/*
 * Two event handlers keep the indicator's fields in step with its menu controls. RefreshControls
 * reads the three type choices and toggles the reset hour, minute and interval items to match the
 * composite type. LoadSettings copies each numeric editor's value into the period, percent,
 * start-hour and reset fields.
 */
using System;
using System.Drawing.Drawing2D;
using NinjaTrader.Data;
using System.Windows.Forms;
using System.ComponentModel;
namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
		private void RefreshControls(object sender, EventArgs e)
		{
			set1MaType = set1MaTypeItem.SettingsPanel.ComboBox.SelectedItem.ToString();
			set2MaType = GetSelectedItem(((ChoiceSettingsPanel)GetComboBoxHostSettingsPanel(set2MaTypeItem)).ComboBox).ToString();
			compositeType = GetSelectedItem(((ChoiceSettingsPanel)GetComboBoxHostSettingsPanel(compositeTypeItem)).ComboBox).ToString();
			// If the composite type equals pooled string 3494, all three reset items are disabled
			// and the method returns early. Any other type re-enables them.
			if (StringEquals(compositeType, StringPool.StringTable.GetString(3494)))
			{
				resetHourItem.Enabled = false;
				resetMinuteItem.Enabled = false;
				resetIntervalItem.Enabled = false;
				return;
			}
			resetHourItem.Enabled = true;
			SetItemEnabled(resetMinuteItem, true);
			resetIntervalItem.Enabled = true;
		}

		private void LoadSettings(object sender, EventArgs e)
		{
			percentInput = DecimalToInt(GetNumericValue(((NumericBoxHost)GetNumericMenuItemEditor(percentItem)).UpDown));
			startHour = DecimalToInt(((NumericBoxHost)GetNumericMenuItemEditor(startHourItem)).UpDown.Value);
			set1Period = DecimalToInt(GetNumericValue(set1PeriodItem.Editor.UpDown));
			set2Period = (int)GetNumericValue(set2PeriodItem.Editor.UpDown);
			// Hour and minute build a TimeSpan with zero seconds, so 9 and 30 give 09:30:00.
			resetTimeSpan = new TimeSpan((int)GetNumericValue(((NumericBoxHost)GetNumericMenuItemEditor(resetHourItem)).UpDown), (int)resetMinuteItem.Editor.UpDown.Value, 0);
			resetIntervalMinutes = (int)GetNumericValue(((NumericBoxHost)GetNumericMenuItemEditor(resetIntervalItem)).UpDown);
		}
	}
}
