// Stand-in for the Chartboost SDK (ChartboostSDK): accepts the calls and does nothing.
namespace ChartboostSDK
{
    public class CBLocation
    {
        static readonly CBLocation _default = new CBLocation();
        public static CBLocation Default { get { return _default; } }
    }

    public static class Chartboost
    {
        /// <summary>
        /// Caches nothing, unlike Chartboost, which fetches and stores an ad for the location.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) { }
        public static void cacheMoreApps(CBLocation location) { }
    }
}
