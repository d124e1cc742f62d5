/*
 * Drives the store screen, which has four tabs: skateboards, stunt packs, coin deals and
 * characters. It switches between them by toggling GameObjects and tinting the matching tab
 * button. The coin balance lives in GameConstant.TotalCoins. Skateboards and stunt packs are paid
 * for from it here. Coin packs are bought through Google Play billing, whose purchase and consume
 * callbacks are hooked in OnEnable and unhooked in OnDisable. OnTriggerEnter tracks which board on
 * the scrolling strip is highlighted, and UseOrPurchase then equips that board (and loads
 * Gameplay) or buys it. Results appear on BottomPopup, which slides up and back down, and stunt
 * previews play as HOTween sequences on DemoChar and DemoSkate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween.Plugins;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Text.RegularExpressions;
using UnityEngine.Cloud.Analytics;

/// <summary>
/// Keeps no lasting data of its own. Ownership flags, the coin total and the current selections are
/// read and written through GameConstant and the Splash lists, so each tab rebuilds its labels from
/// them when opened.
/// </summary>
public class StoreSelect : MonoBehaviour {

    /// <summary>
    /// Receives a "CloseStore" SendMessage when the store is closed from OpencloseStore.
    /// </summary>
    public GameObject hud;
    /// <summary>
    /// Camera that renders the store; OnEnable turns it on and OpencloseStore turns it off again.
    /// </summary>
    public GameObject Storetk2dCam;
    /// <summary>
    /// Tab roots, indexed by which Open method activates them: 0 is skateboards, 1 is stunts, 2 is
    /// deals and 3 is characters.
    /// </summary>
    public GameObject[] StoreTabs;
    /// <summary>
    /// One coin icon per stunt pack, indexes 0 to 4 for packs 1 to 5; UnlockedStunts hides an icon
    /// once its pack is owned.
    /// </summary>
    public GameObject[] CoinIconStunts;
    /// <summary>
    /// Indexes 0 to 4 are the per-pack demo panels. Indexes 5 and 6 are shown together with any
    /// pack. OpencloseStore checks 0 to 5 to decide between going back to the pack list and
    /// closing.
    /// </summary>
    public GameObject[] StuntShows;
    /// <summary>
    /// Indexes 0 and 1 are visible only on the characters tab; indexes 2 and 3 are visible only on
    /// the skateboards tab.
    /// </summary>
    public GameObject[] CharacterSkate;
    /// <summary>
    /// Coin symbol next to PurchaseValue; it is hidden whenever the label reads "Use" instead of a
    /// price.
    /// </summary>
    public GameObject CoinIcon;
    /// <summary>
    /// Board that most recently entered the trigger. It stays null until the first OnTriggerEnter,
    /// and UseOrPurchase reads its name for both the owned check and the purchase.
    /// </summary>
    Transform CurrentSkateboard;
    /// <summary>
    /// Its local x position selects the price tier of a board in OnTriggerEnter.
    /// </summary>
    public Transform SkateContent;
    /// <summary>
    /// Parent of the board objects; OpenSkateboardsTab shifts it so the board currently in use sits
    /// at the strip origin.
    /// </summary>
    public Transform ContentStrip;
    /// <summary>
    /// Figure animated by the ShowStunt methods; its tween state also gates whether a new stunt may
    /// start.
    /// </summary>
    public Transform DemoChar;
    public Transform DemoSkate;
    /// <summary>
    /// Horizontally laid-out deals content, moved back to the origin each time the deals tab opens.
    /// </summary>
    public Transform DealsStrip;
    Transform CurrentDeal;
    /// <summary>
    /// Message panel: it is shown at local y 1.13 and hidden at y -1.8, and is moved only by
    /// tweens.
    /// </summary>
    public Transform BottomPopup;
    /// <summary>
    /// Off20 and Off40 pulse endlessly once OnEnable starts their scale tweens.
    /// </summary>
    public Transform Off20;
    public Transform Off40;
    /// <summary>
    /// Label of the coin pack whose billing flow was started last, set by the PurchaseDealPack
    /// methods.
    /// </summary>
    string CurrentDealShowing;
    
    
    public tk2dTextMesh SkateboardName;
    /// <summary>
    /// Holds either a price made of digits or the localized "Use" text. UseOrPurchase parses it
    /// with int.Parse only on the not-owned path, where OnTriggerEnter has written a price.
    /// </summary>
    public tk2dTextMesh PurchaseValue;
    public tk2dTextMesh DealsValue;
    public tk2dTextMesh BottomDialogText;
    public tk2dTextMesh TotalCoinsText;
    public tk2dTextMesh BlackTotalCoinsText;
    public tk2dTextMesh TotalUnlockedStuntsText;
    public tk2dTextMesh TotalSkateUnlockedtText;
    public tk2dTextMesh PurchaseText;
    public tk2dTextMesh DemoStuntName;
    /// <summary>
    /// TextsPack through TextsStunts, and TextsCoins below, get their localized captions in
    /// OnEnable.
    /// </summary>
    public tk2dTextMesh[] TextsPack;
    public tk2dTextMesh[] TextsUnlock;
    public tk2dTextMesh[] TextsStunts;
    /// <summary>
    /// Per-pack price labels; once a pack is owned its label is replaced by Select or Selected and
    /// shrunk to half scale.
    /// </summary>
    public tk2dTextMesh[] TextsStuntPrice;
    /// <summary>
    /// Five labels, one per coin pack, filled in OnEnable from the billing inventory.
    /// </summary>
    public tk2dTextMesh[] TextsDealsPrice;
    public tk2dTextMesh[] TextsCoins;
    public tk2dSprite DealsIcon;
    /// <summary>
    /// Tab buttons tinted red (175,50,50) when their tab is open. Button i+1 belongs to tab i for
    /// tabs 0 to 2, and button 0 belongs to tab 3 (characters).
    /// </summary>
    public tk2dSprite[] StoreTabsButtons;
    /// <summary>
    /// Count of playable stunts, rebuilt from the pack flags on every UnlockedStunts call.
    /// </summary>
    int TotalUnlockedStunts;
    bool IsDealpack4Available;
    bool IsDealpack5Available;
    /// <summary>
    /// Cleared by SwipingOver; nothing else in this class reads or sets it.
    /// </summary>
    bool IsSwiping;
    /// <summary>
    /// Static, so it can be set before the store object is enabled. OnEnable reads it once and
    /// clears it, so only the next opening starts on the characters tab.
    /// </summary>
    public static bool ShouldOpenChars;

    Vector3 pos;
    /// <summary>
    /// Sound player found under the main camera in Start; sounds are triggered on it by SendMessage
    /// with a method name.
    /// </summary>
    SoundManager SM;
    /// <summary>
    /// Reset to 0 together with DealsStrip when the deals tab opens.
    /// </summary>
    int DealsScreenIndex;
    /// <summary>
    /// Particle effect played after a coin pack purchase succeeds.
    /// </summary>
    public ParticleSystem MoneyRain;

    /// <summary>
    /// Looks up the SoundManager once. Unity calls OnEnable before Start on the first activation,
    /// which does not matter here because OnEnable never touches SM.
    /// </summary>
    void Start () {
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        TotalUnlockedStunts = 3;
        
	    
	}

    /// <summary>
    /// Refreshes the stunts tab from the five purchase flags. For each owned pack it hides the coin
    /// icon, shows Select or Selected and adds that pack's stunt count to the total.
    /// </summary>
    void UnlockedStunts()
    {
        // The count restarts at the 3 stunts that need no pack, so repeated calls recompute the
        // total instead of accumulating it.
        TotalUnlockedStunts = 3;
        // Packs add 3, 5, 5, 5 and 8 stunts, so 3 + 3 + 5 + 5 + 5 + 8 = 29, which matches the
        // "/29" suffix below.
        if(GameConstant.StuntPack1Purchased)
        {
            CoinIconStunts[0].SetActive(false);
            TotalUnlockedStunts += 3;
            // GameConstant.CurrentStuntPack is stored as a string, so the selected pack is
            // recognised by comparing it to "1" through "5".
            TextsStuntPrice[0].text = GameConstant.CurrentStuntPack == "1" ? SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Selected") : SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Select");
            // Half scale makes the longer localized word fit where the price digits used to be.
            TextsStuntPrice[0].scale = new Vector3(0.5f,0.5f,0.5f);
        }
        if(GameConstant.StuntPack2Purchased)
        {
            CoinIconStunts[1].SetActive(false);
            TotalUnlockedStunts += 5;
            TextsStuntPrice[1].text = GameConstant.CurrentStuntPack == "2" ? SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Selected") : SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Select");
            TextsStuntPrice[1].scale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (GameConstant.StuntPack3Purchased)
        {
            CoinIconStunts[2].SetActive(false);
            TotalUnlockedStunts += 5;
            TextsStuntPrice[2].text = GameConstant.CurrentStuntPack == "3" ? SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Selected") : SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Select");
            TextsStuntPrice[2].scale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (GameConstant.StuntPack4Purchased)
        {
            CoinIconStunts[3].SetActive(false);
            TotalUnlockedStunts += 5;
            TextsStuntPrice[3].text = GameConstant.CurrentStuntPack == "4" ? SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Selected") : SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Select");
            TextsStuntPrice[3].scale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (GameConstant.StuntPack5Purchased)
        {
            CoinIconStunts[4].SetActive(false);
            TotalUnlockedStunts += 8;
            TextsStuntPrice[4].text = GameConstant.CurrentStuntPack == "5" ? SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Selected") : SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Select");
            TextsStuntPrice[4].scale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        // The "00" format pads to two digits: with packs 1 and 2 owned the total is 3 + 3 + 5 =
        // 11, shown as "11/29"; with none owned it shows "03/29".
        TotalUnlockedStuntsText.text = TotalUnlockedStunts.ToString("00") + "/29";
        // tk2dTextMesh rebuilds its mesh only on Commit, so text assigned without it would not
        // appear.
        TotalUnlockedStuntsText.Commit();

    }
	/// <summary>
	/// Runs each time the store object becomes active. It picks the opening tab, localizes the
	/// static captions, starts the discount pulse, fills coin-pack prices and hooks the billing
	/// callbacks that OnDisable later removes.
	/// </summary>
	void OnEnable () {
        // Consumes the one-shot request; without clearing it, every later opening would also land
        // on the characters tab.
        if(ShouldOpenChars)
        {
            ShouldOpenChars = false;
            OpenCharactersTab();
        }
        else
        {
            // The deals tab is the default landing tab.
            OpenDealsTab();
        }
        // Captions are set again on every enable, so a language change made while the store was
        // closed shows up the next time it opens.
        foreach (tk2dTextMesh tm in TextsCoins)
        {
            tm.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Coins");
        }
        foreach (tk2dTextMesh tm in TextsPack)
        {
            tm.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Pack");
        }
        foreach (tk2dTextMesh tm in TextsUnlock)
        {
            tm.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlock");
        }
        foreach (tk2dTextMesh tm in TextsStunts)
        {
            tm.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Stunts");
        }
        Storetk2dCam.SetActive(true);
        UpdateCoins();
        
        // The pulses loop forever (-1 loops, Yoyo), so this check keeps re-enabling the store from
        // stacking a second pair of tweens on the same transforms.
        if (!Holoville.HOTween.HOTween.IsTweening(Off20))
        {
            // The scale tweens from the current scale to 1.1 and back, with a bounce ease, over
            // 0.6 s per leg.
            Holoville.HOTween.HOTween.To(Off20, 0.6f, new TweenParms().Prop("localScale", new Vector3(1.1f, 1.1f, 1.1f), false).Ease(EaseType.EaseOutBounce).Loops(-1, LoopType.Yoyo));
            Holoville.HOTween.HOTween.To(Off40, 0.6f, new TweenParms().Prop("localScale", new Vector3(1.1f, 1.1f, 1.1f), false).Ease(EaseType.EaseOutBounce).Loops(-1, LoopType.Yoyo));
        }

        // Each label is the currency code, a space and the price from the product details for that
        // pack, queried from the billing inventory held by AndroidInAppPurchaseManager.
        TextsDealsPrice[0].text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1").priceCurrencyCode.ToString() + " " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1").price.ToString();
        TextsDealsPrice[0].Commit();
        TextsDealsPrice[1].text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack2").priceCurrencyCode.ToString() + " " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack2").price.ToString();
        TextsDealsPrice[1].Commit();
        TextsDealsPrice[2].text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack3").priceCurrencyCode.ToString() + " " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack3").price.ToString();
        TextsDealsPrice[2].Commit();
        TextsDealsPrice[3].text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack4").priceCurrencyCode.ToString() + " " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack4").price.ToString();
        TextsDealsPrice[3].Commit();
        TextsDealsPrice[4].text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack5").priceCurrencyCode.ToString() + " " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack5").price.ToString();
        TextsDealsPrice[4].Commit();

        // The handlers are added on every enable and removed in OnDisable, so each enable/disable
        // pair leaves the events as they were.
        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
        
        
	}

    /// <summary>
    /// Writes the coin total to both the main and the black coin labels.
    /// </summary>
    void UpdateCoins()
    {
        // The "000" format pads to at least three digits and never truncates: 7 shows as "007", 45
        // as "045" and 1234 as "1234".
        TotalCoinsText.text = BlackTotalCoinsText.text = GameConstant.TotalCoins.ToString("000");
        BlackTotalCoinsText.Commit();
        TotalCoinsText.Commit();
        if (GameConstant.TotalCoins > 99)
        {
            BlackTotalCoinsText.text = TotalCoinsText.text = GameConstant.TotalCoins.ToString("000");
        }
        else if (GameConstant.TotalCoins > 999)
        {
            BlackTotalCoinsText.text = TotalCoinsText.text = GameConstant.TotalCoins.ToString("0000");
        }
        else if (GameConstant.TotalCoins > 9999)
        {
            BlackTotalCoinsText.text = TotalCoinsText.text = GameConstant.TotalCoins.ToString("00000");
        }
        BlackTotalCoinsText.Commit();
        TotalCoinsText.Commit();
    }


	/// <summary>
	/// Marks whichever board collider enters this object's trigger as the highlighted board, but
	/// only while the skateboards tab is open. It restores the previous board, spins and enlarges
	/// the new one, and sets the name, price or "Use" labels.
	/// </summary>
	void OnTriggerEnter (Collider coll) {
        // Triggers fired while another tab is open are ignored, so CurrentSkateboard keeps its
        // last value.
        if (StoreTabs[0].activeSelf)
        {
            if (CurrentSkateboard != null)
            {
                // Killing first stops the previous board's endless spin, which would otherwise
                // keep overriding the rotation set below.
                HOTween.Kill(CurrentSkateboard.transform);
                if (CurrentSkateboard.gameObject.name != "Random")
                {
                    HOTween.To(CurrentSkateboard.transform, 0.1f, new TweenParms().Prop("localScale", new Vector3(1f, 1f, 1f), false).Ease(EaseType.Linear));
                    // Normal boards go back to their resting pose at Euler (0, 90, 310), while the
                    // Random entry goes back to identity rotation.
                    CurrentSkateboard.transform.rotation = Quaternion.Euler(0, 90, 310);
                }
                else
                {
                    HOTween.To(CurrentSkateboard.transform, 0.1f, new TweenParms().Prop("localScale", new Vector3(1f, 1f, 1f), false).Ease(EaseType.Linear));
                    CurrentSkateboard.transform.rotation = Quaternion.Euler(0, 0, 0);
                }
            }
            // The new board is stored before anything reads CurrentSkateboard below.
            CurrentSkateboard = coll.gameObject.transform;
            // Random shows a localized caption instead of its object name, and it is not enlarged
            // further down.
            if (coll.name == "Random")
            {
                SkateboardName.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Random");
                CoinIcon.SetActive(false);
            }
            else
            {
                // Object names use underscores for spaces, so "Old_School" would display as "Old
                // School".
                SkateboardName.text = Regex.Replace(coll.gameObject.name,"_"," ");
            }

            SkateboardName.Commit();


            // This is a relative 360° turn about y every 5 s with endless Incremental loops, so
            // the board keeps spinning until the next trigger kills it.
            HOTween.To(CurrentSkateboard.transform, 5f, new TweenParms().Prop("rotation", new Vector3(0, 360, 0), true).Ease(EaseType.Linear).Loops(-1, LoopType.Incremental));
            if (coll.name != "Random")
            {
                // Scaling to 1.5 in 0.1 s marks the highlighted board; the previous one was shrunk
                // back to 1 above.
                HOTween.To(CurrentSkateboard.transform, 0.1f, new TweenParms().Prop("localScale", new Vector3(1.5f, 1.5f, 1.5f), false).Ease(EaseType.Linear));
            }
            // Ownership is a persisted flag keyed by the board's object name, the same key that
            // UseOrPurchase sets when buying.
            if (GameConstant.GetBool(CurrentSkateboard.name))
            {


                // The label moves left to x 0.06 because no coin icon is shown beside "Use".
                PurchaseValue.gameObject.transform.localPosition = new Vector3(0.06f, 0.07f, -0.15f);
                PurchaseValue.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Use");
                CoinIcon.SetActive(false);
            }
            else
            {
                CoinIcon.SetActive(true);

                // With the coin icon visible, the price label sits further right at x 0.15.
                PurchaseValue.transform.localPosition = new Vector3(0.15f, 0.07f, -0.15f);
                // This one board has a fixed price whatever its position on the strip.
                if (CurrentSkateboard.name == "Futureboard")
                {
                    PurchaseValue.text = "500";
                }
                else
                {
                    // The price depends on how far the content has scrolled. At x = -2 the price
                    // is 25, at x = -5 it is 50 and at x = -7 it is 100. At x = -7.6 or lower no
                    // branch matches and the label keeps its previous text.
                    if(SkateContent.localPosition.x > -3.5)
                    {
                        PurchaseValue.text = "25";
                    }
                    else if (SkateContent.localPosition.x > -6.5)
                    {
                        PurchaseValue.text = "50";
                    }
                    else if (SkateContent.localPosition.x > -7.6)
                    {
                        PurchaseValue.text = "100";
                    }
                }
            }
        }
	}

    /// <summary>
    /// Acts as the back or close control. When a stunt demo is open it returns to the pack list.
    /// Otherwise it closes the whole store, tells the HUD, and resets the demo objects so the next
    /// opening starts clean.
    /// </summary>
    void OpencloseStore()
    {
        // StuntShows[6] is not tested, because every ShowStuntPack method turns it on together
        // with StuntShows[5].
        if(StuntShows[5].activeSelf || StuntShows[0].activeSelf  || StuntShows[1].activeSelf || StuntShows[2].activeSelf || StuntShows[3].activeSelf || StuntShows[4].activeSelf)
        {
            BackToPacks();
        }
        else
        {
            // Deactivating this object triggers OnDisable, which unhooks the billing callbacks;
            // the rest of this method still runs in the same call.
            gameObject.SetActive(false);
            Storetk2dCam.SetActive(false);
            hud.SendMessage("CloseStore");
            DemoChar.gameObject.SetActive(false);
            DemoSkate.gameObject.SetActive(false);
            StuntShows[5].SetActive(false);
            StuntShows[0].SetActive(false);
            StuntShows[1].SetActive(false);
            StuntShows[2].SetActive(false);
            StuntShows[3].SetActive(false);
            StuntShows[4].SetActive(false);
            StuntShows[6].SetActive(false);
            DemoStuntName.text = string.Empty;
            DemoStuntName.Commit();
        }
    }

    /// <summary>
    /// Shows the skateboards tab. It refreshes the coin and unlocked-board counters, hides all
    /// stunt demo content, switches the character/skate preview set and scrolls the strip to the
    /// board currently in use.
    /// </summary>
    void OpenSkateboardsTab()
    {
        UpdateCoins();
        StoreTabs[0].SetActive(true);
        // Tab 0 is highlighted through button 1, following the offset mapping described on
        // StoreTabsButtons.
        StoreTabsButtons[1].color = new Color32(175,50,50,255);
        StoreTabs[1].SetActive(false);
        StoreTabsButtons[2].color = new Color32(255,255,255,255); 
        StoreTabs[2].SetActive(false);
        StoreTabsButtons[3].color = new Color32(255,255,255,255);
        StoreTabs[3].SetActive(false);
        StoreTabsButtons[0].color = new Color32(255, 255, 255, 255);

        // Uses the size of the shared Splash.UnlockedSkateboards list: 3 boards show as "03/25".
        TotalSkateUnlockedtText.text = Splash.UnlockedSkateboards.Count.ToString("00") + "/25";
        TotalSkateUnlockedtText.Commit();

        DemoChar.gameObject.SetActive(false);
        DemoSkate.gameObject.SetActive(false);
        StuntShows[5].SetActive(false);
        StuntShows[0].SetActive(false);
        StuntShows[1].SetActive(false);
        StuntShows[2].SetActive(false);
        StuntShows[3].SetActive(false);
        StuntShows[4].SetActive(false);
        StuntShows[6].SetActive(false);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();

        // Elements 2 and 3 belong to the skateboards view, elements 0 and 1 to the characters
        // view.
        CharacterSkate[0].SetActive(false);
        CharacterSkate[1].SetActive(false);
        CharacterSkate[2].SetActive(true);
        CharacterSkate[3].SetActive(true);

        // Looks for the child whose name matches GameConstant.CurrentSkateName and moves the strip
        // by minus that child's x. A child at x = 4.2 puts the strip at -4.2, so the board lands
        // on the strip origin; if no name matches, the strip stays where it is.
        foreach (Transform t in ContentStrip)
        {
            if(t.name == GameConstant.CurrentSkateName)
            {
                ContentStrip.localPosition = new Vector3(-1 * t.transform.localPosition.x, ContentStrip.localPosition.y, ContentStrip.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Shows the stunt-pack list. The pack labels and the unlocked count are refreshed, and all
    /// demo and preview objects are hidden.
    /// </summary>
    void OpenStuntsTab()
    {
        StoreTabs[0].SetActive(false);
        StoreTabsButtons[1].color = new Color32(255, 255, 255, 255);
        StoreTabs[1].SetActive(true);
        StoreTabsButtons[2].color = new Color32(175, 50, 50, 255);
        StoreTabs[2].SetActive(false);
        StoreTabsButtons[3].color = new Color32(255, 255, 255, 255);
        StoreTabs[3].SetActive(false);
        StoreTabsButtons[0].color = new Color32(255, 255, 255, 255);

        // Runs after the tab is active, so the labels it updates are the ones on screen.
        UnlockedStunts();

        DemoChar.gameObject.SetActive(false);
        DemoSkate.gameObject.SetActive(false);
        StuntShows[5].SetActive(false);
        StuntShows[0].SetActive(false);
        StuntShows[1].SetActive(false);
        StuntShows[2].SetActive(false);
        StuntShows[3].SetActive(false);
        StuntShows[4].SetActive(false);
        StuntShows[6].SetActive(false);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();

        CharacterSkate[0].SetActive(false);
        CharacterSkate[1].SetActive(false);
        CharacterSkate[2].SetActive(false);
        CharacterSkate[3].SetActive(false);
        
    }

    /// <summary>
    /// Shows the coin deals tab, hides every demo and preview object, and rewinds the deals strip
    /// to its first screen.
    /// </summary>
    void OpenDealsTab()
    {
        StoreTabs[0].SetActive(false);
        StoreTabsButtons[1].color = new Color32(255, 255, 255, 255);
        StoreTabs[1].SetActive(false);
        StoreTabsButtons[2].color = new Color32(255, 255, 255, 255);
        StoreTabs[2].SetActive(true);
        StoreTabsButtons[3].color = new Color32(175, 50, 50, 255);
        StoreTabs[3].SetActive(false);
        StoreTabsButtons[0].color = new Color32(255, 255, 255, 255);


        DemoChar.gameObject.SetActive(false);
        DemoSkate.gameObject.SetActive(false);
        StuntShows[5].SetActive(false);
        StuntShows[0].SetActive(false);
        StuntShows[1].SetActive(false);
        StuntShows[2].SetActive(false);
        StuntShows[3].SetActive(false);
        StuntShows[4].SetActive(false);
        StuntShows[6].SetActive(false);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();

        CharacterSkate[0].SetActive(false);
        CharacterSkate[1].SetActive(false);
        CharacterSkate[2].SetActive(false);
        CharacterSkate[3].SetActive(false);
        // Keeps DealsStrip and DealsScreenIndex in step: both return to the first screen on every
        // opening.
        DealsStrip.localPosition = new Vector3(0, 0, 0);
        DealsScreenIndex = 0;
    }
    /// <summary>
    /// Parameterless, so it can be the target of a SendMessage or invoke by name. It only clears
    /// IsSwiping.
    /// </summary>
    void SwipingOver()
    {
        IsSwiping = false;
    }


    /// <summary>
    /// Shows the characters tab and turns on character preview objects 0 and 1, hiding the skate
    /// previews and stunt demos.
    /// </summary>
    void OpenCharactersTab()
    {
        StoreTabs[0].SetActive(false);
        StoreTabsButtons[1].color = new Color32(255, 255, 255, 255);
        StoreTabs[1].SetActive(false);
        StoreTabsButtons[2].color = new Color32(255, 255, 255, 255);
        StoreTabs[2].SetActive(false);
        StoreTabsButtons[3].color = new Color32(255, 255, 255, 255);
        StoreTabs[3].SetActive(true);
        StoreTabsButtons[0].color = new Color32(175, 50, 50, 255);

        DemoChar.gameObject.SetActive(false);
        DemoSkate.gameObject.SetActive(false);
        StuntShows[5].SetActive(false);
        StuntShows[0].SetActive(false);
        StuntShows[1].SetActive(false);
        StuntShows[2].SetActive(false);
        StuntShows[3].SetActive(false);
        StuntShows[4].SetActive(false);
        StuntShows[6].SetActive(false);

        CharacterSkate[0].SetActive(true);
        CharacterSkate[1].SetActive(true);
        CharacterSkate[2].SetActive(false);
        CharacterSkate[3].SetActive(false);
    }

    /// <summary>
    /// Coroutine that shows the localized loading message, waits for the popup to slide in, then
    /// loads the "Gameplay" scene asynchronously.
    /// </summary>
    IEnumerator LoadGameplayLevel()
    {
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Loading");
        BottomDialogText.Commit();
        // The popup rises over 0.5 s with an ease-out curve and, unlike the other popups, is not
        // sent back down.
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.EaseOutCirc));
        // The 0.5 s wait matches the tween length, so the loading message is fully in place before
        // the scene load begins.
        yield return new WaitForSeconds(0.5f);
        AsyncOperation async = Application.LoadLevelAsync("Gameplay");
        // Yielding the AsyncOperation suspends the coroutine until the scene has loaded.
        yield return async;
    }

    /// <summary>
    /// Handles the action button under the skateboard name. An owned board is equipped and gameplay
    /// starts. Otherwise the shown price is deducted if coins allow, and the board moves from the
    /// locked list to the unlocked list.
    /// </summary>
    void UseOrPurchase()
    {
        // Taps are ignored while BottomPopup is moving, which stops repeat purchases during the
        // confirmation animation, and also whenever the skateboards tab is not open.
        if (!Holoville.HOTween.HOTween.IsTweening(BottomPopup) && StoreTabs[0].activeSelf)
        {
            // Uses the same per-name ownership flag that OnTriggerEnter used to choose between
            // "Use" and a price.
            if (GameConstant.GetBool(CurrentSkateboard.name))
            {
                GameConstant.CurrentSkateName = CurrentSkateboard.name;
                // The Random entry is stored as the current skate name like any board, plus a
                // separate flag that marks random selection.
                if (CurrentSkateboard.name == "Random")
                {
                    GameConstant.IsRandomSkateBoardSelected = true;
                }
                else
                {
                    GameConstant.IsRandomSkateBoardSelected = false;
                }
                // Reports the selection both to Google Analytics through the SA_Singleton wrapper
                // and as a Unity Analytics custom event.
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Selected", "Skateboard", CurrentSkateboard.name, 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Selected",
                new Dictionary<string, object> {
			    { "Skateboard", CurrentSkateboard.name },
		});
                // Starting the coroutine by its string name means that name must match the
                // LoadGameplayLevel method exactly.
                StartCoroutine("LoadGameplayLevel");
            }
            else
            {
                // The price is read back from the label text. With 60 coins and "50" shown, the
                // purchase goes through and leaves 10; with 40 coins, the else branch shows "not
                // enough coins" and nothing is deducted.
                if (GameConstant.TotalCoins >= int.Parse(PurchaseValue.text))
                {
                    GameConstant.TotalCoins -= int.Parse(PurchaseValue.text);
                    UpdateCoins();
                    SM.SendMessage("playNewCharSound");
                    // Moves every entry whose name matches from LockedSkateboards to
                    // UnlockedSkateboards and sets its ownership flag, so the next OnTriggerEnter
                    // shows "Use".
                    foreach (GameObject skate in Splash.AllSkateboards)
                    {
                        if (skate.name == CurrentSkateboard.name)
                        {
                            Splash.LockedSkateboards.Remove(skate);
                            GameConstant.SetBool(CurrentSkateboard.name, true);
                            Splash.UnlockedSkateboards.Add(skate);
                        }
                    }

                    // The scale is set back to 1 before showing text, because other paths may have
                    // changed the popup text size.
                    BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                    BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                    BottomDialogText.Commit();
                    

                    // Achievements are attempted only while a Google Play connection is up. The
                    // thresholds are at least 2 and at least 10 unlocked boards, so later
                    // purchases re-send achievements that are already unlocked.
                    if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                    {
                        if (Splash.UnlockedSkateboards.Count >= 2)
                        {
                            GooglePlayManager.instance.UnlockAchievementById("ACHIEVEMENT_ID_TWO_SKATEBOARDS");
                        }
                        if (Splash.UnlockedSkateboards.Count >= 10)
                        {
                            GooglePlayManager.instance.UnlockAchievementById("ACHIEVEMENT_ID_TEN_SKATEBOARDS");
                        }
                    }
                    // The first tween raises the popup in 0.5 s. The second waits 1 s before
                    // lowering it over 0.5 s, so the message rests for about 0.5 s. This pair
                    // recurs for every short confirmation.
                    HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                    HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                    // Switches the label to the owned layout right away, matching what
                    // OnTriggerEnter would show for this board.
                    PurchaseValue.gameObject.transform.localPosition = new Vector3(0.06f, 0.07f, -0.15f);
                    PurchaseValue.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Use");
                    CoinIcon.SetActive(false);
                    TotalSkateUnlockedtText.text = Splash.UnlockedSkateboards.Count.ToString("00") + "/ 25";
                    TotalSkateUnlockedtText.Commit();
                    // A purchase is reported as a "Chose" event, separate from the "Selected"
                    // event sent when an owned board is used.
                    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Chose", "Skateboard", CurrentSkateboard.name, 0);
                    UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Chose",
                        new Dictionary<string, object> {
			    { "Skateboard", CurrentSkateboard.name },
		});
                }
                else
                {
                    // The failure path changes only the popup; coins, flags and lists are left
                    // untouched.
                    BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                    BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                    BottomDialogText.Commit();
                    HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                    HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                }

            }
        }
    }

    /// <summary>
    /// Starts the Google Play purchase flow for coin pack 1 and logs the attempt. Coins are
    /// credited only later, in OnProductPurchased, after billing reports success.
    /// </summary>
    void PurchaseDealPack1()
    {
        // Stores a plain label for the deal being bought; the billing callback below identifies
        // the pack by SKU, not by this field.
        CurrentDealShowing = "Coin Pack 1";
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase("com.peltavia.skatelander.coinpack1");
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchasing", "Coin Pack", "1", 0);
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchasing",
            new Dictionary<string, object> {
			    { "Coin Pack", "1" },
		});
    }
    /// <summary>
    /// Same flow as PurchaseDealPack1, for coin pack 2.
    /// </summary>
    void PurchaseDealPack2()
    {
        CurrentDealShowing = "Coin Pack 2";
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase("com.peltavia.skatelander.coinpack2");
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchasing", "Coin Pack", "2", 0);
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchasing",
            new Dictionary<string, object> {
			    { "Coin Pack", "2" },
		});
    }
    /// <summary>
    /// Same flow as PurchaseDealPack1, for coin pack 3.
    /// </summary>
    void PurchaseDealPack3()
    {
        CurrentDealShowing = "Coin Pack 3";
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase("com.peltavia.skatelander.coinpack3");
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchasing", "Coin Pack", "3", 0);
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchasing",
            new Dictionary<string, object> {
			    { "Coin Pack", "3" },
		});
    }
    /// <summary>
    /// Same flow as PurchaseDealPack1, for coin pack 4.
    /// </summary>
    void PurchaseDealPack4()
    {
        CurrentDealShowing = "Coin Pack 4";
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase("com.peltavia.skatelander.coinpack4");
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchasing", "Coin Pack", "4", 0);
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchasing",
            new Dictionary<string, object> {
			    { "Coin Pack", "4" },
		});
    }
    /// <summary>
    /// Same flow as PurchaseDealPack1, for coin pack 5.
    /// </summary>
    void PurchaseDealPack5()
    {
        CurrentDealShowing = "Coin Pack 5";
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase("com.peltavia.skatelander.coinpack5");
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchasing", "Coin Pack", "5", 0);
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchasing",
            new Dictionary<string, object> {
			    { "Coin Pack", "5" },
		});
    }

    /// <summary>
    /// Stunt pack 1 has no prerequisite. If owned, tapping it makes it the current pack; otherwise
    /// it costs 300 coins. Packs 2 to 5 each require the pack before them.
    /// </summary>
    void BuyStuntPack1()
    {
        // Selecting an owned pack only changes CurrentStuntPack; UnlockedStunts then moves the
        // "Selected" label onto it.
        if (GameConstant.StuntPack1Purchased)
        {
            GameConstant.CurrentStuntPack = "1";
            UnlockedStunts();
        }
        else
        {
            // With 350 coins the pack is bought and 50 remain; with 299 the "not enough coins"
            // popup appears instead.
            if (GameConstant.TotalCoins >= 300)
            {
                // The flag is set before UnlockedStunts runs, so the refresh already counts this
                // pack and hides its coin icon.
                GameConstant.StuntPack1Purchased = true;
                GameConstant.TotalCoins -= 300;
                UpdateCoins();
                UnlockedStunts();
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                // The message is built from two localized pieces around the pack number, for
                // example "<StuntPack> 1 <Unlocked>".
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 1 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlocked");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Stunt Pack", "1", 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",
                    new Dictionary<string, object> {
			    { "Stunt Pack", "1" },
		});
            }
            else
            {
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
            }
        }
    }
    /// <summary>
    /// Pack 2: select if owned, refuse with "unlock pack 1 first" if pack 1 is missing, otherwise
    /// buy for 500 coins.
    /// </summary>
    void BuyStuntPack2()
    {
        if (GameConstant.StuntPack2Purchased)
        {
            GameConstant.CurrentStuntPack = "2";
            UnlockedStunts();
        }
        else if (!GameConstant.StuntPack1Purchased)
        {
            // The prerequisite message is put together from the localized Unlock, StuntPack and
            // First strings around the pack number.
            BottomDialogText.scale = new Vector3(1f, 1f, 1f);
            BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlock") + " " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 1 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_First");
            BottomDialogText.Commit();
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
        }
        else
        {
            // Pack 2 costs 500 coins, so a balance of 500 buys it and leaves 0.
            if (GameConstant.TotalCoins >= 500)
            {
                GameConstant.StuntPack2Purchased = true;
                GameConstant.TotalCoins -= 500;
                UpdateCoins();
                UnlockedStunts();
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 2 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlocked");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Stunt Pack", "2", 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",
                    new Dictionary<string, object> {
			    { "Stunt Pack", "2" },
		});
            }
            else
            {
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
            }
        }
    }
    /// <summary>
    /// Pack 3 follows the same pattern as pack 2: it requires pack 2 and costs 500 coins.
    /// </summary>
    void BuyStuntPack3()
    {
        if (GameConstant.StuntPack3Purchased)
        {
            GameConstant.CurrentStuntPack = "3";
            UnlockedStunts();
        }
        else if (!GameConstant.StuntPack2Purchased)
        {
            BottomDialogText.scale = new Vector3(1f, 1f, 1f);
            BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlock") + " " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 2 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_First");
            BottomDialogText.Commit();
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
        }
        else
        {
            if (GameConstant.TotalCoins >= 500)
            {
                GameConstant.StuntPack3Purchased = true;
                GameConstant.TotalCoins -= 500;
                UpdateCoins();
                UnlockedStunts();
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 3 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlocked");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Stunt Pack", "3", 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",
                    new Dictionary<string, object> {
			    { "Stunt Pack", "3" },
		});
            }
            else
            {
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
            }
        }
    }
    /// <summary>
    /// Pack 4 follows the same pattern: it requires pack 3 and costs 500 coins.
    /// </summary>
    void BuyStuntPack4()
    {
        if (GameConstant.StuntPack4Purchased)
        {
            GameConstant.CurrentStuntPack = "4";
            UnlockedStunts();
        }
        else if (!GameConstant.StuntPack3Purchased)
        {
            BottomDialogText.scale = new Vector3(1f, 1f, 1f);
            BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlock") + " " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 3 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_First");
            BottomDialogText.Commit();
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
        }
        else
        {
            if (GameConstant.TotalCoins >= 500)
            {
                GameConstant.StuntPack4Purchased = true;
                GameConstant.TotalCoins -= 500;
                UpdateCoins();
                UnlockedStunts();
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 4 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlocked");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Stunt Pack", "4", 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",
                    new Dictionary<string, object> {
			    { "Stunt Pack", "4" },
		});
            }
            else
            {
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
            }
        }
    }
    /// <summary>
    /// Pack 5 follows the same pattern: it requires pack 4 and costs 800 coins, the most expensive
    /// stunt pack.
    /// </summary>
    void BuyStuntPack5()
    {
        if (GameConstant.StuntPack5Purchased)
        {
            GameConstant.CurrentStuntPack = "5";
            UnlockedStunts();
        }
        else if (!GameConstant.StuntPack4Purchased)
        {
            BottomDialogText.scale = new Vector3(1f, 1f, 1f);
            BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlock") + " " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 4 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_First");
            BottomDialogText.Commit();
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
        }
        else
        {
            // With 1000 coins, pack 5 leaves 200.
            if (GameConstant.TotalCoins >= 800)
            {
                GameConstant.StuntPack5Purchased = true;
                GameConstant.TotalCoins -= 800;
                UpdateCoins();
                UnlockedStunts();
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_StuntPack") + " 5 " + SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Unlocked");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Stunt Pack", "5", 0);
                UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",
                    new Dictionary<string, object> {
			    { "Stunt Pack", "5" },
		});
            }
            else
            {
                BottomDialogText.scale = new Vector3(1f, 1f, 1f);
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
            }
        }
    }

    /// <summary>
    /// Billing callback hooked in OnEnable. On success it records the first in-app purchase once,
    /// consumes the product, credits coins for the matching SKU, plays the coin effect, and reports
    /// revenue to the Adjust SDK and to Unity Analytics. On failure it shows a localized failure
    /// message.
    /// </summary>
    void OnProductPurchased(BillingResult result)
    {
        if (result.isSuccess)
        {
            // The first-purchase event is sent only while GameConstant.IsUserDidInApp is false,
            // and the flag is set right after, so it fires once per saved state.
            if (!GameConstant.IsUserDidInApp)
            {
                com.adjust.sdk.AdjustEvent adjustEvent = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_FIRST_INAPP");
                com.adjust.sdk.Adjust.trackEvent(adjustEvent);
                GameConstant.IsUserDidInApp = true;
            }
            // The pack is identified by the SKU on the purchase result, not by CurrentDealShowing.
            // A successful SKU that matches none of the five branches credits nothing.
            if (result.purchase.SKU == "com.peltavia.skatelander.coinpack1")
            {
                // Google Play refuses to sell a managed product again until it has been consumed,
                // so consuming here makes the coin pack purchasable again; the outcome arrives in
                // OnProductConsumed.
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume("com.peltavia.skatelander.coinpack1");
                // Crediting coins is handled by PurchasedDealPack1, which also queues its own
                // popup show and hide tweens.
                PurchasedDealPack1();
                MoneyRain.Play();
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                BottomDialogText.Commit();
                // This adds one more delayed hide tween on top of those PurchasedDealPack1 already
                // queued.
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                 com.adjust.sdk.AdjustEvent adjustEvent1 = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_COINPACK1");
                 // The price is read from the product details as a float and turned into a string,
                 // which is then converted to double for Adjust and to decimal for Unity
                 // Analytics. Both conversions use the current culture.
                 float cost = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1").Price;
                string costString = cost.ToString();
                adjustEvent1.setRevenue(System.Convert.ToDouble(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1").priceCurrencyCode);
                com.adjust.sdk.Adjust.trackEvent(adjustEvent1);
                // Logs the transaction with the SKU, the amount and the currency code taken from
                // the same product details.
                UnityAnalytics.Transaction(result.purchase.SKU, System.Convert.ToDecimal(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1").priceCurrencyCode, null, null);
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Coin Pack", "1", 0);
                UnityAnalytics.CustomEvent("Purchased",
            new Dictionary<string, object> {
			    { "Coin Pack", "1" },
		});
            }
            else if (result.purchase.SKU == "com.peltavia.skatelander.coinpack2")
            {
                // Coin pack 2 follows the pack 1 steps: consume, credit, effects, then revenue
                // reporting.
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume("com.peltavia.skatelander.coinpack2");
                PurchasedDealPack2();
                MoneyRain.Play();
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                com.adjust.sdk.AdjustEvent adjustEvent1 = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_COINPACK2");
                string costString = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack2").Price.ToString();
                adjustEvent1.setRevenue(System.Convert.ToDouble(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack2").priceCurrencyCode);
                com.adjust.sdk.Adjust.trackEvent(adjustEvent1);
                UnityAnalytics.Transaction(result.purchase.SKU, decimal.Parse(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack2").priceCurrencyCode, null, null);
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Coin Pack", "2", 0);
                UnityAnalytics.CustomEvent("Purchased",
            new Dictionary<string, object> {
			    { "Coin Pack", "2" },
		});
            }
            else if (result.purchase.SKU == "com.peltavia.skatelander.coinpack3")
            {
                // Coin pack 3 follows the pack 1 steps: consume, credit, effects, then revenue
                // reporting.
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume("com.peltavia.skatelander.coinpack3");
                PurchasedDealPack3();
                MoneyRain.Play();
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                com.adjust.sdk.AdjustEvent adjustEvent1 = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_COINPACK3");
                string costString = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack3").Price.ToString();
                adjustEvent1.setRevenue(System.Convert.ToDouble(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack3").priceCurrencyCode);
                com.adjust.sdk.Adjust.trackEvent(adjustEvent1);
                UnityAnalytics.Transaction(result.purchase.SKU, decimal.Parse(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack3").priceCurrencyCode, null, null);
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Coin Pack", "3", 0);
                UnityAnalytics.CustomEvent("Purchased",
            new Dictionary<string, object> {
			    { "Coin Pack", "3" },
		});
            }
            else if (result.purchase.SKU == "com.peltavia.skatelander.coinpack4")
            {
                // Coin pack 4 follows the pack 1 steps: consume, credit, effects, then revenue
                // reporting.
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume("com.peltavia.skatelander.coinpack4");
                PurchasedDealPack4();
                MoneyRain.Play();
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                com.adjust.sdk.AdjustEvent adjustEvent1 = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_COINPACK4");
                string costString = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack4").Price.ToString();
                adjustEvent1.setRevenue(System.Convert.ToDouble(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack4").priceCurrencyCode);
                com.adjust.sdk.Adjust.trackEvent(adjustEvent1);
                UnityAnalytics.Transaction(result.purchase.SKU, decimal.Parse(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack4").priceCurrencyCode, null, null);
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Coin Pack", "4", 0);
                UnityAnalytics.CustomEvent("Purchased",
            new Dictionary<string, object> {
			    { "Coin Pack", "4" },
		});
            }
            else if (result.purchase.SKU == "com.peltavia.skatelander.coinpack5")
            {
                // Coin pack 5 follows the pack 1 steps: consume, credit, effects, then revenue
                // reporting.
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume("com.peltavia.skatelander.coinpack5");
                PurchasedDealPack5();
                MoneyRain.Play();
                BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
                BottomDialogText.Commit();
                HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
                com.adjust.sdk.AdjustEvent adjustEvent1 = new com.adjust.sdk.AdjustEvent("ADJUST_TOKEN_COINPACK5");
                string costString = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack5").Price.ToString();
                adjustEvent1.setRevenue(System.Convert.ToDouble(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack5").priceCurrencyCode);
                com.adjust.sdk.Adjust.trackEvent(adjustEvent1);
                UnityAnalytics.Transaction(result.purchase.SKU, decimal.Parse(costString), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack5").priceCurrencyCode, null, null);
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased", "Coin Pack", "5", 0);
                UnityAnalytics.CustomEvent("Purchased",
            new Dictionary<string, object> {
			    { "Coin Pack", "5" },
		});
            }


        }
        else if (result.isFailure)
        {
            // A failed purchase only changes the message and queues the hide tween; no coins move.
            BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseFailed");
            BottomDialogText.Commit();
            HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
        }

    }
    /// <summary>
    /// Static handler for the consume result. Successes do nothing; failures open a native Android
    /// dialog showing the response code and message.
    /// </summary>
    static void OnProductConsumed(BillingResult result)
    {
        if (!result.isSuccess)
        {
            AndroidMessage.Create("Product Cousume Failed", result.response.ToString() + " " + result.message);
        }
    }

    /// <summary>
    /// Removes the same two handlers OnEnable added, so a disabled store no longer reacts to
    /// billing events.
    /// </summary>
    void OnDisable()
    {
        AndroidInAppPurchaseManager.ActionProductPurchased -= OnProductPurchased;
        AndroidInAppPurchaseManager.ActionProductConsumed -= OnProductConsumed;
    }

    /// <summary>
    /// Credits 100 coins, so 40 becomes 140. It refreshes the counters, plays the purchase sound
    /// and runs the standard show-then-hide popup.
    /// </summary>
    void PurchasedDealPack1()
    {
        GameConstant.TotalCoins += 100;
        UpdateCoins();
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
        BottomDialogText.Commit();
        SM.SendMessage("playCoinsPurchased");
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
    }
    /// <summary>
    /// Credits 250 coins, otherwise identical to PurchasedDealPack1.
    /// </summary>
    void PurchasedDealPack2()
    {
        GameConstant.TotalCoins += 250;
        UpdateCoins();
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
        BottomDialogText.Commit();
        SM.SendMessage("playCoinsPurchased");
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
    }
    /// <summary>
    /// Credits 500 coins, otherwise identical to PurchasedDealPack1.
    /// </summary>
    void PurchasedDealPack3()
    {
        GameConstant.TotalCoins += 500;
        UpdateCoins();
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
        BottomDialogText.Commit();
        SM.SendMessage("playCoinsPurchased");
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
    }
    /// <summary>
    /// Credits 1000 coins, otherwise identical to PurchasedDealPack1.
    /// </summary>
    void PurchasedDealPack4()
    {
        GameConstant.TotalCoins += 1000;
        UpdateCoins();
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
        BottomDialogText.Commit();
        SM.SendMessage("playCoinsPurchased");
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
    }
    /// <summary>
    /// Credits 2500 coins, otherwise identical to PurchasedDealPack1.
    /// </summary>
    void PurchasedDealPack5()
    {
        GameConstant.TotalCoins += 2500;
        UpdateCoins();
        BottomDialogText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
        BottomDialogText.Commit();
        SM.SendMessage("playCoinsPurchased");
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, 1.13f, -2), false).Ease(EaseType.Linear));
        HOTween.To(BottomPopup, 0.5f, new TweenParms().Prop("localPosition", new Vector3(0f, -1.8f, -2), false).Ease(EaseType.Linear).Delay(1));
    }

    /// <summary>
    /// Opens the demo view for pack 1. It hides the pack list and all four tab buttons and shows
    /// the shared demo panels 5 and 6, the pack 1 panel, and the demo figure and board. BackToPacks
    /// undoes all of this.
    /// </summary>
    void ShowStuntPack1()
    {
        StoreTabs[1].SetActive(false);
        StuntShows[5].SetActive(true);
        StuntShows[0].SetActive(true);
        StuntShows[6].SetActive(true);
        // With the tab buttons hidden, OpencloseStore is the way out, and it sees panel 5 active
        // and returns to the pack list.
        StoreTabsButtons[0].gameObject.SetActive(false);
        StoreTabsButtons[1].gameObject.SetActive(false);
        StoreTabsButtons[2].gameObject.SetActive(false);
        StoreTabsButtons[3].gameObject.SetActive(false);
        DemoChar.gameObject.SetActive(true);
        DemoSkate.gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same as ShowStuntPack1, showing panel 1 for pack 2.
    /// </summary>
    void ShowStuntPack2()
    {
        StoreTabs[1].SetActive(false);
        StuntShows[5].SetActive(true);
        StuntShows[1].SetActive(true);
        StuntShows[6].SetActive(true);
        StoreTabsButtons[0].gameObject.SetActive(false);
        StoreTabsButtons[1].gameObject.SetActive(false);
        StoreTabsButtons[2].gameObject.SetActive(false);
        StoreTabsButtons[3].gameObject.SetActive(false);
        DemoChar.gameObject.SetActive(true);
        DemoSkate.gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same as ShowStuntPack1, showing panel 2 for pack 3.
    /// </summary>
    void ShowStuntPack3()
    {
        StoreTabs[1].SetActive(false);
        StuntShows[5].SetActive(true);
        StuntShows[2].SetActive(true);
        StuntShows[6].SetActive(true);
        StoreTabsButtons[0].gameObject.SetActive(false);
        StoreTabsButtons[1].gameObject.SetActive(false);
        StoreTabsButtons[2].gameObject.SetActive(false);
        StoreTabsButtons[3].gameObject.SetActive(false);
        DemoChar.gameObject.SetActive(true);
        DemoSkate.gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same as ShowStuntPack1, showing panel 3 for pack 4.
    /// </summary>
    void ShowStuntPack4()
    {
        StoreTabs[1].SetActive(false);
        StuntShows[5].SetActive(true);
        StuntShows[3].SetActive(true);
        StuntShows[6].SetActive(true);
        StoreTabsButtons[0].gameObject.SetActive(false);
        StoreTabsButtons[1].gameObject.SetActive(false);
        StoreTabsButtons[2].gameObject.SetActive(false);
        StoreTabsButtons[3].gameObject.SetActive(false);
        DemoChar.gameObject.SetActive(true);
        DemoSkate.gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same as ShowStuntPack1, showing panel 4 for pack 5.
    /// </summary>
    void ShowStuntPack5()
    {
        StoreTabs[1].SetActive(false);
        StuntShows[5].SetActive(true);
        StuntShows[4].SetActive(true);
        StuntShows[6].SetActive(true);
        StoreTabsButtons[0].gameObject.SetActive(false);
        StoreTabsButtons[1].gameObject.SetActive(false);
        StoreTabsButtons[2].gameObject.SetActive(false);
        StoreTabsButtons[3].gameObject.SetActive(false);
        DemoChar.gameObject.SetActive(true);
        DemoSkate.gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Returns from a stunt demo to the pack list. It hides every demo panel and object, brings the
    /// four tab buttons back and clears the stunt name.
    /// </summary>
    void BackToPacks()
    {
        StoreTabs[1].SetActive(true);
        DemoChar.gameObject.SetActive(false);
        DemoSkate.gameObject.SetActive(false);
        StuntShows[5].SetActive(false);
        StuntShows[0].SetActive(false);
        StuntShows[1].SetActive(false);
        StuntShows[2].SetActive(false);
        StuntShows[3].SetActive(false);
        StuntShows[4].SetActive(false);
        StuntShows[6].SetActive(false);
        StoreTabsButtons[0].gameObject.SetActive(true);
        StoreTabsButtons[1].gameObject.SetActive(true);
        StoreTabsButtons[2].gameObject.SetActive(true);
        StoreTabsButtons[3].gameObject.SetActive(true);
        DemoStuntName.text = string.Empty;
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Each ShowStunt method plays one preview on DemoChar and DemoSkate and sets the stunt name.
    /// The guard tests only DemoChar, so taps are ignored while the figure is still moving, but
    /// DemoSkate tweens are not checked.
    /// </summary>
    void ShowStunt1()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            // A relative PlugVector3Y(0.1) with Yoyo looping twice lifts the figure 0.1 and brings
            // it back down. TimeScaleIndependentUpdate keeps the preview running even if
            // Time.timeScale is 0.
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            // The board rises slightly less (0.08) than the figure (0.1), leaving a gap under the
            // feet at the top of the hop.
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.08f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        // Stunt names are literal strings and are not passed through LanguageManager, unlike the
        // tab captions.
        DemoStuntName.text = "Flat Jump";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Ollie-style preview: the figure hops for 0.7 s while the board tilts to z -20 and back.
    /// </summary>
    void ShowStunt2()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            // An absolute rotation target with Yoyo ×2 tilts the board to -20° and returns it to
            // its start orientation.
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localRotation", Quaternion.Euler(0,0,-20), false).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Silly Nollie";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Hop with a board spin about y, followed by a reset.
    /// </summary>
    void ShowStunt3()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            // The turn is 359° rather than 360°, because Euler (0, 360, 0) is the same orientation
            // as zero and would give no visible turn.
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 359, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            // At 0.5 s this absolute tween snaps the board back to identity, removing the 1° left
            // over from the 359° turn.
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Hop Shuv";
        DemoStuntName.Commit();
    }

    /// <summary>
    /// Hop with a flip about x. The flip starts 0.1 s in, and an absolute reset to zero follows at
    /// 0.6 s.
    /// </summary>
    void ShowStunt4()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localRotation", Quaternion.Euler(359, 0, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Delay(0.1f));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Clever Kickflip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Two flips about x: 719° relative is about two full turns, and the 0.6 s reset clears the
    /// remaining 1°.
    /// </summary>
    void ShowStunt5()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.6f, new TweenParms().Prop("localRotation", Quaternion.Euler(719, 0, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.04f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Style Flip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Combined flip about x and z, started 0.1 s in and reset at 0.6 s.
    /// </summary>
    void ShowStunt6()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.6f, new TweenParms().Prop("localRotation", Quaternion.Euler(359,0, 359), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Delay(0.1f));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2, LoopType.Yoyo));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Cross Flip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The figure and the board both turn 359° about y after 0.1 s, then both return to zero at 0.6
    /// s.
    /// </summary>
    void ShowStunt7()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.6f, new TweenParms().Prop("localRotation", Quaternion.Euler(0,359,0), true).Ease(EaseType.EaseOutExpo).Delay(0.1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.6f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 359, 0), true).Ease(EaseType.EaseOutExpo).Delay(0.1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Three 60";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Diagonal flip about x and y over 0.8 s. The reset at 0.6 s starts while the flip is still
    /// easing out.
    /// </summary>
    void ShowStunt8()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.8f, new TweenParms().Prop("localRotation", Quaternion.Euler(359, 359, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Sweet Flip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Incremental ×2 on a relative 359° turn gives two turns back to back, 0.3 s each, and the
    /// reset at 0.8 s follows.
    /// </summary>
    void ShowStunt9()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0,359,0), true).Ease(EaseType.Linear).Loops(2, LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.8f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Tornado Flip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Grab preview: after 0.1 s the figure leans to z -80 and back during the hop.
    /// </summary>
    void ShowStunt10()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, -80f), false).Ease(EaseType.Linear).Delay(0.1f).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Boneless Grab";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The board rolls 359° about z in 0.3 s, and a second tween, delayed by 0.3 s, returns it to
    /// zero.
    /// </summary>
    void ShowStunt11()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f,new TweenParms().Prop("localPosition", new PlugVector3Y(0.05f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 359), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Windmill";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Mirror of ShowStunt10, with the figure leaning to z +80 instead of -80.
    /// </summary>
    void ShowStunt12()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 80f), false).Ease(EaseType.Linear).Delay(0.1f).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Back Grab";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The figure and the board both turn to an absolute y of 270 in 0.3 s, then tween back to zero
    /// after a 0.3 s delay.
    /// </summary>
    void ShowStunt13()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270, 0), false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270, 0), false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Reverse Ping pong";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same as ShowStunt2 but tilting the board to z +20, with a lower board lift of 0.03.
    /// </summary>
    void ShowStunt14()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 20), false).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.03f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        // Each preview overwrites the single DemoStuntName label, so only the most recent name
        // shows.
        DemoStuntName.text = "Poormans Ollie";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The board swings to y -45 at once, to +45 at 0.2 s, and eases back to 0 at 0.6 s, while both
    /// objects hop by 0.1.
    /// </summary>
    void ShowStunt15()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, -45, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 45, 0), false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Tik Tok";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Relative +90° turn about y on both objects, then an absolute return to zero after 0.3 s.
    /// </summary>
    void ShowStunt16()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.03f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Ping pong";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Both objects tilt to Euler (45, 45, 0) during the hop and ease back to zero at 0.6 s.
    /// </summary>
    void ShowStunt17()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(45f,45f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(45f, 45f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Fake Fall";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The figure turns to an absolute y of -90 while the board turns by a relative -90. Both go
    /// back to zero at 1 s, after the 0.5 s hop has landed.
    /// </summary>
    void ShowStunt18()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, -90f, 0), false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, -90f, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Air Mop";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// After 0.2 s the figure and the board twist in opposite directions (-45 and +45) and back,
    /// with Yoyo ×2.
    /// </summary>
    void ShowStunt19()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, -45, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2, LoopType.Yoyo).Delay(0.2f));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 45, 0), false).Ease(EaseType.Linear).Delay(0.2f).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Disco Shake";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Incremental ×2 on a relative 180° turn spins the figure a full 360° in two halves while the
    /// board barely lifts (0.02).
    /// </summary>
    void ShowStunt20()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.02f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Back Shake";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The figure makes a near-full relative turn, then twists to -90 while the board twists to +90
    /// from 0.3 s, and is reset at 1 s.
    /// </summary>
    void ShowStunt21()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.02f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 350f, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, -90f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2, LoopType.Yoyo).Delay(0.3f));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90, 0), false).Ease(EaseType.Linear).Loops(2, LoopType.Yoyo).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(1f));
        }
        DemoStuntName.text = "Cross Shake";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Loops(3) repeats the 359° board roll three times. An absolute reset to zero is scheduled at
    /// 0.3 s.
    /// </summary>
    void ShowStunt22()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.08f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 359f), true).Ease(EaseType.Linear).Loops(3).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Triple Windmill";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Relative 180° turn about y on both objects, then an absolute return to zero after 0.3 s.
    /// </summary>
    void ShowStunt23()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Lock Pop Flip";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Four 0.25 s steps. The figure moves to 90, 180, 270 and then 0 about y, while the board
    /// moves the opposite way to 270, 180, 90 and then 0.
    /// </summary>
    void ShowStunt24()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.05f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), false).Ease(EaseType.Linear).Delay(0.25f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), false).Ease(EaseType.Linear).Delay(0.25f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270, 0), false).Ease(EaseType.Linear).Delay(0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90f, 0), false).Ease(EaseType.Linear).Delay(0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.75f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.75f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Clock Tick";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Both objects step together through 90, 180, 270 and 0 about y every 0.2 s during a small
    /// 0.04 hop.
    /// </summary>
    void ShowStunt25()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.04f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.04f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 90f, 0), false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 180f, 0), false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270, 0), false).Ease(EaseType.Linear).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 270f, 0), false).Ease(EaseType.Linear).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.2f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Slo Mo";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Restart ×2 on a relative 359° turn spins both objects twice, 0.3 s per turn, and the
    /// absolute reset at 0.6 s follows.
    /// </summary>
    void ShowStunt26()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 359, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Restart));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 359, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Restart));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Show Off";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The figure turns 359° about y while the board flips 359° about x. The board resets at 0.3 s
    /// and the figure at 0.6 s.
    /// </summary>
    void ShowStunt27()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 359, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(359, 0, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", new Vector3(0, 0, 0), false).Ease(EaseType.EaseOutExpo).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Wind Kiss";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// Same motion as ShowStunt14 but with a higher board lift of 0.06.
    /// </summary>
    void ShowStunt28()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 20), false).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.7f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "Upside Down";
        DemoStuntName.Commit();
    }
    /// <summary>
    /// The board turns a relative 180° about x and is set back to zero after 0.4 s.
    /// </summary>
    void ShowStunt29()
    {
        if (!Holoville.HOTween.HOTween.IsTweening(DemoChar))
        {
            Holoville.HOTween.HOTween.To(DemoChar, 0.3f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(180,0,0), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.3f,new TweenParms().Prop("localPosition", new PlugVector3Y(0.06f), true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2, LoopType.Yoyo));
            Holoville.HOTween.HOTween.To(DemoSkate, 0.1f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        }
        DemoStuntName.text = "11 Hundred";
        DemoStuntName.Commit();
    }
	
}
