/*
 * Runs once at launch to prepare shared game state, then hands control to the Gameplay scene.
 * Start writes first-run defaults into GameConstant when no games have been played. It then starts
 * the tween, analytics, purchase and notification services and sorts the inspector-assigned
 * character, skateboard and mesh arrays into static lists by each object's unlock flag. Other
 * scenes read these static lists, so they are valid only after this Start has run, which
 * IsSplashDone marks. Start ends by launching the GoToGameplay coroutine, which sets up recording
 * and ad services and loads the gameplay scene after a short delay.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using SmartLocalization;
using UnityEngine.Cloud.Analytics;

public class Splash : MonoBehaviour {
	
	/// <summary>
	/// Designer-assigned prefabs; each object's name doubles as the key whose stored bool says
	/// whether it is unlocked.
	/// </summary>
	public GameObject[] SimpleCharacters;
	public GameObject[] SpecialCharacters;
	public GameObject[] Skateboards;
	public GameObject[] EasterEggCharacters;
	public GameObject AlCashSpreePrefab;
	public GameObject VaultPrefab;
	
	
	public Mesh[] CharacterModels;
	public Mesh[] EasterEggsModel;
	public Transform Character;
	public static int TotalPlayCount;
	
	Vector2 velocity = new Vector2(0, 0);
	
	/// <summary>
	/// Static so later scenes can read them without a reference to this component; Start replaces
	/// each with a new list, so loading this scene again rebuilds them instead of appending
	/// duplicates.
	/// </summary>
	public static List<GameObject> UnlockedCharacters;
	public static List<GameObject> LockedSimpleCharacters;
	public static List<GameObject> LockedSpecialCharacters;
	public static List<GameObject> AllCharacters;
	public static List<GameObject> EasterEggsCharacters;
	
	public static List<GameObject> UnlockedSkateboards;
	public  static List<GameObject> LockedSkateboards;
	public static List<GameObject> AllSkateboards ;
	
	public static GameObject AlCashSpree;
	public static GameObject Vault;
	
	public static List<Mesh> CharactersModel ;
	public static List<Mesh> EasterEggModels ;
	
	public static bool IsSplashDone = false;

	// Use this for initialization
	void Start () {
		IsSplashDone = true;
		HOTween.Init();
		
		UnlockedCharacters = new List<GameObject>();
		LockedSimpleCharacters = new List<GameObject>();
		LockedSpecialCharacters = new List<GameObject>();
		UnlockedSkateboards = new List<GameObject>();
		LockedSkateboards = new List<GameObject>();
		EasterEggsCharacters = new List<GameObject>();
		AllSkateboards = new List<GameObject>();
		AllCharacters = new List<GameObject>();
		CharactersModel = new List<Mesh>();
		EasterEggModels = new List<Mesh>();
		
		// Forced true on every launch, before the sorting loops below, so objects with these names
		// always land in the unlocked lists.
		GameConstant.SetBool("Reindeer",true);
		GameConstant.SetBool("Jolly Charm",true);
		
		// A zero gameplay count is treated as a first install: stored settings, the default
		// character and skateboard, and their unlock flags are written here.
		if(GameConstant.GameplayCount == 0)
		{
			GameConstant.IsSoundEnabled = true;
			GameConstant.IsFGAvailable = true;
			GameConstant.NextFGTime = 0;
			GameConstant.NextFGTotalTime = 0;
			GameConstant.NoOfFGGIiven = 0;
			GameConstant.NextECTime = -1;
			
			GameConstant.SetBool("Mac",true);
			GameConstant.SetBool("Random",true);
			GameConstant.SetBool("Purple Agile",true);
			
			GameConstant.CurrentCharName = "Mac";
			GameConstant.CurrentSkateName = "Purple Agile";
			GameConstant.IsRandomCharacterSelected = false;
			GameConstant.IsRandomSkateBoardSelected = false;
			GameConstant.IsTutOver = false;
			GameConstant.IsTutLoseScreenShown = false;
			GameConstant.IsUserDidInApp = false;
			
			GameConstant.IsReminderON = true;
			GameConstant.isGPLoggingAsked = false;
			
			// Maps the device language to a locale code stored as the current language; any
			// language not listed, including English, falls back to en-US, and Korean uses the
			// bare code ko.
			if(Application.systemLanguage == SystemLanguage.French)
			{
			   GameConstant.CurrentLanguage = "fr-FR";
			}
			else if(Application.systemLanguage == SystemLanguage.German)
			{
			   GameConstant.CurrentLanguage = "de-DE";
			}
			else if(Application.systemLanguage == SystemLanguage.Italian)
			{
			   GameConstant.CurrentLanguage = "it-IT";
			}
			else  if(Application.systemLanguage == SystemLanguage.Russian)
			{
			   GameConstant.CurrentLanguage = "ru-RU";
			}
			else if(Application.systemLanguage == SystemLanguage.Chinese)
			{
			   GameConstant.CurrentLanguage = "zh-CN";
			}
			else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
			   GameConstant.CurrentLanguage = "ja-JP";
			}
			else if(Application.systemLanguage == SystemLanguage.Korean)
			{
			   GameConstant.CurrentLanguage = "ko";
			}
			else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
			   GameConstant.CurrentLanguage = "es-ES";
			}
			else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
			   GameConstant.CurrentLanguage = "id-ID";
			}
			else if(Application.systemLanguage == SystemLanguage.Dutch)
			{
			   GameConstant.CurrentLanguage = "nl-NL";
			}
			else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
			   GameConstant.CurrentLanguage = "pt-BR";
			}
			else if(Application.systemLanguage == SystemLanguage.Polish)
			{
			   GameConstant.CurrentLanguage = "pl-PL";
			}
			else if(Application.systemLanguage == SystemLanguage.Turkish)
			{
			   GameConstant.CurrentLanguage = "tr-TR";
			}
			else if(Application.systemLanguage == SystemLanguage.Swedish)
			{
			   GameConstant.CurrentLanguage = "sv-SE";
			}
			else
			{
			  GameConstant.CurrentLanguage = "en-US";
			}
			
			DateTime now = DateTime.Now;
			// ToBinary packs the ticks and the DateTime kind into one long, so the stored string
			// can be turned back with long.Parse and DateTime.FromBinary.
			long ts = now.ToBinary();
			GameConstant.LastPlayedAt = ts.ToString();
		}
		
		string customEvent = "Opened";
		UnityAnalytics.StartSDK("YOUR_UNITY_ANALYTICS_APP_ID");
		UnityAnalytics.CustomEvent(customEvent, new Dictionary<string, object>
							   { { "Game", string.Empty } });
		inAppPurchases.init();
		
  		AndroidGoogleAnalytics.instance.StartTracking();
		
		AndroidGoogleAnalytics.instance.SendEvent(customEvent, "Game", string.Empty, 0);

		AndroidNotificationManager.instance.CancelAllLocalNotifications();
		AndroidNotificationManager.instance.CancelLocalNotification(GameConstant.NotificationID, true);
		AndroidNotificationManager.Instance.HideAllNotifications();
		
		GameConstant.IsEPRecordingOn = false;
		GameConstant.IsEPVideoRecorded = false;
		GameConstant.NextCBTime = -1;
		
		TotalPlayCount = 0;
		
		foreach(GameObject SimpleCharacter in SimpleCharacters)
		{
			if(GameConstant.GetBool(SimpleCharacter.name.ToString()))
			{
			  UnlockedCharacters.Add(SimpleCharacter);
				
			}
			else
			{
			  LockedSimpleCharacters.Add(SimpleCharacter);
			}
			AllCharacters.Add(SimpleCharacter);
			
		}
		
		foreach(GameObject SpecialCharacter in SpecialCharacters)
		{
			if(GameConstant.GetBool(SpecialCharacter.name.ToString()))
			{
			  UnlockedCharacters.Add(SpecialCharacter);
			}
			else
			{
			  LockedSpecialCharacters.Add(SpecialCharacter);
			}
			AllCharacters.Add(SpecialCharacter);
		}
		// Locked easter-egg characters go into no locked list; every one still enters
		// AllCharacters and EasterEggsCharacters.
		foreach(GameObject Character in EasterEggCharacters)
		{
			if(GameConstant.GetBool(Character.name.ToString()))
			{
				UnlockedCharacters.Add(Character);
			}
			AllCharacters.Add(Character);
			EasterEggsCharacters.Add(Character);
			
		}
		
		AlCashSpree = AlCashSpreePrefab;
		Vault = VaultPrefab;
		// These two characters appear in AllCharacters only once unlocked, unlike the array-based
		// characters, which are always listed.
		if(GameConstant.GetBool("Al Cash Spree"))
		{
			UnlockedCharacters.Add(AlCashSpreePrefab);
			AllCharacters.Add(AlCashSpreePrefab);
		}
		
		if(GameConstant.GetBool("Vault"))
		{
			UnlockedCharacters.Add(Vault);
			AllCharacters.Add(VaultPrefab);
		}
		
		foreach(GameObject Skateboard in Skateboards)
		{
			if(GameConstant.GetBool(Skateboard.name.ToString()))
			{
				UnlockedSkateboards.Add(Skateboard);
			}
			else
			{
			  LockedSkateboards.Add(Skateboard);
			}
			AllSkateboards.Add(Skateboard);
		}
		
		// Copied in inspector order, so an index into CharactersModel matches the order of the
		// CharacterModels array.
		foreach(Mesh mesh in CharacterModels)
		{
			CharactersModel.Add(mesh);
		}
			
		foreach(Mesh mesh in EasterEggsModel)
		{
			EasterEggModels.Add(mesh);
		}
		
		SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode();
		
		// Started by name, so renaming GoToGameplay breaks this call without a compile error.
		StartCoroutine("GoToGameplay");
		
	}

	
	/// <summary>
	/// Records whether gameplay recording is usable, starts ad services and interstitial caching,
	/// then after a 0.1 second wait plays the Fadeback tween and loads Gameplay synchronously.
	/// </summary>
	IEnumerator GoToGameplay()
	{
	   Everyplay.Initialize();
	   if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported()) 
		{
			GameConstant.IsEverplaySupported = true;
		}
	   else
	   {
			GameConstant.IsEverplaySupported = false;
		}
		
    	UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		UnityEngine.Advertisements.Advertisement.allowPrecache = true;
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
		yield return new WaitForSeconds(0.1f);
	   	HOTween.Play("Fadeback");
	   	Application.LoadLevel("Gameplay");
	}
	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
		
    }
	
	
}
