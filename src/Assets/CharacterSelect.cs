/*
 * Runs a character picker: a strip of character models slides past a trigger, and the model that
 * enters it is lifted out of the strip, enlarged and spun, while its name, price or use label and
 * lock state are shown. Ownership is a per-name flag in GameConstant, so GameObject names serve
 * both as save keys and as the source of store product ids. When UseOrPurchase runs, it either
 * starts the gameplay scene with the chosen character or asks the store to buy it. Store results
 * come back through OnCharacterProductPurchased, which is subscribed only while this component is
 * enabled; it records ownership, updates the shared unlock lists in Splash, unlocks achievements
 * and reports revenue.
 */
using UnityEngine;
using System;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using com.adjust.sdk;

public class CharacterSelect : MonoBehaviour {
	/// <summary>
	/// Model currently in the showcase slot. It is null until the first trigger hit, and both
	/// UseOrPurchase and the success handler act on it.
	/// </summary>
	private Transform CurrentCharacter;
	public Transform BottomPopup;
	public tk2dTextMesh AlCashSpreeText;
	public Transform ContentStrip;
	/// <summary>
	/// Start renames any of these whose owned flag is not set to Locked, so the rest of the class
	/// treats them as locked slots.
	/// </summary>
	public GameObject[] EasterEggCharacters;
	public tk2dTextMesh BottomText,CharacterName,PurchaseValue,UnlockedCharacterText,VaultPriceText,
		TotalCoinsText,TotalCoinsBlackText;
	public Mesh UpcomingCharacter;
	/// <summary>
	/// Its enabled state is the gate UseOrPurchase checks. OnTriggerEnter turns it off only for
	/// slots named Locked.
	/// </summary>
	public BoxCollider BuyButton;
	private int TotalUnlockedCharacters;
	public Material LockedMaterial,UnlockedMaterial;
	private SoundManager SM;
	public GameObject LockIcon,VaultPopup,VaultiIcon;
	/// <summary>
	/// Strip-local position the showcase model had before it was lifted out, with y forced to 0 and
	/// z to 1.3. It is used to put that model back when the next one arrives.
	/// </summary>
	private Vector3 tmpCharPosition;
	void Start()
	{
		// Kept so the success handler can play the new-character sound.
		SM = Camera.main.GetComponentInChildren<SoundManager> ();
		// Unlocked count over a fixed total of 65, so 12 owned shows 12/65. The success handler
		// rewrites this label the same way.
		UnlockedCharacterText.text = Splash.UnlockedCharacters.Count.ToString () + "/65";
		UnlockedCharacterText.Commit ();
		// Shifts the strip so the saved current character sits at x 0: a child at local x 3 moves
		// the strip to x -3. If no child matches, the strip stays where it was.
		foreach (Transform ch in ContentStrip) {
			if (ch.name == GameConstant.CurrentCharName) {
				ContentStrip.localPosition = new Vector3 (-1 * ch.transform.localPosition.x,ContentStrip.localPosition.y, ContentStrip.transform.localPosition.z);
			}
		}
		foreach (GameObject obj in EasterEggCharacters)
		{
			// Unowned hidden models become Locked slots. Owned ones only get the unlocked material
			// and keep their names.
			if(!GameConstant.GetBool(obj.name))
			{
				obj.name = "Locked";
			}
			else
			{
				obj.renderer.material = UnlockedMaterial;
			}
		}
		// Greys out each unowned strip child. Objects already renamed to Locked are skipped, so
		// their material is left as it is.
		foreach(Transform obj in ContentStrip)
		{
			if(obj.name != "Locked")
			if(!GameConstant.GetBool(obj.name))
			{
				obj.renderer.material = LockedMaterial;
			}
		}
	}
	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable means purchase results reach this picker
		// only while it is enabled, and re-enabling it does not add a second subscription.
		AndroidInAppPurchaseManager.ActionProductPurchased += OnCharacterProductPurchased;
	}

	void OnDisable()
	{
		AndroidInAppPurchaseManager.ActionProductPurchased -= OnCharacterProductPurchased;
	}
	/// <summary>
	/// Called when a strip model enters this object's trigger. Order matters: the previous showcase
	/// model is returned first, and the new one is measured in strip space before it is reparented,
	/// because tmpCharPosition must hold strip-local coordinates.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
			if(CurrentCharacter != null)
			{
				CurrentCharacter.transform.rotation = Quaternion.Euler(0,50,0);
				CurrentCharacter.transform.parent = ContentStrip;
				CurrentCharacter.transform.localPosition = new Vector3(tmpCharPosition.x,tmpCharPosition.y,1.9f);
				// The looping spin tween must be killed here, or it would keep rotating the model
				// after it is back in the strip.
				HOTween.Kill (CurrentCharacter.transform);
				HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",new Vector3(1,1,1)).Ease(EaseType.Linear));
			}
			CurrentCharacter = coll.gameObject.transform;
			if(coll.name == "Random")
			{
				CharacterName.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Random");
			}
			else if(coll.name == "A_5_1")
			{
				CharacterName.text = "A-5-1";
			}
			else{
				// Underscores in object names become spaces, so Black_Ninja would show as Black
				// Ninja. A_5_1 is special-cased above to show hyphens instead.
				CharacterName.text = Regex.Replace(coll.gameObject.name,"_"," ");
			}
			CharacterName.Commit();
			// Snaps the model to y 0 and z 1.3 inside the strip. That snapped position is what
			// gets saved and later restored, with z changed to 1.9.
			CurrentCharacter.transform.localPosition = new Vector3(CurrentCharacter.transform.localPosition.x,0,1.3f);
			tmpCharPosition = CurrentCharacter.transform.localPosition;
			CurrentCharacter.transform.parent = ContentStrip.parent;
			// Fixed showcase point in the strip's parent space, so the model no longer moves with
			// the strip.
			CurrentCharacter.transform.localPosition = new Vector3(0,-0.56f,-2.4f);
			if(coll.name == "Al Cash Spree")
			{
				AlCashSpreeText.gameObject.SetActive(true);
				AlCashSpreeText.text = "+500 "+SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Coins");
			}
			else
			{
				AlCashSpreeText.gameObject.SetActive(false);
			}
			// Relative rotation of 360 degrees every 5 seconds, looping without end. Incremental
			// looping makes each turn continue from where the last one stopped.
			HOTween.To(CurrentCharacter.transform,5,new TweenParms().Prop("rotation",new Vector3(0,360,0),true).Ease(EaseType.Linear).Loops(-1,LoopType.Incremental));
			HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",
			                                                                new Vector3(2,2,2)).Ease(EaseType.Linear));
			// Unowned models show a store price. Owned ones show the localized Use label instead.
			if(!GameConstant.GetBool(CurrentCharacter.name))
			{
				if(coll.name!="Vault")
				{
					VaultiIcon.SetActive(false);
				}
				if(coll.name != "Locked")
				{
					// This product id rule must stay identical to the one in UseOrPurchase. Two
					// names are special-cased; all others are lowercased with spaces removed, and
					// names containing Spree or Lazy get a trailing 1. For example, Lazy Cat
					// becomes lazycat1 after the fixed prefix, which matches the SKU the success
					// handler checks for.
					string id;
					if(CurrentCharacter.name == "A_5_1")
					{
						id = "com.peltavia.skatelander.a51";
					}
					else if(CurrentCharacter.name == "Croc Hunter")
					{
						id = "com.peltavia.skatelander.crochunter";
					}
					else
					{
						string name = CurrentCharacter.name.ToLower();
						id = "com.peltavia.skatelander."+Regex.Replace(name," ",string.Empty)+((CurrentCharacter.name.Contains("Spree"))?"1":((CurrentCharacter.name.Contains("Lazy"))?"1":string.Empty));
					}
					// Label is the currency code, a space, then the price, both read from the
					// store inventory's details for this id.
					PurchaseValue.text = SA_Singleton<AndroidInAppPurchaseManager>.instance.
						inventory.GetProductDetails(id).priceCurrencyCode.ToString()+
							" "+SA_Singleton<AndroidInAppPurchaseManager>.instance.
								inventory.GetProductDetails(id).price.ToString();
					// The Vault shows its price in its own text, blanks the main price label and
					// shows its icon.
					if(coll.name == "Vault")
					{
						VaultPriceText.text = SA_Singleton<AndroidInAppPurchaseManager>.instance.
							inventory.GetProductDetails("com.peltavia.skatelander.vault").priceCurrencyCode.ToString()+
								" "+SA_Singleton<AndroidInAppPurchaseManager>.instance.
									inventory.GetProductDetails("com.peltavia.skatelander.vault").price.ToString();
						VaultPriceText.Commit();
						PurchaseValue.text = string.Empty;
						PurchaseValue.Commit();
						VaultiIcon.SetActive(true);
					}else{
						VaultiIcon.SetActive(false);
					}
				}
			}
			else
			{
				PurchaseValue.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Use");
			}
			// Locked slots get the Locked name, the lock icon, no price and a disabled buy
			// collider, which makes UseOrPurchase do nothing.
			if(coll.name != "Locked")
			{
				BuyButton.enabled = true;
				LockIcon.SetActive(false);
			}else{
				CharacterName.text = "Locked";
				CharacterName.Commit();
				BuyButton.enabled = false;
				LockIcon.SetActive(true);
				PurchaseValue.text = string.Empty;
			}
	}
	/// <summary>
	/// Shows the loading text, slides the bottom popup to y 1.13 over 0.5 seconds, waits the same
	/// 0.5 seconds so the slide finishes, then loads the Gameplay scene asynchronously.
	/// </summary>
	IEnumerator LoadGameplayLevel()
	{
		BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Loading");
		BottomText.Commit ();
		HOTween.To (BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,1.13f,-2)).Ease(EaseType.Linear));
		yield return new WaitForSeconds(0.5f);
		AsyncOperation async;
		async = Application.LoadLevelAsync("Gameplay");
		yield return async;
	}
	/// <summary>
	/// Acts only when the buy collider is enabled. It has three outcomes: play as Random, buy an
	/// unowned character, or play as an owned one.
	/// </summary>
	private void UseOrPurchase()
	{
			if(BuyButton.enabled)
			{
				if(CurrentCharacter.name == "Random")
				{
					// Random sets only the flag and leaves CurrentCharName unchanged.
					GameConstant.IsRandomCharacterSelected = true;
					StartCoroutine("LoadGameplayLevel");
					SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked","Random Character",string.Empty,0);
					UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent ("Clicked",new Dictionary<string, object>{{"Character","Random"}});
				}
				else
				{
					if(!GameConstant.GetBool(CurrentCharacter.name))
					{
						// The Vault needs two presses: the first only opens VaultPopup, and a
						// press while the popup is open goes on to buy it.
						if(CurrentCharacter.name == "Vault" && !VaultPopup.activeSelf)
						{
							VaultPopup.SetActive(true);
						}
						else
						{
								// Must derive the same id as OnTriggerEnter, so the price shown
								// and the product bought agree.
								string id;
								if(CurrentCharacter.name == "A_5_1")
								{
									id = "com.peltavia.skatelander.a51";
								}
								else if(CurrentCharacter.name == "Croc Hunter")
								{
									id = "com.peltavia.skatelander.crochunter";
								}
								else
								{
									string name = CurrentCharacter.name.ToLower();
									id = "com.peltavia.skatelander."+Regex.Replace(name," ",string.Empty)+((CurrentCharacter.name.Contains("Spree"))?"1":((CurrentCharacter.name.Contains("Lazy"))?"1":string.Empty));
								}
								// This only starts the store flow. Ownership is recorded later in
								// OnCharacterProductPurchased when the result arrives.
								SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase(id);
							SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked","Purchase",CurrentCharacter.name,0);
							UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent ("Clicked",new Dictionary<string, object>{{"Purchase",CurrentCharacter.name}});
						}
					}
					else
					{
						// An owned character is saved as the current one before the scene load
						// begins.
						GameConstant.CurrentCharName = CurrentCharacter.name;
						GameConstant.IsRandomCharacterSelected = false;
						StartCoroutine("LoadGameplayLevel");
						SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Selected","Character",CurrentCharacter.name,0);
						UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent ("Selected",new Dictionary<string, object>{{"Character",CurrentCharacter.name}});
					}
				}
			}
	}
	private void BackTOCS()
	{
		// Closing the popup means the next press on the Vault reopens it instead of buying.
		VaultPopup.SetActive (false);
	}
	/// <summary>
	/// Runs for each store result while subscribed. A result that is neither a failure nor a
	/// success does nothing.
	/// </summary>
	private void OnCharacterProductPurchased(BillingResult result)
	{
		if(result.isFailure)
		{
			BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseFailed");
			BottomText.Commit();
			// Moves the bottom popup to y -1.8 over 0.5 seconds after a 1 second delay, leaving
			// the message readable first.
			HOTween.To (BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2)).Ease(EaseType.Linear).Delay(1));
		}
		else if(result.isSuccess)
		{
			// All success handling, including saving ownership, happens only while this picker's
			// GameObject is active.
			if(gameObject.activeSelf)
			{
				PurchaseValue.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_Use");
				PurchaseValue.Commit();
				BottomText.text = SmartLocalization.LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
				BottomText.Commit();
				// SendMessage calls playNewCharSound on the sound manager's GameObject.
				SM.SendMessage("playNewCharSound");
				// Each known SKU sets the owned flag under the character's object name and makes
				// that character current. The key must equal the GameObject name, because Start,
				// OnTriggerEnter and UseOrPurchase all look ownership up by name. An SKU not
				// listed here sets no flag and leaves CurrentCharName unchanged.
				if(result.purchase.SKU == "com.peltavia.skatelander.a51")
				{
					GameConstant.SetBool("A_5_1",true);
					GameConstant.CurrentCharName = "A_5_1";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.alcashspree1")
				{
					// Grants the 500 coins advertised by the label in OnTriggerEnter and refreshes
					// the coin total.
					GameConstant.TotalCoins+=500;
					TotalCoinsText.text = GameConstant.TotalCoins.ToString();
					TotalCoinsText.Commit();
					GameConstant.SetBool("Al Cash Spree",true);
					GameConstant.CurrentCharName = "Al Cash Spree";

					AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_CASH_SPREE");
					// Price text is read once and parsed twice: as a double for the Adjust revenue
					// and as a decimal for the Unity transaction.
					string revenue = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.alcashspree1").Price.ToString();
					adjustEvent.setRevenue(Convert.ToDouble(revenue), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.alcashspree1").priceCurrencyCode);
					Adjust.trackEvent(adjustEvent);
					UnityEngine.Cloud.Analytics.UnityAnalytics.Transaction(result.purchase.SKU,decimal.Parse(revenue),SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.alcashspree1").priceCurrencyCode,null,null);
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.auntjune")
				{
					GameConstant.SetBool("Aunt June",true);
					GameConstant.CurrentCharName = "Aunt June";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.lazycat1")
				{
					GameConstant.SetBool("Lazy Cat",true);
					GameConstant.CurrentCharName = "Lazy Cat";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.ironbot")
				{
					GameConstant.SetBool("Iron Bot",true);
					GameConstant.CurrentCharName = "Iron Bot";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.pigi")
				{
					GameConstant.SetBool("Pigi",true);
					GameConstant.CurrentCharName = "Pigi";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.crackhead")
				{
					GameConstant.SetBool("Crackhead",true);
					GameConstant.CurrentCharName = "Crackhead";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.tribal")
				{
					GameConstant.SetBool("Tribal",true);
					GameConstant.CurrentCharName = "Tribal";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.ollieonidas")
				{
					GameConstant.SetBool("Ollieonidas",true);
					GameConstant.CurrentCharName = "Ollieonidas";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.jonnynova")
				{
					GameConstant.SetBool("Jonny Nova",true);
					GameConstant.CurrentCharName = "Jonny Nova";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.skateman")
				{
					GameConstant.SetBool("Skateman",true);
					GameConstant.CurrentCharName = "Skateman";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.ballorina")
				{
					GameConstant.SetBool("Ballorina",true);
					GameConstant.CurrentCharName = "Ballorina";
				}

				if(result.purchase.SKU == "com.peltavia.skatelander.blackninja")
				{
					GameConstant.SetBool("Black Ninja",true);
					GameConstant.CurrentCharName = "Black Ninja";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.celebpuppy")
				{
					GameConstant.SetBool("Celeb Puppy",true);
					GameConstant.CurrentCharName = "Celeb Puppy";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.cheffry")
				{
					GameConstant.SetBool("Chef Fry",true);
					GameConstant.CurrentCharName = "Chef Fry";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.cowboy")
				{
					GameConstant.SetBool("Cow Boy",true);
					GameConstant.CurrentCharName = "Cow Boy";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.criskicker")
				{
					GameConstant.SetBool("Cris Kicker",true);
					GameConstant.CurrentCharName = "Cris Kicker";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.crochunter")
				{
					GameConstant.SetBool("Croc Hunter",true);
					GameConstant.CurrentCharName = "Croc Hunter";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.dragonmaster")
				{
					GameConstant.SetBool("Dragon Master",true);
					GameConstant.CurrentCharName = "Dragon Master";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.eggplant")
				{
					GameConstant.SetBool("Eggplant",true);
					GameConstant.CurrentCharName = "Eggplant";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.sillykitty")
				{
					GameConstant.SetBool("Silly Kitty",true);
					GameConstant.CurrentCharName = "Silly Kitty";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.homerunner")
				{
					GameConstant.SetBool("Home Runner",true);
					GameConstant.CurrentCharName = "Home Runner";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.hooper")
				{
					GameConstant.SetBool("Hooper",true);
					GameConstant.CurrentCharName = "Hooper";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.jugglehead")
				{
					GameConstant.SetBool("Juggle Head",true);
					GameConstant.CurrentCharName = "Juggle Head";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.kangfliparoo")
				{
					GameConstant.SetBool("Kang Fliparoo",true);
					GameConstant.CurrentCharName = "Kang Fliparoo";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.kingpino")
				{
					GameConstant.SetBool("Kingpino",true);
					GameConstant.CurrentCharName = "Kingpino";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.ladder11")
				{
					GameConstant.SetBool("Ladder11",true);
					GameConstant.CurrentCharName = "Ladder11";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.lilly")
				{
					GameConstant.SetBool("Lilly",true);
					GameConstant.CurrentCharName = "Lilly";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.longshirepig")
				{
					GameConstant.SetBool("Longshire Pig",true);
					GameConstant.CurrentCharName = "Longshire Pig";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.lovebunny")
				{
					GameConstant.SetBool("Love Bunny",true);
					GameConstant.CurrentCharName = "Love Bunny";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.myphone")
				{
					GameConstant.SetBool("My Phone",true);
					GameConstant.CurrentCharName = "My Phone";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.pitbull")
				{
					GameConstant.SetBool("Pitbull",true);
					GameConstant.CurrentCharName = "Pitbull";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.poop")
				{
					GameConstant.SetBool("Poop",true);
					GameConstant.CurrentCharName = "Poop";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.psyclestrong")
				{
					GameConstant.SetBool("Psyclestrong",true);
					GameConstant.CurrentCharName = "Psyclestrong";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.scarycat")
				{
					GameConstant.SetBool("Scary Cat",true);
					GameConstant.CurrentCharName = "Scary Cat";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.revengebambo")
				{
					GameConstant.SetBool("Revenge Bambo",true);
					GameConstant.CurrentCharName = "Revenge Bambo";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.rollingdead")
				{
					GameConstant.SetBool("Rolling Dead",true);
					GameConstant.CurrentCharName = "Rolling Dead";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.royalgun")
				{
					GameConstant.SetBool("Royal Gun",true);
					GameConstant.CurrentCharName = "Royal Gun";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.scareface")
				{
					GameConstant.SetBool("Scareface",true);
					GameConstant.CurrentCharName = "Scareface";
				}

				if(result.purchase.SKU == "com.peltavia.skatelander.screamer")
				{
					GameConstant.SetBool("Screamer",true);
					GameConstant.CurrentCharName = "Screamer";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.shuvitbaba")
				{
					GameConstant.SetBool("Shuvit Baba",true);
					GameConstant.CurrentCharName = "Shuvit Baba";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.skatan")
				{
					GameConstant.SetBool("Skatan",true);
					GameConstant.CurrentCharName = "Skatan";
				}	
				if(result.purchase.SKU == "com.peltavia.skatelander.skatelton")
				{
					GameConstant.SetBool("Skatelton",true);
					GameConstant.CurrentCharName = "Skatelton";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.wildbunny")
				{
					GameConstant.SetBool("Wild Bunny",true);
					GameConstant.CurrentCharName = "Wild Bunny";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.skatyfeet")
				{
					GameConstant.SetBool("Skaty Feet",true);
					GameConstant.CurrentCharName = "Skaty Feet";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.slicerninja")
				{
					GameConstant.SetBool("Slicer Ninja",true);
					GameConstant.CurrentCharName = "Slicer Ninja";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.sumofeet")
				{
					GameConstant.SetBool("Sumo Feet",true);
					GameConstant.CurrentCharName = "Sumo Feet";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.underdog")
				{
					GameConstant.SetBool("Underdog",true);
					GameConstant.CurrentCharName = "Underdog";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.isabell")
				{
					GameConstant.SetBool("Isabell",true);
					GameConstant.CurrentCharName = "Isabell";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.crashpad")
				{
					GameConstant.SetBool("Crashpad",true);
					GameConstant.CurrentCharName = "Crashpad";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.astronut")
				{
					GameConstant.SetBool("Astro Nut",true);
					GameConstant.CurrentCharName = "Astro Nut";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.fighterboar")
				{
					GameConstant.SetBool("Fighter Boar",true);
					GameConstant.CurrentCharName = "Fighter Boar";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.giftbunny")
				{
					GameConstant.SetBool("Gift Bunny",true);
					GameConstant.CurrentCharName = "Gift Bunny";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.icechamp")
				{
					GameConstant.SetBool("Ice Champ",true);
					GameConstant.CurrentCharName = "Ice Champ";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.bitstern")
				{
					GameConstant.SetBool("BitStern",true);
					GameConstant.CurrentCharName = "BitStern";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.badweather")
				{
					GameConstant.SetBool("BadWeather",true);
					GameConstant.CurrentCharName = "BadWeather";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.lonnie")
				{
					GameConstant.SetBool("Lonnie",true);
					GameConstant.CurrentCharName = "Lonnie";
				}
				if(result.purchase.SKU == "com.peltavia.skatelander.mummy")
				{
					GameConstant.SetBool("Mummy",true);
					GameConstant.CurrentCharName = "Mummy";
				}
				// The Vault closes its popup and icon and reports its own revenue here, like the
				// cash spree above.
				if(result.purchase.SKU == "com.peltavia.skatelander.vault")
				{
					GameConstant.SetBool("Vault",true);
					GameConstant.CurrentCharName = "Vault";
					VaultPopup.SetActive(false);
					VaultiIcon.SetActive(false);
					AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_VAULT");
					string revenue = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.vault").Price.ToString();
					adjustEvent.setRevenue(Convert.ToDouble(revenue), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.vault").priceCurrencyCode);
					Adjust.trackEvent(adjustEvent);
					UnityEngine.Cloud.Analytics.UnityAnalytics.Transaction(result.purchase.SKU,decimal.Parse(revenue),SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails("com.peltavia.skatelander.vault").priceCurrencyCode,null,null);
				}
				// Steps shared by every successful purchase follow.
				GameConstant.IsRandomCharacterSelected = false;
				var isFound = false;
				// The unlocked material goes on the showcase model, whichever SKU was bought.
				CurrentCharacter.renderer.material = UnlockedMaterial;
				// Moves the newly current character from Splash's locked lists to
				// UnlockedCharacters. Simple characters are searched first, and special ones only
				// if no match was found. The break right after Remove ends the loop before the
				// enumerator advances over the changed list. A name in neither list leaves the
				// counts unchanged.
				foreach(GameObject sg in Splash.LockedSimpleCharacters)
				{
					if(sg.name == GameConstant.CurrentCharName)
					{
						Splash.LockedSimpleCharacters.Remove(sg);
						Splash.UnlockedCharacters.Add(sg);
						isFound = true;
						break;
					}
				}
				if(!isFound)
				{
					foreach(GameObject sg in Splash.LockedSpecialCharacters)
					{
						if(sg.name == GameConstant.CurrentCharName)
						{
							Splash.LockedSpecialCharacters.Remove(sg);
							Splash.UnlockedCharacters.Add(sg);
							break;
						}
					}
				}
				HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2)).Ease(EaseType.Linear).Delay(1));
				// The thresholds are checked on each purchase, so reaching 10 also calls the
				// 2-character unlock again. Nothing is sent when not connected.
				if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
				{
					if(Splash.UnlockedCharacters.Count >= 2)
					{
						SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_2_CHARACTERS");
					}
					if(Splash.UnlockedCharacters.Count >= 10)
					{
						SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_10_CHARACTERS");
					}
					if(Splash.UnlockedCharacters.Count >= 30)
					{
						SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("ACHIEVEMENT_ID_30_CHARACTERS");
					}
				}
				UnlockedCharacterText.text = Splash.UnlockedCharacters.Count.ToString () + "/65";
				UnlockedCharacterText.Commit();
				// Vault and cash-spree revenue was already reported in their own blocks, so
				// excluding them here reports each purchase once.
				if(result.purchase.SKU!="com.peltavia.skatelander.vault" && 
				   result.purchase.SKU!="com.peltavia.skatelander.alcashspree1")
				{
					AdjustEvent adjustEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_CHARACTER");
					string revenue = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).Price.ToString();
					adjustEvent.setRevenue(Convert.ToDouble(revenue), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).priceCurrencyCode);
					Adjust.trackEvent(adjustEvent);
					UnityEngine.Cloud.Analytics.UnityAnalytics.Transaction(result.purchase.SKU,decimal.Parse(revenue),SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).priceCurrencyCode,null,null);
				}
				// The first-purchase event is sent once, and the flag set afterwards suppresses it
				// from then on.
				if(!GameConstant.IsUserDidInApp)
				{
					AdjustEvent purchaseEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_FIRST_PURCHASE");
					Adjust.trackEvent(purchaseEvent);
					GameConstant.IsUserDidInApp = true;
				}
				// These events report the showcase model's name, not a name derived from the SKU.
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased","Character",CurrentCharacter.name,0);
				UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent ("Purchased",new Dictionary<string, object>{{"Character",CurrentCharacter.name}});
			}
		}
	}
}
