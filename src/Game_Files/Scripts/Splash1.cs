/*
 * Builds static unlock lists at launch and then loads Gameplay asynchronously. Start writes
 * first-run defaults when GameplayCount is zero, increments that count, and splits the inspector
 * arrays by each object's stored unlock flag.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class Splash1 : MonoBehaviour {
	
	public GameObject[] NormalCharacters;
	public GameObject[] SpecialCharacters;
	public GameObject[] Skateboards;
	
	public Mesh[] CharacterModels;
	public Transform Character;
	public static int TotalPlayCount;
	
	Vector2 velocity = new Vector2(0, 0);
	
	/// <summary>
	/// Static and rebuilt as new lists in each Start, so readers must not hold on to them across
	/// loads.
	/// </summary>
	public static List<GameObject> UnlockedCharacters;
	public static List<GameObject> LockedCharacters;
	public static List<GameObject> LockedSpecialCharacters;
	public static List<GameObject> AllCharacters;
	public static List<GameObject> UnlockedSkateboards;
	public static List<GameObject> AllSkateboards;
	public static List<Mesh> CharactersModel ;
	
	public static bool IsSplashDone = false;

	// Use this for initialization
	void Start () {
		IsSplashDone = true;
		HOTween.Init();
		
		UnlockedCharacters = new List<GameObject>();
		LockedCharacters = new List<GameObject>();
		LockedSpecialCharacters= new List<GameObject>();
		UnlockedSkateboards= new List<GameObject>();
		AllSkateboards= new List<GameObject>();
		AllCharacters= new List<GameObject>();
		CharactersModel = new List<Mesh>();
		
		if(GameConstant.GameplayCount == 0)
		{
			GameConstant.IsSoundEnabled = true;
			GameConstant.IsFGAvailable = true;
			GameConstant.NextFGTime = 0;
			GameConstant.NextFGTotalTime = 0;
			GameConstant.NoOfFGGIiven = 0;
			
			GameConstant.SetBool("Mac",true);
			GameConstant.SetBool("Hooper",true);
			GameConstant.SetBool("Random",true);
			GameConstant.SetBool("Aqua Breeze",true);
			GameConstant.SetBool("Monster Bolt",true);
			
			GameConstant.CurrentCharName = "Mac";
			GameConstant.CurrentSkateName = "Aqua Breeze";
			GameConstant.IsRandomCharacterSelected = false;
			GameConstant.IsRandomSkateBoardSelected = true;
			GameConstant.CurrentLanguage = "en";
		}
		
		TotalPlayCount = 0;
		
		// Incremented after the zero check, so the defaults block runs only on the very first
		// launch; every later launch adds one more.
		GameConstant.GameplayCount++;
		
		
		foreach(GameObject NormalCharacter in NormalCharacters)
		{
			
			if(GameConstant.GetBool(NormalCharacter.name.ToString()))
			{
			  UnlockedCharacters.Add(NormalCharacter);
				
			}
			else
			{
			  LockedCharacters.Add(NormalCharacter);
			}
			AllCharacters.Add(NormalCharacter);
			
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
		
		// Skateboards are split only into unlocked and all; locked ones are kept in no separate
		// list.
		foreach(GameObject Skateboard in Skateboards)
		{
			if(GameConstant.GetBool(Skateboard.name.ToString()))
			{
				UnlockedSkateboards.Add(Skateboard);
			}
			AllSkateboards.Add(Skateboard);
		}
		
		foreach(Mesh mesh in CharacterModels)
		{
			CharactersModel.Add(mesh);
		}
		
		StartCoroutine("GoToGameplay");
		
	}

	/// <summary>
	/// Yielding the AsyncOperation resumes the coroutine once the scene load completes; nothing
	/// runs after it here.
	/// </summary>
	IEnumerator GoToGameplay()
	{  
	  
	   AsyncOperation async = Application.LoadLevelAsync("Gameplay");
	   yield return async;
	   
	   
	   
	}
}
