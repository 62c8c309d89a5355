using System;
using System.Drawing.Drawing2D;
using NinjaTrader.Data;
using System.Windows.Forms;
using System.ComponentModel;
namespace NinjaTrader.Indicator
{
	public partial class ZenmeNo : Indicator
	{
		private void RefreshControls(object e, EventArgs o)
		{
			selectedPeriod = periodItem.SettingsPanel.ComboBox.SelectedItem.ToString();
			longMaType = GetSelectedItem(((ChoiceSettingsPanel)GetComboItemHolderValue(longMaTypeItem)).ComboBox).ToString();
			compositeType = GetSelectedItem(((ChoiceSettingsPanel)GetComboItemHolderValue(compositeTypeItem)).ComboBox).ToString();
			if (StringEquals(compositeType, StringPool.StringTable.GetString(3494)))
			{
				resetHourItem.Enabled = false;
				resetMinuteItem.Enabled = false;
				endHourItem.Enabled = false;
				return;
			}
			resetHourItem.Enabled = true;
			SetItemEnabled(resetMinuteItem, true);
			endHourItem.Enabled = true;
		}

		private void LoadSettings(object e, EventArgs o)
		{
			percentInput = DecimalToInt(GetNumericValue(((NumericBoxHost)GetValueHolderValue(percentItem)).UpDown));
			startHour = DecimalToInt(((NumericBoxHost)GetValueHolderValue(startHourItem)).UpDown.Value);
			endMinute = DecimalToInt(GetNumericValue(endMinuteItem.Editor.UpDown));
			durationMinutes = (int)GetNumericValue(durationItem.Editor.UpDown);
			resetTimeSpan = new TimeSpan((int)GetNumericValue(((NumericBoxHost)GetValueHolderValue(resetHourItem)).UpDown), (int)resetMinuteItem.Editor.UpDown.Value, 0);
			endHour = (int)GetNumericValue(((NumericBoxHost)GetValueHolderValue(endHourItem)).UpDown);
		}
	}
}
