/*
 * Runs the holiday shop by browsing ContentStrip items as they enter this object's trigger. The
 * entered item is lifted to a spinning display spot, and the previous one goes back to its strip
 * position. isCharacter splits items into four named characters, bought with real money through
 * the Android billing manager, and skateboards, bought for 200 coins. UseOrPurchase either starts
 * a purchase or, for an owned item, selects it and loads the Gameplay level. Billing results
 * arrive later in OnCharacterProductPurchased, which unlocks the item, updates the shared Splash
 * lists and reports achievements and analytics. Ownership is the GameConstant bool keyed by the
 * item's object name.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using com.adjust.sdk;
using SmartLocalization;

public class XmasShop : MonoBehaviour {

	public GameObject Xmastk2dCam;
	public GameObject hud;
	public GameObject CoinIcon;
	/// <summary>
	/// The item on display; null until the first item enters the trigger.
	/// </summary>
	Transform CurrentCharacter;
	public Transform BottomPopup;
	public Transform ContentStrip;
	public tk2dTextMesh BottomText;
	public tk2dTextMesh CharacterName;
	public tk2dTextMesh PurchaseValue;
	public tk2dTextMesh TotalCoinsText;
	public tk2dTextMesh TotalCoinsBlackText;
	public Material UnlockedMaterial;
	SoundManager SM;
	/// <summary>
	/// Local position within ContentStrip that the displayed item had before being lifted out, used
	/// to put it back.
	/// </summary>
	Vector3 tmpCharPosition;
	/// <summary>
	/// True for the four character names listed in OnTriggerEnter; false means skateboard.
	/// </summary>
	bool isCharacter;
	
	// Use this for initialization
	void Start () 
	{
		SM=Camera.main.GetComponentInChildren<SoundManager>();
		// Items owned from earlier sessions get UnlockedMaterial, matched by each child's object
		// name as the ownership key.
		foreach(Transform ContentStripChild in ContentStrip)
		{
			if(GameConstant.GetBool(ContentStripChild.gameObject.name))
			{
				ContentStripChild.gameObject.renderer.material=UnlockedMaterial;
			}
		}
	}
	
	void OnEnable()
	{
		Xmastk2dCam.SetActive(true);
		// Subscribed only while enabled; OnDisable removes it so repeated enables don't attach the
		// handler twice.
		AndroidInAppPurchaseManager.ActionProductPurchased += OnCharacterProductPurchased;
		TotalCoinsText.text=TotalCoinsBlackText.text=GameConstant.TotalCoins+"";
	}
	
	void OnDisable()
	{
		AndroidInAppPurchaseManager.ActionProductPurchased -= OnCharacterProductPurchased;
	}
	
	void OnCharacterProductPurchased(BillingResult result) 
	{
		
		// Failure only updates the text and lowers the popup after a 1 s delay.
		if (result.isFailure) 
		{
			BottomText.text = LanguageManager.Instance.GetTextValue("Text_PurchaseFailed");
			BottomText.Commit();
			HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2f),false).Ease(EaseType.Linear).Delay(1));
		}	
		else if(result.isSuccess) 
		{
			if(gameObject.activeSelf) {
				PurchaseValue.text=LanguageManager.Instance.GetTextValue("Text_Use");
				PurchaseValue.Commit();
				BottomText.text = LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
				BottomText.Commit();
				SM.SendMessage("playNewCharSound");
				// Maps each known SKU back to its ownership key and makes it the current
				// character; any other SKU leaves both unchanged.
				if(result.purchase.SKU=="com.peltavia.skatelander.jollytree") {
					GameConstant.SetBool("Jolly Tree",true);
					GameConstant.CurrentCharName="Jolly Tree";
				}
				if(result.purchase.SKU=="com.peltavia.skatelander.skatersanta") {
					GameConstant.SetBool("Skater Santa",true);
					GameConstant.CurrentCharName="Skater Santa";
				}
				if(result.purchase.SKU=="com.peltavia.skatelander.snowbro") {
					GameConstant.SetBool("Snow Bro",true);
					GameConstant.CurrentCharName="Snow Bro";
				}
			}
			GameConstant.IsRandomCharacterSelected=false;
			CurrentCharacter.renderer.material=UnlockedMaterial;
			// Moves the matching object from locked to unlocked; the break is needed because
			// removing from the list being enumerated would make the foreach throw on its next
			// step.
			foreach(GameObject lockedCharacter in Splash.LockedSimpleCharacters) {
				if(lockedCharacter.name==GameConstant.CurrentCharName) {
					Splash.LockedSimpleCharacters.Remove(lockedCharacter);
					Splash.UnlockedCharacters.Add(lockedCharacter);
					break;
				}
			}			
			HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2f),false).Ease(EaseType.Linear).Delay(1));
			if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
				// Thresholds of 2, 10 and 30 unlocked characters each unlock one achievement, and
				// several can fire in one call: the 10th unlock also reports the 2-count one.
				if(Splash.UnlockedCharacters.Count>=2) {
					GooglePlayManager.instance.UnlockAchievementById("CgkIzNzqhNsNEAIQBQ");
				}
				if(Splash.UnlockedCharacters.Count>=10) {
					GooglePlayManager.instance.UnlockAchievementById("CgkIzNzqhNsNEAIQBg");
				}
				if(Splash.UnlockedCharacters.Count>=30) {
					GooglePlayManager.instance.UnlockAchievementById("CgkIzNzqhNsNEAIQBw");
				}
			}
#region Adjust SDK: In-App Event

			AdjustEvent adjustEvents=new AdjustEvent("npzl0g");
			// The price is formatted into a string so the same number feeds both the double
			// revenue for Adjust and the decimal amount for Unity Analytics.
			float purchasedProduct=SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).Price;
			string amount="";
			amount+=purchasedProduct;
			adjustEvents.setRevenue(Convert.ToDouble(amount), SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).priceCurrencyCode);
			Adjust.trackEvent(adjustEvents);
#endregion Adjust SDK

#region Unity 5 SDK: In-App Event

			UnityEngine.Cloud.Analytics.UnityAnalytics.Transaction(result.purchase.SKU,decimal.Parse(amount),SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(result.purchase.SKU).priceCurrencyCode,null,null);
		
#endregion Unity 5 SDK
			
#region Adjust SDK: Event - First In-App

			// The flag keeps the first-purchase event from being sent again.
			if(!GameConstant.IsUserDidInApp) {
				AdjustEvent firstInApp=new AdjustEvent("10z0c7");
				Adjust.trackEvent(firstInApp);
				GameConstant.IsUserDidInApp=true;
			}

#endregion Adjust SDK
			
#region Unity Analytics

			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Purchased","Character",CurrentCharacter.name,0);
			UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Purchased",new Dictionary<string, object>{{"Character",CurrentCharacter.name}});
#endregion Unity Analytics
		}	
	}

	void OnTriggerEnter (Collider coll) 
	{
		// Puts the previous item back: resets its rotation, reparents it to the strip, restores
		// its saved x and y at z 1.9 (boards 0.15 higher) and shrinks it to its strip scale.
		if(CurrentCharacter!=null)
		{
			if(isCharacter){
				CurrentCharacter.transform.rotation=Quaternion.Euler(0,50,0);
			}
			else
			{
				CurrentCharacter.transform.rotation=Quaternion.Euler(0,90,310);
			}
			
			CurrentCharacter.transform.parent=ContentStrip;
			
			if(isCharacter){
				CurrentCharacter.transform.localPosition=new Vector3(tmpCharPosition.x,tmpCharPosition.y,1.9f);
			}
			else
			{
				CurrentCharacter.transform.localPosition=new Vector3(tmpCharPosition.x,tmpCharPosition.y+0.15f,1.9f);
			}
			
			// Kill must come before rescaling, otherwise the endless spin tween started below
			// keeps rotating the item on the strip.
			HOTween.Kill(CurrentCharacter.transform);
			
			if(isCharacter){
				HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",new Vector3(1,1,1),false).Ease(EaseType.Linear));
			}
			else
			{
				HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",new Vector3(2,2,2),false).Ease(EaseType.Linear));
			}
		}
		
		CurrentCharacter=coll.gameObject.transform;
		// Only these four names are characters; every other item is treated as a skateboard.
		if(coll.gameObject.name=="Jolly Tree" || coll.gameObject.name=="Reindeer" || coll.gameObject.name=="Skater Santa" || coll.gameObject.name=="Snow Bro") {
			isCharacter=true;	
		}
		else {
			isCharacter=false;
		}
		// Underscores in object names show as spaces, e.g. Snow_Bro becomes Snow Bro.
		CharacterName.text=Regex.Replace(coll.gameObject.name, "_", " ");
		CharacterName.Commit();
		// Y and z are normalised before saving, so the item later returns with y 0 (boards 0.15)
		// wherever it entered.
		CurrentCharacter.transform.localPosition=new Vector3(CurrentCharacter.transform.localPosition.x,0,1.3f);
		tmpCharPosition=CurrentCharacter.transform.localPosition;
		// Reparenting out of the strip lets the item sit at a fixed display spot under the strip's
		// parent.
		CurrentCharacter.parent=ContentStrip.parent;
		
		if(isCharacter){
			CurrentCharacter.transform.localPosition=new Vector3(0,-0.56f,-2.4f);
		}
		else
		{
			CurrentCharacter.transform.localPosition=new Vector3(0,-0.38f,-2.4f);
		}

		// Relative 360-degree turn every 5 s, looped forever with Incremental so each loop
		// continues from the last end; only the Kill above stops it.
		HOTween.To(CurrentCharacter.transform,5.0f,new TweenParms().Prop("rotation",new Vector3(0,360,0),true).Ease(EaseType.Linear).Loops(-1,LoopType.Incremental));

		// Display scale doubles characters from their strip scale of 1 to 2 and raises boards from
		// 2 to 3.
		if(isCharacter){
			HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",new Vector3(2,2,2),false).Ease(EaseType.Linear));
		}
		else
		{
			HOTween.To(CurrentCharacter.transform,0.1f,new TweenParms().Prop("localScale",new Vector3(3,3,3),false).Ease(EaseType.Linear));
		}
		
		if(!GameConstant.GetBool(CurrentCharacter.name)){
			if(isCharacter){
				string product_SKU="";
				// The SKU is the fixed prefix plus the lowercased name without spaces, e.g. Skater
				// Santa gives the id ending skatersanta, the same id the purchase handler checks.
				string tmp=((UnityEngine.Object)CurrentCharacter).name.ToLower();
				product_SKU="com.peltavia.skatelander." + Regex.Replace(tmp,@" ",string.Empty);
				PurchaseValue.text=SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(product_SKU).priceCurrencyCode.ToString()+" "+SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(product_SKU).price.ToString();
				CoinIcon.SetActive(false);
			}
			else
			{
				// UseOrPurchase parses this text as the coin price; int.Parse accepts the leading
				// spaces, giving 200.
				PurchaseValue.text="   200";
				CoinIcon.SetActive(true);
			}
		}
		else
		{
			PurchaseValue.text=LanguageManager.Instance.GetTextValue("Text_Use");
			CoinIcon.SetActive(false);
		}
	}
	
	void UseOrPurchase () 
	{
		if(isCharacter)
		{
			// A locked character only starts the store purchase; unlocking happens later in
			// OnCharacterProductPurchased.
			if(!GameConstant.GetBool(CurrentCharacter.name))
			{
				string product_SKU="";
				string tmp=((UnityEngine.Object)CurrentCharacter).name.ToLower();
				product_SKU="com.peltavia.skatelander." + Regex.Replace(tmp,@" ",string.Empty);
				SA_Singleton<AndroidInAppPurchaseManager>.Instance.purchase(product_SKU);
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Clicked","Purchase",CurrentCharacter.name,0);
				UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Clicked",new Dictionary<string, object>{{"Purchase",CurrentCharacter.name}});

			}
			else
			{
				// Renames the object itself so the stored current name uses spaces, matching the
				// keys set in the purchase handler.
				CurrentCharacter.name=Regex.Replace(CurrentCharacter.name, "_", " ");
				GameConstant.CurrentCharName=CurrentCharacter.name;
				GameConstant.IsRandomCharacterSelected=false;
				StartCoroutine("LoadGameplayLevel");
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Selected","Character",CurrentCharacter.name,0);
				UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Selected",new Dictionary<string, object>{{"Character",CurrentCharacter.name}});
			}
		}
		else
		{
			if(GameConstant.GetBool(CurrentCharacter.name))
			{
				GameConstant.CurrentSkateName=CurrentCharacter.name;
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Selected","Skateboard",CurrentCharacter.name,0);
				UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Selected",new Dictionary<string, object>{{"Skateboard",CurrentCharacter.name}});
				StartCoroutine("LoadGameplayLevel");
			}
			else
			{
				// The price comes from the label set in OnTriggerEnter; with 200 shown and 250
				// coins owned, 50 remain.
				if(GameConstant.TotalCoins>=int.Parse(PurchaseValue.text))
				{
					GameConstant.TotalCoins-=int.Parse(PurchaseValue.text);
					TotalCoinsText.text=TotalCoinsBlackText.text=GameConstant.TotalCoins+"";
					CurrentCharacter.renderer.material=UnlockedMaterial;
					SM.SendMessage("playNewCharSound");
					// Iterates AllSkateboards while removing from LockedSkateboards, a different
					// list, so no break is needed; every board with the matching name is unlocked.
					foreach(GameObject tmpSkate in Splash.AllSkateboards) {
						if(tmpSkate.name==CurrentCharacter.name) {
							Splash.LockedSkateboards.Remove(tmpSkate);
							GameConstant.SetBool(CurrentCharacter.name,true);
							Splash.UnlockedSkateboards.Add(tmpSkate);
						}
					}
					
					BottomText.scale=new Vector3(1,1,1);
					BottomText.text = LanguageManager.Instance.GetTextValue("Text_PurchaseSuccessful");
					BottomText.Commit();
					
					
					if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
						if(Splash.UnlockedSkateboards.Count>=2) {
							GooglePlayManager.instance.UnlockAchievementById("CgkIzNzqhNsNEAIQCA");
						}		
						if(Splash.UnlockedSkateboards.Count>=10) {
							GooglePlayManager.instance.UnlockAchievementById("CgkIzNzqhNsNEAIQCQ");
						}	
					}
					
					// Both tweens start now: the first raises the popup over 0.5 s, the second
					// lowers it after a 1 s delay.
					HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,1.13f,-2f),false).Ease(EaseType.Linear));
					HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2f),false).Ease(EaseType.Linear).Delay(1));
					
					// Repositions the label for the Use text while the coin icon is hidden.
					PurchaseValue.transform.localPosition=new Vector3(0.06f,0.07f,-0.15f);
					PurchaseValue.text=LanguageManager.Instance.GetTextValue("Text_Use");
					CoinIcon.SetActive(false);

					SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Chose","Skateboard",CurrentCharacter.name,0);
					UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Chose",new Dictionary<string, object>{{"Skateboard",CurrentCharacter.name}});
				}
				else
				{
					BottomText.scale=new Vector3(1,1,1);
					BottomText.text = LanguageManager.Instance.GetTextValue("Text_NotEnoughCoins");
					BottomText.Commit();

					HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,1.13f,-2f),false).Ease(EaseType.Linear));
					HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-1.8f,-2f),false).Ease(EaseType.Linear).Delay(1));
				}
			}
		}
	}
	
	void OpencloseXmasStore()
	{
		// Deactivating fires OnDisable, which unsubscribes the purchase handler.
		gameObject.SetActive(false);
		Xmastk2dCam.SetActive(false);
		hud.SendMessage("CloseStore");
	}
	
	IEnumerator LoadGameplayLevel()
	{
		BottomText.text = LanguageManager.Instance.GetTextValue("Text_Loading");
		BottomText.Commit();
		HOTween.To(BottomPopup,0.5f,new TweenParms().Prop("localPosition",new Vector3(0,1.13f,-2f),false).Ease(EaseType.Linear));		
		// Waits out the 0.5 s popup tween so the loading message is shown before the level load
		// starts.
		yield return new WaitForSeconds (0.5f);
		AsyncOperation async = Application.LoadLevelAsync ("Gameplay");
		yield return async;
	}
}
