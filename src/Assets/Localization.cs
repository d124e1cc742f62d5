/*
 * Fills the scene's text labels with strings from the SmartLocalization LanguageManager for the
 * current language. On Start it subscribes to the manager's language-change event and then asks it
 * to switch to GameConstant.CurrentLanguage. Each change event rewrites the labels from string
 * keys. Several labels share one key, and a few are built by joining two keys with a space. The
 * score heading's wording depends on how HUD2.Score compares with GameConstant.HighScore when the
 * event fires.
 */
using UnityEngine;
using SmartLocalization;

/// <summary>
/// Labels are assigned in the Inspector, and OnChangeLanguage dereferences each one it writes, so
/// those fields must not be left empty. Text_GrabIt is the exception: it is read only when
/// GameConstant.IsFGAvailable is true.
/// </summary>
public class Localization : MonoBehaviour
{
    /// <summary>
    /// TextMesh for the Tap to play label.
    /// </summary>
    public tk2dTextMesh Text_TapToPlay;

    /// <summary>
    /// TextMesh for the characters label.
    /// </summary>
    public tk2dTextMesh Text_Characters;

    /// <summary>
    /// TextMesh for the sound text label.
    /// </summary>
    public tk2dTextMesh Text_Sound;

    /// <summary>
    /// TextMesh for the language label.
    /// </summary>
    public tk2dTextMesh Text_Language;

    /// <summary>
    /// TextMesh for the language label.
    /// </summary>
    public tk2dTextMesh Text_Language2;

    public tk2dTextMesh Text_Credits;

    /// <summary>
    /// Text mesh for the credits screen.
    /// </summary>
    public tk2dTextMesh Text_CreditsScreen;

    /// <summary>
    /// TEXT MESH
    /// </summary>
    public tk2dTextMesh Text_RestorePurchase;

    public tk2dTextMesh Text_Skateboards;

    public tk2dTextMesh Text_Boards;

    public tk2dTextMesh Text_Stunts;

    public tk2dTextMesh Text_Stunts2;

    public tk2dTextMesh Text_Stunts3;

    public tk2dTextMesh Text_Deals;

    public tk2dTextMesh Text_Earncoins;

    public tk2dTextMesh Text_GetCharacters;

    public tk2dTextMesh Text_Reward;

    public tk2dTextMesh Text_GrabIt;

    public tk2dTextMesh Text_YouWon;

    public tk2dTextMesh Text_Coins;

    public tk2dTextMesh Text_YouWonBlack;

    public tk2dTextMesh Text_CoinsBlack;

    public tk2dTextMesh Text_Settings;

    public tk2dTextMesh Text_Share;

    public tk2dTextMesh Text_PauseText;  
	
	public tk2dTextMesh Text_FGNotification;
	
	public tk2dTextMesh Text_Videos;
	
    public tk2dTextMesh Text_SaveMe;

    public tk2dTextMesh Text_GoodDeal;

    public tk2dTextMesh Text_BestDeal;

    public tk2dTextMesh Text_VaultInfo;

    public tk2dTextMesh Text_Skip;

    public tk2dTextMesh Text_Buy100;

    public tk2dTextMesh Text_TopHighScoreText;

    public tk2dTextMesh Text_Coins1;

    public tk2dTextMesh Text_ChristmasSpecial;
			
	private void Start ()
	{
        LanguageManager languageManager = LanguageManager.Instance;
        // Subscribing before ChangeLanguage lets the event raised by that first switch reach this
        // component and fill the labels at startup.
        languageManager.OnChangeLanguage+=OnChangeLanguage;
        languageManager.ChangeLanguage( GameConstant.CurrentLanguage);
	}
	
