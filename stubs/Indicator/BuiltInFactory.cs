// Stand-in for NinjaTrader 7: what the built-in indicators' factory methods share (one instance per input and arguments). Not NinjaTrader's code.
using System;
using System.Collections.Generic;
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
    public partial class Indicator
    {
        readonly List<IndicatorBase> hostBuiltInCache = new List<IndicatorBase>();

        T HostBuiltIn<T>(IDataSeries input, Func<T, bool> same, Action<T> setArguments) where T : IndicatorBase, new()
        {
            foreach (IndicatorBase cached in hostBuiltInCache)
            {
                T t = cached as T;
                if (t != null && t.Input == input && same(t)) return t;
            }
            var indicator = new T();
            indicator.BarsRequired = BarsRequired;
            indicator.CalculateOnBarClose = CalculateOnBarClose;
            indicator.MaximumBarsLookBack = MaximumBarsLookBack;
            indicator.Input = input;
            setArguments(indicator);
            Indicators.Add(indicator);
            indicator.SetUp();
            hostBuiltInCache.Add(indicator);
            return indicator;
        }
    }
}
