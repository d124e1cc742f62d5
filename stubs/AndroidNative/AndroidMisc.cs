// Stand-in for Stan's Assets Android Native: analytics, notifications and immersive mode
// (silent), the share intent and message pop-up (printed to the console).
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
    public void StartTracking() { }
    public void SendEvent(string category, string action, string label, long value) { }
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
    public void CancelAllLocalNotifications() { }
    public void CancelLocalNotification(int id, bool clearFromPrefs) { }
    public void HideAllNotifications() { }
}

public class ImmersiveMode : SA_Singleton<ImmersiveMode>
{
    public void EnableImmersiveMode() { }
}

public class AndroidSocialGate
{
    /// <summary>
    /// Only logs, whereas the real plugin opens Android's share chooser.
    /// </summary>
    public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
    {
        Debug.Log("Share: " + caption + ": " + message);
    }
}

public class AndroidMessage
{
    public static AndroidMessage Create(string title, string message)
    {
        Debug.Log(title + ": " + message);
        return new AndroidMessage();
    }
}
