/*
 * Two nested ToolStripControlHost subclasses let a menu strip host a NumericBoxHost and a
 * ChoiceSettingsPanel, and re-raise the inner control's change event as an event of the menu item.
 * The inner event is hooked when the host subscribes control events and unhooked when it
 * unsubscribes, so handlers follow the hosted control's lifetime.
 */
namespace NinjaTrader.Indicator
{
	#region Using declarations
	using System;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using NinjaTrader.Cbi;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	#endregion

	[Description("")]
	public partial class ZenmeNo : Indicator
	{
        #region Menu hosts
		#region NumericMenuItem
		private class NumericMenuItem : ToolStripControlHost
		{
			public NumericMenuItem(Control control) : base(control)
			{
			}
			/// <summary>
			/// The direct cast throws InvalidCastException if the hosted control is not a
			/// NumericBoxHost, whereas Editor uses "as" and yields null instead.
			/// </summary>
			protected override void OnSubscribeControlEvents(Control control) 
			{
				base.OnSubscribeControlEvents(control);
                ((NumericBoxHost)control).UpDown.ValueChanged += new EventHandler(this.RaiseValueChanged);
			}
			protected override void OnUnsubscribeControlEvents(Control control) 
			{
				base.OnUnsubscribeControlEvents(control);
                ((NumericBoxHost)control).UpDown.ValueChanged -= new EventHandler(this.RaiseValueChanged);
			}
            public event EventHandler ValueChanged;
            public NumericBoxHost Editor
            {
                get { return this.Control as NumericBoxHost; }
            }
            /// <summary>
            /// Handlers receive the menu item as sender, not the inner control; with no subscribers
            /// the change is dropped.
            /// </summary>
            public void RaiseValueChanged(object sender, EventArgs e) 
			{
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, e);
                }
            }
        }
		#endregion
		
		#region ComboBoxHost
		private class ComboBoxHost : ToolStripControlHost
        {
            public ComboBoxHost(Control control) : base(control)
            {
            }

            protected override void OnSubscribeControlEvents(Control control)
            {
                base.OnSubscribeControlEvents(control);
                ((ChoiceSettingsPanel)control).ComboBox.SelectedIndexChanged += new EventHandler(this.RaiseSelectionChanged);
            }

            protected override void OnUnsubscribeControlEvents(Control control)
            {
                base.OnUnsubscribeControlEvents(control);
                ((ChoiceSettingsPanel)control).ComboBox.SelectedIndexChanged -= new EventHandler(this.RaiseSelectionChanged);
            }

            public event EventHandler SelectionChanged;

            public ChoiceSettingsPanel SettingsPanel
            {
                get { return this.Control as ChoiceSettingsPanel; }
            }

            public void RaiseSelectionChanged(object sender, EventArgs e)
			{
                // Without this check, raising the event with no handlers attached would throw
                // NullReferenceException.
                if (this.SelectionChanged != null)
					this.SelectionChanged(this, e);
			}
        };
        #endregion
		#endregion
    }
}
