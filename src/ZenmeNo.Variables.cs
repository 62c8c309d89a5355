#region Using declarations
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    public partial class ZenmeNo : Indicator
    {
        #region Variables

        // Settings - Bar Display
        private Color upBarFillColor = Color.LimeGreen;
        private int upBarFillOpacity = 50;
        private Color downBarFillColor = Color.Red;
        private int downBarFillOpacity = 50;
        private Color upBarOutlineColor = Color.LimeGreen;
        private Color downBarOutlineColor = Color.Red;
        /// <summary>
        /// LineOpacity is a private field despite its capital letter.
        /// </summary>
        private int LineOpacity = 100;
        private Color candleBackFill = Color.Gainsboro;
        private int ladderBodyWidth = 6;
        private bool useVolumeColor = false;
        private int opacityHigh = 100;
        private int opacityLow = 20;
        private Color markerColor = Color.DarkGray;
        /// <summary>
        /// The default spacing range is 5..250 pixels per bar; the minimum must stay at or below
        /// the maximum.
        /// </summary>
        private int minBarSpacePixels = 5;
        private int maxBarSpacePixels = 250;
        private int rightSideMarginMin = 50;
        private int rightSidePaddingMin = 10;
        private bool useNewScaling = false;
        private int offsetTicks = 2;
        private int bandWidthTicks = 40;
        private bool showBarToggles = false;

        // Settings - Chart Display
        private Color chartBackColor = Color.Black;
        private Color chartAxisColor = Color.White;
        private Color chartGridColor = Color.DimGray;
        private int chartButtonSize = 16;
        private int buttonTextSize = 8;

        // Settings - Print Display
        private bool printEnabled = true;
        private Color textColor = Color.White;
        /// <summary>
        /// Font(string, float) measures size in points, so this is 8-point Arial. Each Font holds a
        /// GDI handle owned by this class.
        /// </summary>
        private Font textFont = new Font("Arial", 8);
        private bool showVolumeNumbers = true;
        private bool currentBarEnabled = true;
        private bool showNetDelta = true;
        private string netDMode = "OliFlow";
        private Color dpColor = Color.LimeGreen;
        private Color dnColor = Color.Red;
        private Color dnuColor = Color.Gray;
        private int ndThreshold = 10;
        private int ndThreshold2 = 0;
        private int roundD = 0;
        private Font netDeltaFont = new Font("Arial", 8);
        private bool lastTradeHighlight = true;
        private Color lastTradeHighlightColor = Color.Yellow;
        private int lastTradeHighlightWidth = 2;
        private bool unfinishedAuctionsEnabled = true;
        private bool unfinishedAuctionsExtend = false;
        private bool magnetsEnabled = true;
        private bool magnetsExtend = false;
        private int magSpreadMax = 10;
        private int magSizeMin = 20;
        private Color signalsUfaColor = Color.Violet;
        private int signalsUfaOpacity = 50;
        private Color signalsMagColor = Color.Gold;
        private int signalsMagOpacity = 50;

        // Settings - Bid/Ask Imbalances
        private bool showImbalance = true;
        private bool showImbalanceDots = true;
        private bool showImbalanceFill = true;
        private bool showImbalanceTextEnabled = true;
        private double imbalanceOffset = 3;
        private double volumeQualifier = 50;
        private Color askFillColor = Color.DarkGreen;
        private int askFillOpacity = 50;
        private Color bidFillColor = Color.DarkRed;
        private int bidFillOpacity = 50;
        private Color textColorAsk = Color.Lime;
        private Color textColorBid = Color.Red;
        private FontStyle textStyle = FontStyle.Bold;
        private int textSizeIncrease = 0;
        private Color blocksColor = Color.Lime;
        private Color blocks2Color = Color.Red;
        /// <summary>
        /// blocksOpacity is a double, unlike the int opacities around it.
        /// </summary>
        private double blocksOpacity = 100;
        private string dotMode = "Dot";
        private int rsSize = 4;

        // Settings - Block Trades
        private bool showBlocks = true;
        private int blockSize = 50;
        private string arrowDisplayMode = "Triangle";
        private int arrowSize = 6;
        private Color ibAskColor3 = Color.Lime;
        private int opacityUp3 = 80;
        private Color ibBidColor3 = Color.Red;
        private int opacityDn3 = 80;

        // Settings - Washout Signals
        private bool washoutSignalsEnabled = true;
        /// <summary>
        /// The default of 3 sits inside the 0..1000 clamp applied by MinimumDecliningLevels.
        /// </summary>
        private int minimumDecliningLevels = 3;
        private bool highLowRangeFilter = true;
        private bool barDirectionFilter = false;
        private int arrowWidth = 6;
        /// <summary>
        /// The default fill opacity of 80 sits inside the 0..100 clamp applied by ArrowShade.
        /// </summary>
        private int arrowShade = 80;
        private int separation = 10;
        private Color colorArrowBuy = Color.Lime;
        private Color outlineArrowBuy = Color.DarkGreen;
        private Color colorArrowSell = Color.Red;
        private Color outlineArrowSell = Color.DarkRed;
        private bool labelsEnabled = false;
        private Font labelsFont = new Font("Arial", 8);
        private string longLabel = "Long";
        private string shortLabel = "Short";

        // Settings - Zones Display
        private bool imbalanceZonesEnabled = true;
        private bool momentumZonesEnabled = true;
        private int minZWidth = 3;
        private int tickLevelWidth = 2;
        private bool extendZonesRight = true;
        private bool showFreshZones = true;
        private bool showTestedZones = true;
        private bool showBrokenZones = false;
        private Color demandFreshFillColor = Color.Green;
        private Color demandFreshOutlineColor = Color.Lime;
        private int demandFreshFillOpacity = 40;
        private Color demandTestedFillColor = Color.DarkSeaGreen;
        private Color demandTestedOutlineColor = Color.DarkSeaGreen;
        private int demandTestedFillOpacity = 25;
        private Color demandBrokenFillColor = Color.DimGray;
        private Color demandBrokenOutlineColor = Color.Gray;
        private int demandBrokenFillOpacity = 10;
        private Color supplyFreshFillColor = Color.Firebrick;
        private Color supplyFreshOutlineColor = Color.Red;
        private int supplyFreshFillOpacity = 40;
        private Color supplyTestedFillColor = Color.RosyBrown;
        private Color supplyTestedOutlineColor = Color.RosyBrown;
        private int supplyTestedFillOpacity = 25;
        private Color supplyBrokenFillColor = Color.DimGray;
        private Color supplyBrokenOutlineColor = Color.Gray;
        private int supplyBrokenFillOpacity = 10;
        private bool zonesTestedMarkerEnabled = true;
        private Color testedMarkerColor = Color.Yellow;
        private int testedMarkerOpacity = 100;
        private int testedMarkerWidth = 2;
        private bool zonesTestedShadingEnabled = true;

        // Settings - Levels (Pivots)
        private bool pivotLinesEnabled = true;
        private bool levelsEnabled = true;
        private bool historicalLevelsEnabled = false;
        private int ticksMove = 8;
        private Color colorPivotResistance = Color.Red;
        private Color colorPivotSupport = Color.LimeGreen;
        private DashStyle lineDashStyle = DashStyle.Dash;
        private int lineWidth = 1;
        private int pivotsOpacity = 80;

        // Settings - Levels (Value Area)
        private bool compAllLevelsEnabled = true;
        private bool compPocEnabled = true;
        private bool compVa1Enabled = true;
        private bool compVa2Enabled = false;
        private bool compVwapEnabled = true;

        // Settings - Profile (All)
        private int valueAreaPercent = 70;
        /// <summary>
        /// The second value-area percent defaults wider than the first: 90 against 70.
        /// </summary>
        private int valueArea2Percent = 90;

        // Settings - Profile (Composite)
        private bool compositeEnabled = true;
        private bool currentProfileEnabled = true;
        private bool historicalProfilesEnabled = true;
        private string compositeType = "Day";
        /// <summary>
        /// TimeSpan(9, 30, 0) is hours, minutes and seconds, so this is 09:30:00.
        /// </summary>
        private TimeSpan resetTimeSpan = new TimeSpan(9, 30, 0);
        private int resetIntervalMinutes = 60;
        private int compLength = 150;
        private string compositeProfileDisplayMode = "Numbers";
        private string compositeProfileHorizontalDisplay = "Right";
        private bool compositeAdjustMargin = true;
        private bool compositeDrawOnTop = false;
        private bool drawVolumeNumbers = true;
        private bool compLineExtendEnabled = false;
        private bool compLineLabels = true;
        private int compositeLineWidth = 2;
        private int compositeFillOpacity = 10;
        private int compositeHistogramOpacity = 50;
        private Color compositeHistogramFillColor = Color.Gray;
        private Color compositeHistogramVaColor = Color.Silver;
        private Color compositeHistogramPocColor = Color.Orange;
        private Color histogramVwapColor = Color.Magenta;
        private Color histogramVahColor = Color.LimeGreen;
        private Color histogramValColor = Color.Red;
        private Color compositeHistogramClusterColor = Color.CornflowerBlue;
        private Color compositeHistogramNumberColor = Color.White;

        // Settings - Profile (Bar)
        private bool barCompositeEnabled = true;
        private bool currentBarProfileEnabled = true;
        private bool displayPoc = true;
        private bool displayVa = true;
        private bool displayVwap = false;
        private bool displayCluster = false;
        private int barHistogramWidth = 20;
        private int barOpacity = 50;
        private int clusterBoxOpacity = 30;
        private Color barFillColor = Color.Gray;
        private Color barPocColor = Color.Orange;
        private Color barVaColor = Color.Silver;
        private Color barVahColor = Color.LimeGreen;
        private Color barValColor = Color.Red;
        private Color barVwapColor = Color.Magenta;
        private Color barClusterColor = Color.CornflowerBlue;
        private Color clusterBoxColor = Color.CornflowerBlue;

        // Settings - Profile (Manual)
        private string manualProfileDisplayMode = "Numbers";
        private string manualProfileHorizontalDisplay = "Left";
        private bool manualDrawOnTop = false;
        private bool manualLevelLabels = true;
        private int manualLineWidth = 2;
        private Color manualFillColor = Color.SlateGray;
        private int manualFillOpacity = 10;
        private Color manualOutlineColor = Color.DarkGray;
        private Color manualHistogramFillColor = Color.Gray;
        private int manualHistogramOpacity = 50;
        private Color manualHistogramClusterColor = Color.CornflowerBlue;
        private Color manualHistogramPocColor = Color.Orange;
        private Color manualHistogramVaColor = Color.Silver;
        private Color manualHistogramVahColor = Color.LimeGreen;
        private Color manualHistogramValColor = Color.Red;
        private Color manualHistogramVwapColor = Color.Magenta;

        // Settings - Market Depth Display
        private bool depthEnabled = true;
        private int maxDepthLevels = 10;
        private int invLength = 100;
        private bool displayTotal = true;
        private string depthTotalMode = "Total";
        private Color depthTextColor = Color.White;
        private Color askNormalFillColor = Color.DodgerBlue;
        private Color askLargestFillColor = Color.Blue;
        private Color askOutlineColor = Color.DeepSkyBlue;
        private int depthAskFillOpacity = 50;
        private Color bidNormalFillColor = Color.IndianRed;
        private Color bidLargestFillColor = Color.Red;
        private Color bidOutColor = Color.LightCoral;
        private int depthBidFillOpacity = 50;

        // Settings - Ribbon (Totals)
        private bool ribbonEnabled = true;
        private bool ribbonTotalVolume = true;
        private bool ribbonBarVolume = true;
        private bool ribbonTotalDelta = true;
        private bool ribbonBarDelta = true;
        private string barDeltaMode = "OliFlow";
        private Color ribbonUpColor = Color.LimeGreen;
        private Color ribbonDownColor = Color.Red;
        private Color ribbonNeutralColor = Color.Gray;
        private Color ribbonVolumeColor = Color.Silver;

        // Settings - Timer
        private bool timerEnabledFlag = false;
        private string timerDisplayMode = "Always";
        private bool showPercent = false;
        private Color defaultColor = Color.White;
        private int timerOpacity = 100;
        private Font timerFont = new Font("Arial", 10);
        private int timerXOffset = 0;
        private bool alert1Enabled = false;
        private Color alert1Color = Color.Orange;
        private int alert1Seconds = 10;
        private string alertWavFile = "Alert1.wav";

        // Settings - Volume Averages Set 1
        private bool set1Enabled = true;
        private bool set1PocEnabled = true;
        private bool set1VwapEnabled = true;
        private bool set1ClusterEnabled = true;
        private int set1Period = 20;
        private string set1MaType = "SMA";
        private Color set1PocColor = Color.Orange;
        private DashStyle set1PocDashStyle = DashStyle.Solid;
        private int set1PocWidth = 2;
        private Color set1VwapColor = Color.Magenta;
        private DashStyle set1VwapDashStyle = DashStyle.Solid;
        private int set1VwapWidth = 2;
        private Color set1ClusterColor = Color.CornflowerBlue;
        private DashStyle set1ClusterDashStyle = DashStyle.Solid;
        private int set1ClusterWidth = 1;
        private Color set1ClusterFillColor = Color.CornflowerBlue;
        private int set1ClusterOpacity = 20;

        // Settings - Volume Averages Set 2
        private bool set2Enabled = true;
        private bool set2PocEnabled = true;
        private bool set2VwapEnabled = true;
        private bool set2ClusterEnabled = true;
        private int set2Period = 50;
        private string set2MaType = "EMA";
        private Color set2PocColor = Color.DarkOrange;
        private DashStyle set2PocDashStyle = DashStyle.Dash;
        private int set2PocWidth = 2;
        private Color set2VwapColor = Color.Violet;
        private DashStyle set2VwapDashStyle = DashStyle.Dash;
        private int set2VwapWidth = 2;
        private Color set2ClusterColor = Color.SlateBlue;
        private DashStyle set2ClusterDashStyle = DashStyle.Dash;
        private int set2ClusterWidth = 1;
        private Color set2ClusterFillColor = Color.SlateBlue;
        private int set2ClusterOpacity = 20;

        // Data mode, name and fixed settings
        private string modeLabel = "Tick";
        private string indicatorName = "ZenmeNo";
        private string instrumentFilter = null;
        private TimeSpan startTimeSpan = new TimeSpan(9, 30, 0);
        /// <summary>
        /// startHour is a separate field from startTimeSpan. Editing one does not update the other,
        /// though both default to hour 9.
        /// </summary>
        private int startHour = 9;
        private int percentInput = 0;
        private double percentValue = 0d;
        private bool restrictToBarRange = false;
        private bool useBidAsk = false;
        private int maxProfileWidth = 20;
        private int profileOffset = 1;
        private int columnWidth = 3;
        private int rowHeight = 6;
        private int marginSize = 2;

        // Chart style colours (restored on termination) and brush colours
        private Color chartStylePenColor = Color.Black;
        private Color chartStylePen2Color = Color.Black;
        private Color chartStyleUpColor = Color.LimeGreen;
        private Color chartStyleDownColor = Color.Red;
        private Color upColor = Color.LimeGreen;
        private Color downColor = Color.Red;
        private Color neutralColor = Color.Gray;
        private Color checkedColor = Color.LightSkyBlue;
        private Color checkedTextColor = Color.Black;
        private Color uncheckedColor = Color.WhiteSmoke;
        private Color uncheckedTextColor = Color.DimGray;

        // Series (created in Initialize)
        private DataSeries accumulationSeries = null;
        /// <summary>
        /// Every series here stays null until it is created; reading one earlier throws
        /// NullReferenceException.
        /// </summary>
        private DataSeries askTotalSeries = null;
        private DataSeries averageGainSeries = null;
        private DataSeries clusterBottomSeries = null;
        private DataSeries upperSeries = null;
        private DataSeries longSignalSeries = null;
        private DataSeries profileVahSeries = null;
        private DataSeries bidTotalSeries = null;
        private DataSeries clusterBottomLongAverage = null;
        /// <summary>
        /// shortSignalsSeries, shortSignalSeries, shortSignalsAllSeries and shortSignalAllSeries
        /// are four separate fields, and the long names pair up the same way. Check the exact
        /// spelling before using one.
        /// </summary>
        private DataSeries shortSignalsSeries = null;
        private DataSeries profileVwapSeries = null;
        private DataSeries vwapSeries = null;
        private DataSeries barDirectionSeries = null;
        private DataSeries trapLongSeries = null;
        private DataSeries profilePocSeries = null;
        private DataSeries clusterBottomShortAverage = null;
        private DataSeries clusterTopLongAverage = null;
        private DataSeries clusterTopOffsetLongAverage = null;
        private DataSeries clusterTopOffsetSeries = null;
        private DataSeries clusterTopSeries = null;
        private DataSeries clusterTopShortAverage = null;
        private DataSeries shortSignalsAllSeries = null;
        private DataSeries pocLongAverage = null;
        private DataSeries cumulativeDelta = null;
        private DataSeries profileStartBarSeries = null;
        private DataSeries swingMarkerSeries = null;
        private DataSeries barDeltaSeries = null;
        private DataSeries profileValSeries = null;
        private DataSeries downFlowSeries = null;
        private DataSeries longSignalsAllSeries = null;
        private DataSeries shortSignalAllSeries = null;
        /// <summary>
        /// FlowSeries and flowSeries are two different fields, because C# names are case-sensitive.
        /// </summary>
        private DataSeries FlowSeries = null;
        private DataSeries flowSeries = null;
        private DataSeries gainSeries = null;
        private DataSeries highLevelSeries = null;
        private DataSeries highSeries = null;
        private DataSeries clusterTopOffsetShortAverage = null;
        private DataSeries leftSeries = null;
        private DataSeries longSignalAllSeries = null;
        private DataSeries longSignalsSeries = null;
        private DataSeries lossSeries = null;
        private DataSeries lowerSeries = null;
        private DataSeries lowLevelSeries = null;
        private DataSeries lowSeries = null;
        private DataSeries profileVal2Series = null;
        private DataSeries midSeries = null;
        private DataSeries minimumSeries = null;
        private DataSeries momentumSeries = null;
        private DataSeries profileVah2Series = null;
        private DataSeries supplyZoneBottomSeries = null;
        private DataSeries oscillatorSeries = null;
        private DataSeries pocSeries = null;
        private DataSeries pocShortAverage = null;
        private DataSeries reversalBarSeries = null;
        private DataSeries vwapShortAverage = null;
        /// <summary>
        /// PrimarySeries and SecondarySeries are private fields despite their capital letters.
        /// </summary>
        private DataSeries PrimarySeries = null;
        private DataSeries rangeSeries = null;
        private DataSeries rateSeries = null;
        private DataSeries ratioSeries = null;
        private DataSeries rightSeries = null;
        private DataSeries SecondarySeries = null;
        private DataSeries vwapLongAverage = null;
        private DataSeries signalSeries = null;
        private DataSeries smoothedSeries = null;
        private DataSeries barLowSeries = null;
        private DataSeries shortSignalSeries = null;
        private DataSeries barHighSeries = null;
        private DataSeries trapMarkerSeries = null;
        private DataSeries trapShortSeries = null;
        private DataSeries U1vuXgAsck = null;
        private DataSeries upFlowSeries = null;
        private DataSeries volumeSeries = null;
        private DataSeries volumeSumSeries = null;
        private DataSeries demandZoneTopSeries = null;

        // Collections
        private Dictionary<int, VolumeProfileS> profiles = new Dictionary<int, VolumeProfileS>();
        /// <summary>
        /// Dictionary iteration order is not defined, so nothing may rely on the order of these
        /// entries.
        /// </summary>
        private Dictionary<int, VolumeProfileS> barProfiles = new Dictionary<int, VolumeProfileS>();
        private Dictionary<string, VolumeProfileS> volumeProfiles = new Dictionary<string, VolumeProfileS>();
        /// <summary>
        /// SortedDictionary keeps prices ascending, so iteration runs from the lowest to the
        /// highest price.
        /// </summary>
        private SortedDictionary<double, VolumeAtBA> volumeAtPrice = new SortedDictionary<double, VolumeAtBA>();
        /// <summary>
        /// Lookups need the exact same double. A price rebuilt through arithmetic can miss an
        /// existing key and create a second entry for the same level.
        /// </summary>
        private SortedList<double, PrintLevelDetails> currentPrintLevels = new SortedList<double, PrintLevelDetails>();
        private Dictionary<int, SortedList<double, PrintLevelDetails>> printLevelsByBar = new Dictionary<int, SortedList<double, PrintLevelDetails>>();
        private Dictionary<int, BarTotal> barTotals = new Dictionary<int, BarTotal>();
        private BarTotal barTotal = null;
        private List<double> askImbalancePrices = new List<double>();
        private List<double> bidImbalancePrices = new List<double>();
        private Dictionary<int, SortedList<double, int>> unfinishedAuctionLevels = new Dictionary<int, SortedList<double, int>>();
        private Dictionary<int, SortedList<double, int>> magnetLevels = new Dictionary<int, SortedList<double, int>>();
        /// <summary>
        /// These caches are keyed by exact doubles as well, so a key must come from the same
        /// rounding as the one stored.
        /// </summary>
        private Dictionary<double, long> askLevelCache = new Dictionary<double, long>();
        private Dictionary<double, long> bidLevelCache = new Dictionary<double, long>();
        private List<DepthLevel> askLevels = new List<DepthLevel>();
        private List<DepthLevel> bidLevels = new List<DepthLevel>();
        private Dictionary<int, List<Zone>> supplyZones = new Dictionary<int, List<Zone>>();
        private Dictionary<int, List<Zone>> demandZones = new Dictionary<int, List<Zone>>();
        private Dictionary<int, List<Zone>> gapDownZones = new Dictionary<int, List<Zone>>();
        private Dictionary<int, List<Zone>> gapUpZones = new Dictionary<int, List<Zone>>();
        /// <summary>
        /// These collections are sorted by their int key, so iteration always runs from the
        /// smallest key upward.
        /// </summary>
        private SortedDictionary<int, double> swingHighs = new SortedDictionary<int, double>();
        private SortedDictionary<int, double> swingLows = new SortedDictionary<int, double>();
        private SortedDictionary<int, double> crossedSwings = new SortedDictionary<int, double>();
        private SortedDictionary<int, int> brokenSwingHighs = new SortedDictionary<int, int>();
        private SortedDictionary<int, int> brokenSwingLows = new SortedDictionary<int, int>();
        private List<double> tickPrices = new List<double>();
        private SortedDictionary<double, double> priceLevels = new SortedDictionary<double, double>();
        private Dictionary<double, PriceBox> priceBoxes = new Dictionary<double, PriceBox>();
        private SortedList<double, ButtonZ> chartButtons = new SortedList<double, ButtonZ>();
        private List<int> highlightedBars = new List<int>();
        private List<int> profileBars = new List<int>();
        private Dictionary<string, int> profileClickCounts = new Dictionary<string, int>();
        private Dictionary<string, int> profileExtendCounts = new Dictionary<string, int>();
        private Dictionary<string, int> extendedProfiles = new Dictionary<string, int>();
        private List<IHorizontalLine> horizontalLines = new List<IHorizontalLine>();
        private List<string> rectangleTags = new List<string>();
        private List<Point> upperPoints = new List<Point>();
        private List<Point> lowerPoints = new List<Point>();
        private List<Point> valueAreaPoints = new List<Point>();
        /// <summary>
        /// These ArrayLists start null, unlike the collections above, so each must be created
        /// before use.
        /// </summary>
        private ArrayList upperLevels = null;
        private ArrayList lowerLevels = null;
        private ArrayList pivotLevels = null;
        private ArrayList sessionLevels = null;

        // GDI objects
        private SolidBrush backgroundBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// This class owns these brushes, pens, fonts and formats. Each holds a native GDI handle
        /// that Dispose releases, and one replaced without Dispose keeps its handle until
        /// finalization.
        /// </summary>
        private SolidBrush backgroundBrush2 = new SolidBrush(Color.DimGray);
        private SolidBrush axisBrush = new SolidBrush(Color.White);
        /// <summary>
        /// Alpha 153 of 255 makes a 60% opaque white (153 / 255 = 0.6), drawn 3 pixels wide.
        /// </summary>
        private Pen buttonHighlightPen = new Pen(Color.FromArgb(153, Color.White), 3f);
        private Pen buttonBorderPen = new Pen(Color.White, 1f);
        private Font labelFont = new Font("Arial", 8);
        private StringFormat stringFormat = new StringFormat();
        /// <summary>
        /// NoClip lets text draw past its layout rectangle. The four formats differ only in
        /// horizontal alignment and are all centred vertically.
        /// </summary>
        private StringFormat bannerTextFormat = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private StringFormat leftTextFormat = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        private StringFormat rightTextFormat = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private StringFormat centerTextFormat = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// Starts as an empty array rather than null, so loops over it run zero times until it is
        /// filled.
        /// </summary>
        private Brush[] levelBrushes = new Brush[0];
        private SolidBrush defaultBrush = null;
        private SolidBrush upBrush = null;
        private SolidBrush downBrush = null;
        private SolidBrush neutralBrush = null;
        private Pen linePen = null;
        private StringFormat leftFormat = null;
        private StringFormat centerFormat = null;
        private Font titleFont = null;
        private TextPosition labelPosition = TextPosition.BottomLeft;
        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that owns its message loop, not on a
        /// pool thread.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer = null;
        private ATR atrIndicator = null;

        // Chart and mouse state
        private Rectangle chartBounds = Rectangle.Empty;
        /// <summary>
        /// Rectangle.Empty has zero width and height until real chart bounds are assigned.
        /// </summary>
        private double minPrice = 0d;
        private double maxPrice = 0d;
        /// <summary>
        /// The ChartPoint is created at construction, so mousePoint is never null.
        /// </summary>
        private ChartPoint mousePoint = new ChartPoint();
        private string hoveredButtonText = string.Empty;
        private string selectedProfileKey = string.Empty;
        /// <summary>
        /// -1 marks that no zone is selected, since bar indexes start at 0.
        /// </summary>
        private int selectedZoneBar = -1;
        private double selectedZoneTop = 0d;
        private double selectedZoneBottom = 0d;
        private int barsBackOffset = 0;
        private int profileAction = 0;
        private bool barToggleRequested = false;
        private bool lockToggleRequested = false;
        private bool profileToggleRequested = false;
        private bool isLocked = false;
        private bool isDrawing = false;
        private bool isPlacingUpperPoint = false;
        private bool isPlacingLowerPoint = false;
        /// <summary>
        /// DateTime.MinValue marks a time not yet set; any real time compares later than it.
        /// </summary>
        private DateTime lastClickTime = DateTime.MinValue;
        private int clickStep = 0;
        private DateTime lastUpdateTime = DateTime.MinValue;
        /// <summary>
        /// BarIndex is a private field despite its capital letter.
        /// </summary>
        private int BarIndex = 0;
        private int upperPointBar = 0;
        private int lowerPointBar = 0;
        private double lowerPointPrice = 0d;
        private double upperPointPrice = 0d;
        private string priceFormat = string.Empty;
        private int tickDecimals = 0;
        private int requiredRightMargin = 0;
        private int lastBarPainted = 0;
        private int compositeMarginOffset = 0;
        private int profileButtonOffsetY = 0;
        private int profileButtonOffsetX = 0;
        private float volumeFontShrink = 0f;
        private bool useValueAreaColor = false;
        private bool profileBackgroundDrawn = false;
        private Rectangle drawRect = Rectangle.Empty;
        private Rectangle profileButtonRect = Rectangle.Empty;
        private Rectangle profileButton2Rect = Rectangle.Empty;
        private Font volumeFont = null;
        private StringFormat volumeTextFormat = null;
        private int leftDisplayX = 0;
        private int profileHeight = 0;
        private int outlineX = 0;
        private int profileEndX = 0;
        private int priceY = 0;
        private int profileLeft = 0;
        private int profileTop = 0;
        private int profileWidth = 0;
        private int levelTop = 0;
        private int levelHeight = 0;
        private int levelWidth = 0;
        private int levelBottom = 0;
        private int profileStartX = 0;

        // Bar processing state
        private bool isTargetInstrument = false;
        private bool repaintRequested = false;
        private bool periodChecked = false;
        private bool isTickBuiltRange = false;
        private bool isMinutePeriod = false;
        private bool isAtLastBar = false;
        private int barOffset = 0;
        private bool newBarPending = false;
        private bool realtimeBarStarted = false;
        private int startBarIndex = 0;
        private int profileStartBar = 0;
        private double lastTotalVolume = 0d;
        private double lastBarVolume = 0d;
        /// <summary>
        /// lastVolume is a long, while the tick volume counters below are int and wrap past
        /// 2,147,483,647.
        /// </summary>
        private long lastVolume = 0L;
        private int tickDirection = 0;
        private DateTime currentBarTime = DateTime.MinValue;
        private DateTime previousBarTime = DateTime.MinValue;
        private DateTime nextResetTime = DateTime.MinValue;
        private DateTime sessionStartTime = DateTime.MinValue;
        private DateTime sessionStart = DateTime.MinValue;
        private bool trackingHigh = true;
        private bool trackingLow = false;
        private int swingHighBar = 0;
        private int swingLowBar = 0;
        private double swingHighPrice = 0d;
        private double swingLowPrice = 0d;
        private int upCount = 0;
        private int downCount = 0;
        private int downTickVolume = 0;
        private int upTickVolume = 0;
        private int neutralVolume = 0;
        private int previousVolume = 0;
        private bool trapFiltersPassed = false;
        private int zoneCount = 0;
        private double zoneTicksTotal = 0d;

        // Flags and labels set once and otherwise unused
        private bool alertsEnabled = false;
        private bool alertOnTouch = false;
        private bool overlayEnabled = false;
        private bool isReady = false;
        private bool hasPlots = false;
        private bool showGrid = false;
        private bool labelVisible = false;
        private bool isFirstBar = false;
        private bool hasLastBar = false;
        private bool showFirstLevel = false;
        private bool showFourthLevel = false;
        private bool showSecondLevel = false;
        private bool showThirdLevel = false;
        private bool showFifthLevel = false;
        private int barCounter = 0;
        private int labelIndex = 0;
        private int lastBarIndex = 0;
        private int lookbackCount = 0;
        private string firstLabel = string.Empty;
        private string secondLabel = string.Empty;

        // Context menu
        private ToolStripMenuItem contextMenu = null;
        /// <summary>
        /// Menu items stay null until the context menu is built.
        /// </summary>
        private ToolStrip toolStrip = null;
        private ComboBoxHost set1MaTypeItem = null;
        private ComboBoxHost set2MaTypeItem = null;
        private ComboBoxHost compositeTypeItem = null;
        private NumericMenuItem percentItem = null;
        private NumericMenuItem startHourItem = null;
        private NumericMenuItem set1PeriodItem = null;
        private NumericMenuItem set2PeriodItem = null;
        private NumericMenuItem resetHourItem = null;
        private NumericMenuItem resetMinuteItem = null;
        private NumericMenuItem resetIntervalItem = null;
        #endregion
    }
}
