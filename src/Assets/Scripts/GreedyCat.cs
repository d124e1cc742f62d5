/*
 * Sets up the greedy cat character's scene. Start recolours the water, side field and lights and
 * disables the angled left-to-right light. GameStarted starts the music and an idle-sound loop
 * that reschedules itself. CharacterAnim plays the look clip forward, then backward, while idle
 * sounds are held back. PlayerCollided cancels that loop and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;

public class GreedyCat : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	private bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ChangeWavesColor");
		gp.WaterBaseMaterial.color = new Color32(40,20,20,255);
		gp.SideFieldMaterial.color = new Color32(23,163,82,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(19,196,255,255);
		gp.L2RLight.intensity = 0.8f;
		// R2LLightAngle is recoloured below but not enabled here, so it keeps whatever enabled
		// state it already had.
		gp.L2RLightAngle.enabled = false;
		gp.R2LLightAngle.color = new Color32(20,125,200,255);
		gp.R2LLightAngle.intensity = 0.9f;
		SM.PlayerCamLookSound = Look;
	}
	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){
			// Range(1,3) yields 1 or 2, so the two clips are picked at random with even odds.
			if(Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		Invoke ("CharacterSound",Random.Range(5,10));
	}
	void GameStarted(){
		SM.SendMessage("PlayNightBG");
		Invoke("CharacterSound",Random.Range(5,10));
	}
	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 1.0f);
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	void PlayerCollided(){
		CancelInvoke("CharacterSound");
		Invoke ("StopBGSound",0.3f);
	}
	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
