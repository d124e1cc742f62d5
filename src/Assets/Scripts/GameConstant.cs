/*
 * Keeps the game's settings and progress in PlayerPrefs behind static properties, each keyed by
 * the property's name or, for per-name flags, the prefab name. Every read supplies a default and
 * every write is saved at once. Ints default to 0 and strings to an empty string, except the
 * language, which defaults to en-US. Bools are stored as ints, 1 for true and 0 for false, so a
 * missing key or any stored value other than 1 reads as false.
 */
using UnityEngine;

// Everything that lasts between runs, kept in PlayerPrefs (bools as 0/1).
public static class GameConstant {
	/// <summary>
	/// A missing key reads as 0.
	/// </summary>
	static int GetInt (string key) { return PlayerPrefs.GetInt(key, 0); }
	/// <summary>
	/// Saving on each set means a read-modify-write such as TotalCoins += 3 is one read and one
	/// saved write.
	/// </summary>
	static void SetInt (string key, int value) { PlayerPrefs.SetInt(key, value); PlayerPrefs.Save(); }
	static string GetString (string key, string def) { return PlayerPrefs.GetString(key, def); }
	static void SetString (string key, string value) { PlayerPrefs.SetString(key, value); PlayerPrefs.Save(); }

	// Per-name flags: an unlocked character or skateboard, by its prefab name.
	public static bool GetBool (string name) { return GetInt(name) == 1; }
	/// <summary>
	/// Stored as 1 or 0; GetBool treats only 1 as true.
	/// </summary>
	public static void SetBool (string name, bool value) { SetInt(name, value ? 1 : 0); }

	/// <summary>
	/// Read as an empty string until first set.
	/// </summary>
	public static string CurrentCharName { get { return GetString("CurrentCharName", ""); } set { SetString("CurrentCharName", value); } }
	public static string CurrentSkateName { get { return GetString("CurrentSkateName", ""); } set { SetString("CurrentSkateName", value); } }
	public static string CurrentStuntPack { get { return GetString("CurrentStuntPack", ""); } set { SetString("CurrentStuntPack", value); } }
	public static string CurrentLanguage { get { return GetString("CurrentLanguage", "en-US"); } set { SetString("CurrentLanguage", value); } }
	public static string LastPlayedAt { get { return GetString("LastPlayedAt", ""); } set { SetString("LastPlayedAt", value); } }

	/// <summary>
	/// Counters read 0 until first set; HUD2 adds 3 coins per finished stunt and one play per ended
	/// run.
	/// </summary>
	public static int TotalCoins { get { return GetInt("TotalCoins"); } set { SetInt("TotalCoins", value); } }
	public static int GameplayCount { get { return GetInt("GameplayCount"); } set { SetInt("GameplayCount", value); } }
	public static int HighScore { get { return GetInt("HighScore"); } set { SetInt("HighScore", value); } }
	public static int NotificationID { get { return GetInt("NotificationID"); } set { SetInt("NotificationID", value); } }
	public static int NextFGTime { get { return GetInt("NextFGTime"); } set { SetInt("NextFGTime", value); } }
	public static int NextFGTotalTime { get { return GetInt("NextFGTotalTime"); } set { SetInt("NextFGTotalTime", value); } }
	public static int NoOfFGGIiven { get { return GetInt("NoOfFGGIiven"); } set { SetInt("NoOfFGGIiven", value); } }
	public static int NextECTime { get { return GetInt("NextECTime"); } set { SetInt("NextECTime", value); } }
	public static int NextCBTime { get { return GetInt("NextCBTime"); } set { SetInt("NextCBTime", value); } }

	/// <summary>
	/// Every flag reads false until set.
	/// </summary>
	public static bool IsSpecialcharacter { get { return GetBool("IsSpecialcharacter"); } set { SetBool("IsSpecialcharacter", value); } }
	public static bool IsTutOver { get { return GetBool("IsTutOver"); } set { SetBool("IsTutOver", value); } }
	public static bool IsTutLoseScreenShown { get { return GetBool("IsTutLoseScreenShown"); } set { SetBool("IsTutLoseScreenShown", value); } }
	public static bool IsSoundEnabled { get { return GetBool("IsSoundEnabled"); } set { SetBool("IsSoundEnabled", value); } }
	public static bool IsRandomCharacterSelected { get { return GetBool("IsRandomCharacterSelected"); } set { SetBool("IsRandomCharacterSelected", value); } }
	public static bool IsRandomSkateBoardSelected { get { return GetBool("IsRandomSkateBoardSelected"); } set { SetBool("IsRandomSkateBoardSelected", value); } }
	public static bool IsUserDidInApp { get { return GetBool("IsUserDidInApp"); } set { SetBool("IsUserDidInApp", value); } }
	public static bool StuntPack1Purchased { get { return GetBool("StuntPack1Purchased"); } set { SetBool("StuntPack1Purchased", value); } }
	public static bool StuntPack2Purchased { get { return GetBool("StuntPack2Purchased"); } set { SetBool("StuntPack2Purchased", value); } }
	public static bool StuntPack3Purchased { get { return GetBool("StuntPack3Purchased"); } set { SetBool("StuntPack3Purchased", value); } }
	public static bool StuntPack4Purchased { get { return GetBool("StuntPack4Purchased"); } set { SetBool("StuntPack4Purchased", value); } }
	public static bool StuntPack5Purchased { get { return GetBool("StuntPack5Purchased"); } set { SetBool("StuntPack5Purchased", value); } }
	public static bool isGPLoggingAsked { get { return GetBool("isGPLoggingAsked"); } set { SetBool("isGPLoggingAsked", value); } }
	public static bool IsGPLoggedIn { get { return GetBool("IsGPLoggedIn"); } set { SetBool("IsGPLoggedIn", value); } }
	public static bool IsFGAvailable { get { return GetBool("IsFGAvailable"); } set { SetBool("IsFGAvailable", value); } }
	public static bool IsEverplaySupported { get { return GetBool("IsEverplaySupported"); } set { SetBool("IsEverplaySupported", value); } }
	public static bool IsEPRecordingOn { get { return GetBool("IsEPRecordingOn"); } set { SetBool("IsEPRecordingOn", value); } }
	public static bool IsEPVideoRecorded { get { return GetBool("IsEPVideoRecorded"); } set { SetBool("IsEPVideoRecorded", value); } }
	public static bool IsReminderON { get { return GetBool("IsReminderON"); } set { SetBool("IsReminderON", value); } }
}