    /// <summary>
    /// Runs on every language change and uses the manager passed in by the event. Keys are looked
    /// up as written, so a key must match the localization data exactly, including case (for
    /// example "Text_EarnCoins").
    /// </summary>
    void OnChangeLanguage(LanguageManager thisLanguageManager)
    {
        Text_TapToPlay.text = thisLanguageManager.GetTextValue("Text_TapToPlay");
        Text_Characters.text = thisLanguageManager.GetTextValue("Text_Characters");
        Text_Sound.text = thisLanguageManager.GetTextValue("Text_Sound");
        Text_Language.text = thisLanguageManager.GetTextValue("Text_Language");
        // Both language labels show the same key's text. The credits, stunts, "you won" and coin
        // labels also reuse shared keys.
        Text_Language2.text = thisLanguageManager.GetTextValue("Text_Language");
        Text_Credits.text = thisLanguageManager.GetTextValue("Text_Credits");
        Text_CreditsScreen.text = thisLanguageManager.GetTextValue("Text_Credits");
        Text_RestorePurchase.text = thisLanguageManager.GetTextValue("Text_RestorePurchase");
        Text_Skateboards.text = thisLanguageManager.GetTextValue("Text_Skateboards");
        Text_Boards.text = thisLanguageManager.GetTextValue("Text_Boards");
        Text_Stunts.text = thisLanguageManager.GetTextValue("Text_Stunts");
        Text_Stunts2.text = thisLanguageManager.GetTextValue("Text_Stunts");
        Text_Stunts3.text = thisLanguageManager.GetTextValue("Text_Stunts");
        Text_Deals.text = thisLanguageManager.GetTextValue("Text_Deals");
        Text_Earncoins.text = thisLanguageManager.GetTextValue("Text_EarnCoins");
        Text_GetCharacters.text = thisLanguageManager.GetTextValue("Text_GetCharacters");
        Text_Reward.text = thisLanguageManager.GetTextValue("Text_Reward");
		// Text_GrabIt is touched only when the feature flag is set, so without the flag the label
		// can keep its old text or stay unassigned.
		if(GameConstant.IsFGAvailable)
		{
            Text_GrabIt.text = thisLanguageManager.GetTextValue("Text_GrabIt");
		}
        Text_YouWon.text = thisLanguageManager.GetTextValue("Text_YouWon");
        Text_Coins.text = thisLanguageManager.GetTextValue("Text_Coins");
        Text_YouWonBlack.text = thisLanguageManager.GetTextValue("Text_YouWon");
        Text_CoinsBlack.text = thisLanguageManager.GetTextValue("Text_Coins");
        Text_Settings.text = thisLanguageManager.GetTextValue("Text_Settings");
        Text_PauseText.text = thisLanguageManager.GetTextValue("Text_PauseScreen");
        // The notification label reads the key "Text_NotifText", whose name differs from the
        // field's.
        Text_FGNotification.text = thisLanguageManager.GetTextValue("Text_NotifText");
        Text_Skip.text = thisLanguageManager.GetTextValue("Text_Skip");
        Text_VaultInfo.text = thisLanguageManager.GetTextValue("Text_VaultInfo");
        // Built by joining two translations, for example the "Text_Good" value, a space, then the
        // "Text_Deal" value. Word order is fixed by this line in every language.
        Text_GoodDeal.text = thisLanguageManager.GetTextValue("Text_Good") + " " + thisLanguageManager.GetTextValue("Text_Deal");
        Text_BestDeal.text = thisLanguageManager.GetTextValue("Text_Best") + " " + thisLanguageManager.GetTextValue("Text_Deal");
        Text_SaveMe.text = thisLanguageManager.GetTextValue("Text_SaveMe");
        Text_Videos.text = thisLanguageManager.GetTextValue("Text_Videos");
        Text_Buy100.text = thisLanguageManager.GetTextValue("Text_Buy100");   
        Text_Coins1.text = thisLanguageManager.GetTextValue("Text_Coins");
        Text_ChristmasSpecial.text = thisLanguageManager.GetTextValue("Text_ChristmasSpecial");

        // Uses >=, so a score equal to the stored high score gets the "Top" wording: Score 50 with
        // HighScore 50 gives "Top" + " " + "Score". The heading is set only inside this handler,
        // so later score changes leave it as it was until the language changes again.
        if (HUD2.Score>=GameConstant.HighScore)
        {
            // This branch reads LanguageManager.Instance instead of the handler's argument.
            Text_TopHighScoreText.text = LanguageManager.Instance.GetTextValue("Text_Top") + " " + LanguageManager.Instance.GetTextValue("Text_Score");
        }
        else
        {
            Text_TopHighScoreText.text = LanguageManager.Instance.GetTextValue("Text_High") + " " + LanguageManager.Instance.GetTextValue("Text_Score");
        }
    }
}
