/*
 * Exposes the Timer settings of the ZenmeNo indicator to the property grid, each property reading
 * and writing a private field of the class. The numeric setters clamp their input, so the fields
 * stay in range whatever the grid or loaded settings supply. The color and the font are kept out
 * of XML and are saved through hidden string properties that convert to and from the same fields.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System.Runtime.Remoting.Contexts;
using System.Xml.Serialization.Configuration;
using System.Windows.Forms.Layout;
using NinjaTrader.Gui.Design;
using Brushes = System.Drawing.Brushes;
using RectangleF = System.Drawing.RectangleF;
using Pen = System.Drawing.Pen;
using Graphics = System.Drawing.Graphics;
using Color = System.Drawing.Color;
#endregion

namespace NinjaTrader.Indicator {
    public partial class ZenmeNo : Indicator
    {
        #region Properties
        [Description("")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FileListConverter))]
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("Alert WAV")]
        public string Alert1WAV
        {
            get { return alertWavFile; }
            set { alertWavFile = value; }
        }
 
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("Alert \rSeconds")]
        [Gui.Design.VisualizationOnly]
        [Description("Period")]
        public int Alert1Seconds
        {
            get { return alert1Seconds; }
            // Anything below 1 is raised to 1, so 0 or -5 both store 1 and the alert period can
            // never be zero or negative.
            set { alert1Seconds = Math.Max(1, value); } 
        }
        
        [Description("")]
        [TypeConverter(typeof(DisplayModeConverter))]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("\r\r\r\rDisplay Mode")]
        public string TimerDMode
        {
            get { return timerDisplayMode; }
            // The setter stores any string as given and does no checking of its own.
            set { timerDisplayMode = value; }
        }
        
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("\rOpacity (%)")]
        [Description("")]
        public int OpacityTimer
        {
            get { return timerOpacity; }
            // Kept within 0 to 100: 150 stores 100, -20 stores 0, and 40 stays 40.
            set { timerOpacity = Math.Min(100, Math.Max(0, value)); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the Color out of XML serialization, so DefaultColorS carries it instead.
        /// </summary>
        [Description("")]
        [XmlIgnore]
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("\rColor")]
        public Color DefaultColor
        {
            get { return defaultColor; }
            set { defaultColor = value; }
        }
        
        [Browsable(false)]
        public string DefaultColorS
        {
            // Both accessors work on the same defaultColor field, so setting either property
            // changes what the other returns; Browsable(false) hides this twin from the grid.
            get { return Gui.Design.SerializableColor.ToString(defaultColor); }
            set { defaultColor = Gui.Design.SerializableColor.FromString(value); }
        }
        
        /// <summary>
        /// The Font object is also excluded from XML, and FontSerializeT saves it as a string
        /// instead.
        /// </summary>
        [Description("Choose the font style for the volume numbers.")]
        [Gui.Design.VisualizationOnly]
        [XmlIgnore()]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("\rFont")]
        public Font TextFontT
        {
            get { return timerFont; }
            set { timerFont = value; }
        }
        
        [Browsable(false)]
        public string FontSerializeT
        {
            get { return Gui.Design.SerializableFont.ToString(timerFont); }
            // Like DefaultColorS, this writes timerFont directly, so loading a saved string
            // replaces the font shown under Font.
            set { timerFont = Gui.Design.SerializableFont.FromString(value); }
        }
        
        [Gui.Design.DisplayName("\r\r\r\r\rEnabled")]
        [Description("")]
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer")]
        public bool TimerEnabled
        {
            get { return timerEnabledFlag; }
            set { timerEnabledFlag = value; }
        }
        
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer"), 
        Gui.Design.DisplayName("\r\r\rX Offset (Pixels)")]
        [Description("")]
        public int TimerXO
        {
            get { return timerXOffset; }
            // Kept within -10000 to 10000 pixels: 12000 stores 10000, -15000 stores -10000.
            set { timerXOffset = Math.Min(10000, Math.Max(-10000, value)); }
        }
        [Gui.Design.DisplayName("Show percent")]
        [Description("Shows a percent value instead of absolute value.")]
        [Gui.Design.VisualizationOnly]
        [GridCategory("Timer")]
        public bool ShowPercent
        {
            // Unlike the numeric settings, this flag has no range to enforce and is stored as
            // given.
            get { return showPercent; }
            set { showPercent = value; }
        }
        #endregion
    }
}
