/*
 * Sets up the AlCashSpree character. Start clears the special-character flag and sets water colour
 * and light values. GameStarted starts the Arabian background track and an idle voice loop that
 * repeats every 15 to 24 seconds. CharacterAnim plays the camera look forward, then backward, then
 * LookingFront, and PlayerCollided cancels the voice loop and stops the voice 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class AlCashSpree : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	// Use this for initialization
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		
		//Set Lights
		gp.WaterBaseMaterial.color = new Color32 (10,185,255,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32 (255,255,255,255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;		
		gp.L2RLightAngle.color = new Color32 (255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32 (255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;
		SM.PlayerCamLookSound = Look;
	}
	void GameStarted () {
		SM.SendMessage("PlayArabianBG");
		Invoke("CharacterSound",Random.Range(15,25));
	}
	void CharacterSound () {
		if (!IsAnimPlaying && !Player.IsGameOver) {
		if (Random.Range(1,3) < 2) {
			SM.SendMessage("PlayCharSound",Idle1); }
		else {
			SM.SendMessage("PlayCharSound",Idle2); } }
		Invoke("CharacterSound",Random.Range(15,25));
	}
	IEnumerator CharacterAnim () {
		SM.SendMessage("PlayCameraLookSound",0.6f);
		animation["LookingCamera"].speed = 0.3f;
		animation.Play("LookingCamera");
		IsAnimPlaying = true;
		// Waits the clip's length plus half a second, then plays it backwards at speed -0.3 from
		// the clip's end.
		yield return new WaitForSeconds (animation.GetClip("LookingCamera").length + 0.5f);
		animation["LookingCamera"].speed = -0.3f;
		animation["LookingCamera"].time = animation["LookingCamera"].length;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds (1f);
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		// Sends ScheduleNextAnim to the tk2dCamera instance once the look has finished.
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	void PlayerCollided () {
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound",0.3f);
	}
	void StopBGSound () {
		SM.SendMessage("StopVoice");
	}
}
