// Stand-in for the GameAnalytics SDK: keeps each design event instead of sending it.
using System.Collections.Generic;

namespace GameAnalyticsSDK.Wrapper;

public static class GA_Wrapper
{
    public static readonly List<string> DesignEvents = new();

    public static void AddDesignEvent(string eventName) => DesignEvents.Add(eventName);
}
