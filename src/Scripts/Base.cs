/*
 * Drives one scrolling ground segment of the level. On each enable it hides every obstacle set,
 * clears leftover coins, shows one set picked within a score-based range, may spawn a coin, and
 * turns on extras tied to the current character or score. FixedUpdate moves it left while the game
 * runs and right while rewinding. Once the segment crosses x = 0 it asks Gameplay to create the
 * next segment, and past x = -20 it disables itself. OnDisable undoes the character extras and
 * kills the looping tweens.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class Base : MonoBehaviour {
	public GameObject[] ObjectSets;
	public GameObject[] CoinPositions;
	public GameObject[] Birds;
	public GameObject IsabellFans;
	public GameObject KingsObjects;
	public GameObject GarbageBox;
	public GameObject AngelHalo;
	
	public GameObject NormalTrees;
	public GameObject XmasTrees;

	Gameplay gp;
	bool IsJustRewinded = false;

	public GameObject CoinPrefab;
	bool IsDone;
	
	private bool IsIsabell = false;
	/// <summary>
	/// Static, so all segments share it; it is reset in every OnEnable and set when a segment
	/// holding a child named Crowdebase passes x = -20.
	/// </summary>
	public static bool IsCrowdGone = false;
	
	void Start () {
		gp = Camera.main.GetComponent<Gameplay>();
		Movements = new List<Vector3>();
		MovementIndex = 0;
		if (Boat.IsXmas) {
			NormalTrees.SetActive(false);
			XmasTrees.SetActive(true); }
	}
	void OnEnable () {
		IsDone = false;
		IsCrowdGone = false;
		for (int i = 0; i < ObjectSets.Length; i++) {
			ObjectSets[i].SetActive(false); }
		// Coins parented to this segment on an earlier activation are destroyed, so a re-enabled
		// segment starts without them.
		foreach (Transform child in transform) {
			if (child.gameObject.CompareTag ("Coins")) {
				Destroy (child.gameObject); } }

		if (GameConstant.IsTutOver) {
			// Integer Random.Range excludes its upper bound, so a score of 30 picks set 0 or 1, 75
			// picks 0 to 3, 150 picks 0 to 5, and 200 or more picks from the whole array.
			ObjectSets[Random.Range(0,HUD2.Score < 50 ? 2 : HUD2.Score < 100 ? 4 : HUD2.Score < 200 ? 6 : ObjectSets.Length)].SetActive(true);
			// Range(1,6) yields 1 to 5, so a coin spawns four times in five.
			if (Random.Range(1,6) < 5) {
				GameObject coin = (GameObject) Instantiate(CoinPrefab, CoinPositions[Random.Range(0,CoinPositions.Length)].transform.position, Quaternion.Euler(0,0,0));
				coin.transform.parent = transform; } }

		if (GameConstant.CurrentCharName == "Kingpino" && gameObject.collider) {
			GetComponent<BoxCollider>().enabled = true;
			KingsObjects.SetActive(true); }
		if (GameConstant.CurrentCharName == "Isabell") {
			IsIsabell = true;
			IsabellFans.SetActive(true); }
		
		// The threshold is drawn again each activation from 100 to 299, and the else makes the
		// garbage box win over the halo when both qualify.
		if (GarbageBox != null && HUD2.Score > Random.Range(100,300) && !GameConstant.GetBool("Fupanda") && LoseScreen.EasterEggCharacter != "Fupanda") {
			GarbageBox.SetActive(true);
			HOTween.Shake (GarbageBox.transform,1f,new TweenParms().Prop("localPosition", new Vector3(0.1f,0f,0.1f), true).Loops(-1,LoopType.Restart), 0.1f, 0.12f);
		} else if (AngelHalo != null && HUD2.Score > Random.Range(100,300) && GameConstant.CurrentCharName == "Skatan" && !GameConstant.GetBool("Angel")) {
			AngelHalo.SetActive(true); HOTween.To (AngelHalo.transform,1.5f,new TweenParms().Prop("localRotation", new Vector3(0f,359f,0f), true).Ease(EaseType.Linear).Loops(-1,LoopType.Incremental)); }
	}
	void OnDisable () {
		if (GameConstant.CurrentCharName == "Kingpino" && gameObject.collider) {
			KingsObjects.transform.GetChild(0).gameObject.animation.Rewind("Warrior_bowing");
			KingsObjects.transform.GetChild(1).gameObject.animation.Rewind("Warrior_bowing");
			KingsObjects.SetActive(false); }
		else if (GameConstant.CurrentCharName == "Isabell") {
			IsIsabell = true;
			IsabellFans.SetActive(false); }
		
		if (GarbageBox != null && HOTween.IsTweening(GarbageBox.transform)) {
			HOTween.Kill (GarbageBox.transform);
			GarbageBox.SetActive(false); }
		if (AngelHalo != null && HOTween.IsTweening(AngelHalo.transform)) {
			HOTween.Kill (AngelHalo.transform);
			AngelHalo.SetActive(false); }
	}
	void StopBases () {
		GetComponent<Base>().enabled = false;
	}
	void StartBases () {
		GetComponent<Base>().enabled = true;
	}
	void FixedUpdate () {
		if (Player.IsRewinding) {
			transform.Translate(0.04f,0,0); }
		if (Gameplay.IsGameStarted && !Player.IsGameOver) {
			transform.Translate (-0.04f,0,0); }
		// IsDone is cleared in OnEnable, so CreateBases is requested once per activation, with
		// this object's name as argument.
		if (!IsDone) {
			if (transform.position.x < 0) {
				IsDone = true;
				gp.SendMessage("CreateBases", gameObject.name); }
		}
		if (transform.position.x < -20) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Crowdebase") {
					IsCrowdGone = true; } }
			GetComponent<Base>().enabled = false; }
		// Each fan is aimed at the character with LookAt and then turned 180 degrees about its Y
		// axis.
		if (IsIsabell && !Player.IsGameOver) {
			foreach (Transform child in IsabellFans.transform) {
				child.LookAt(gp.Character); child.Rotate(0,180,0);
				child.LookAt(gp.Character); child.Rotate(0,180,0);
				child.LookAt(gp.Character); child.Rotate(0,180,0); } }
	}
	void OnTriggerEnter (Collider coll) {
		if (coll.CompareTag("Player")) {
			KingsObjects.transform.GetChild(0).gameObject.animation.Play("Warrior_bowing");
			KingsObjects.transform.GetChild(1).gameObject.animation.Play("Warrior_bowing");
			gp.SoundManager.SendMessage("PlayKingbowSound"); }
	}

	// *************** Rewind ***************
	List<Vector3> Movements;
	int MovementIndex;
	bool rewinding;
	/// <summary>
	/// Records the position on each call while the game runs; during a rewind it steps the index
	/// back, then restores and removes that entry. Example: after three recordings Count and index
	/// are 3, and a rewind step sets index 2, restores Movements[2] and drops it; entry 0 is never
	/// restored because of the &gt; 0 check.
	/// </summary>
	void Updatessss () {
		if (!Player.IsRewinding && Gameplay.IsGameStarted && !Player.IsGameOver) {
			Movements.Add(transform.position);
			MovementIndex ++; }
		if (MovementIndex > Movements.Count - 1) {
			MovementIndex = Movements.Count; }
		if (Player.IsRewinding) {
			MovementIndex --;
			if (MovementIndex > 0) {
				transform.position = Movements[MovementIndex];
				Movements.RemoveAt(MovementIndex); }
		}
	}
}
