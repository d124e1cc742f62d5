/*
 * Sets up the scene for this character. It clears the special-character flag, marks boats for
 * destruction, shows greenery, tints the water and lights, and gives its look sound to the sound
 * manager. After GameStarted, idle sounds repeat at random intervals, silent while the camera-look
 * animation plays or once the game is over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pitbull : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	private bool IsAnimPlaying = false;
	private Gameplay gp;
	private SoundManager SM;
	// Use this for initialization
	void Start ()
	{
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		
		gp.SendMessage("ShowGreenery");
		
		//Water
		gp.WaterBaseMaterial.color = new Color32(0,231,106,255);
		
		//Left to Right
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255,255);
		gp.L2RLight.intensity = 0.4f;
		
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;
		
		//Right to Left
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;
		SM.PlayerCamLookSound = Look;
	}
	void CharacterSound()
	{
		if(!IsAnimPlaying && !Player.IsGameOver) {
			// Range(1,3) yields 1 or 2, so each idle clip has an even chance.
			if(UnityEngine.Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// Reschedules itself every 5 to 14 seconds even when silent, which keeps the loop alive.
		Invoke("CharacterSound",UnityEngine.Random.Range(5,15));
	}
	void GameStarted()
	{
		SM.SendMessage("playBunnieEggPoopudBG");
		Invoke("CharacterSound",UnityEngine.Random.Range(15,25));
	}
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.7f;
		animation.Play("LookingCamera");
		
		yield return new WaitForSeconds(animLength+1);
		
		// A negative speed starting at time animLength plays the clip backwards to the start pose.
		// IsAnimPlaying clears as this reverse begins.
		animation["LookingCamera"].speed = -0.7f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

}
