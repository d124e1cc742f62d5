// Stand-in for the Adjust SDK (com.adjust.sdk): accepts the calls and does nothing.
namespace com.adjust.sdk
{
    public class AdjustEvent
    {
        public AdjustEvent(string eventToken) { }
        public void setRevenue(double amount, string currency) { }
    }

    public static class Adjust
    {
        /// <summary>
        /// Does nothing here, whereas the real SDK sends the event.
        /// </summary>
        public static void trackEvent(AdjustEvent adjustEvent) { }
    }
}
