// Stand-in for Stan's Assets Android Native plug-in: the singleton base and Google Play Games.
// There is no Google Play here: connect() always succeeds and achievements are only printed.
using System;
using UnityEngine;

// One live component per type, on its own GameObject kept across scene loads; remade if destroyed.
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;

    public static T instance
    {
        get
        {
            if ((UnityEngine.Object)_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                _instance = go.AddComponent<T>();
                DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    public static T Instance { get { return instance; } }
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnectionResult
{
    public bool IsSuccess { get; private set; }

    internal GooglePlayConnectionResult(bool success) { IsSuccess = success; }
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    static GPConnectionState _state = GPConnectionState.STATE_DISCONNECTED;

    public static GPConnectionState state { get { return _state; } }

    public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

    public void connect()
    {
        _state = GPConnectionState.STATE_CONNECTED;
        if (ActionConnectionResultReceived != null) ActionConnectionResultReceived(new GooglePlayConnectionResult(true));
    }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    public void UnlockAchievementById(string achievementId) { Debug.Log("Achievement unlocked: " + achievementId); }
}

public class GooglePlayResult
{
    public GooglePlayResult(string code) { }
}
