// Stand-in for NinjaTrader 7: built-in indicator WoodiesCCI, present only because NinjaTrader's generated Strategy wrappers name it; it computes nothing. Not NinjaTrader's code.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public class WoodiesCCI : Indicator
    {
        public int ChopIndicatorWidth { get; set; }
        public int NeutralBars { get; set; }
        public int Period { get; set; }
        public int PeriodEma { get; set; }
        public int PeriodLinReg { get; set; }
        public int PeriodTurbo { get; set; }
        public int SideWinderLimit0 { get; set; }
        public int SideWinderLimit1 { get; set; }
        public int SideWinderWidth { get; set; }
    }

    public partial class Indicator
    {
        public WoodiesCCI WoodiesCCI(IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            return HostBuiltIn<WoodiesCCI>(input, x => x.ChopIndicatorWidth == chopIndicatorWidth && x.NeutralBars == neutralBars && x.Period == period && x.PeriodEma == periodEma && x.PeriodLinReg == periodLinReg && x.PeriodTurbo == periodTurbo && x.SideWinderLimit0 == sideWinderLimit0 && x.SideWinderLimit1 == sideWinderLimit1 && x.SideWinderWidth == sideWinderWidth, x => { x.ChopIndicatorWidth = chopIndicatorWidth; x.NeutralBars = neutralBars; x.Period = period; x.PeriodEma = periodEma; x.PeriodLinReg = periodLinReg; x.PeriodTurbo = periodTurbo; x.SideWinderLimit0 = sideWinderLimit0; x.SideWinderLimit1 = sideWinderLimit1; x.SideWinderWidth = sideWinderWidth; });
        }
    }
}
