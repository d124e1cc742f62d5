// Stand-in for Unity Ads (UnityEngine.Advertisements): accepts the calls and does nothing.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool allowPrecache { get; set; }
        public static void Initialize(string appId, bool testMode) { }
    }
}
