using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace StringPool
{
    // The indicator's string table: every text the indicator reads by number.
    public static class StringTable
    {
        /// <summary>
        /// The keys are sparse ids, not indexes, so an entry is found only by its exact number.
        /// Several converter values are stored here too, such as OliFlow at 7144 and Right at 6920.
        /// </summary>
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
        {
            { 1274, "Tick" }, { 1286, "Second" }, { 1302, "Cluster Low 1" }, { 1318, "Cluster High 1" },
            { 1334, "+" }, { 1340, "VWAP 1" }, { 1358, "POC 1" }, { 1374, "Cluster Low 2" },
            { 1390, "Cluster High 2" }, { 1406, "VWAP 2" }, { 1424, "POC 2" }, { 1440, "Profile POC" },
            { 1464, "Profile VWAP" }, { 1488, "Profile VAH" }, { 1512, "Profile VAL" }, { 1536, "Profile VAH2" },
            { 1560, "Profile VAL2" }, { 1584, "Marker" }, { 1610, "S" }, { 1616, "Scaling" },
            { 1630, "^" }, { 1636, "Top / Bottom Margin" }, { 1678, "v" }, { 1684, ">" },
            { 1690, "Right Margin" }, { 1718, "<" }, { 1724, "Scaling Height" }, { 1748, "-" },
            { 1754, "U" }, { 1760, "Unfinished Auctions" }, { 1802, "M" }, { 1808, "Magnets" },
            { 1826, "ND" }, { 1834, "Net Delta" }, { 1856, "TT" }, { 1864, "Washout Signals" },
            { 1898, "MD" }, { 1906, "Market Depth" }, { 1934, "CP" }, { 1942, "Profile (Composite)" },
            { 1984, "R" }, { 1990, "Ribbon" }, { 2006, "PV" }, { 2014, "Levels (Pivots)" },
            { 2048, "VA" }, { 2056, "Levels (Value Area)" }, { 2098, "IZ" }, { 2106, "Zones (Imbalance)" },
            { 2144, "MZ" }, { 2152, "Zones (Momentum)" }, { 2188, "Minute" }, { 2204, "E-" },
            { 2212, "N" }, { 2218, "ZenmeNo" }, { 2796, "RibbonEnabled" }, { 3026, "ValueAreaLevelsEnabled" },
            { 3072, "POC" }, { 3116, "VWAP" }, { 3252, "PivotLevelsEnabled" }, { 3432, "ImbalanceZonesEnabled" },
            { 3462, "MomentumZonesEnabled" }, { 3494, "Day" }, { 3504, "Time" }, { 3822, "SMA" },
            { 4178, "MagnetsEnabled" }, { 4236, "MagnetsExtend" }, { 4264, "UnfinishedAuctionsEnabled" }, { 4346, "UnfinishedAuctionsExtend" },
            { 4692, "MarketDepthEnabled" }, { 4722, "CompositeProfileEnabled" }, { 5396, "NetDeltaEnabled" }, { 5896, "WashoutSignalsEnabled" },
            { 6920, "Right" }, { 6934, "Left" }, { 6968, "Polygon" }, { 7130, "Range" },
            { 7144, "OliFlow" }, { 7162, "TImeAndSales" }, { 7176, "{ESC}" }, { 7362, "Top" },
            { 7372, "Bottom" }, { 7426, "0" }, { 7432, "VAH" }, { 7442, "VAL" },
            { 7458, "Height" }, { 7842, " " }, { 9046, "Volume" }, { 9062, "Week" },
            { 9074, "Month" }, { 9088, "Year" },
        };

        /// <summary>
        /// NoInlining keeps every lookup a real call. An id missing from the table makes the
        /// indexer throw KeyNotFoundException, and there is no fallback text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(int id)
        {
            return strings[id];
        }
    }
}

namespace Stubs
{
    public static class StubHelper
    {
        /// <summary>
        /// The body is empty. NoInlining stops the JIT from inlining it, so each call to it remains
        /// a call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoNothing()
        {
        }
    }
}
