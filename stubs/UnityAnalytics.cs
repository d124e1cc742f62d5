// Stand-in for Unity Analytics (UnityEngine.Cloud.Analytics): accepts the calls and does nothing.
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Only Ok exists here; Unity's AnalyticsResult also has failure values such as NotInitialized.
    /// </summary>
    public enum AnalyticsResult { Ok }

    public static class UnityAnalytics
    {
        public static AnalyticsResult StartSDK(string appId) { return AnalyticsResult.Ok; }
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData) { return AnalyticsResult.Ok; }
        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receipt, string signature) { return AnalyticsResult.Ok; }
    }
}
