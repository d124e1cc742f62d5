/*
 * Sets up one character and turns off shadows on the two L2R lights. Start also sends ShowYoutuber
 * to the Gameplay. The idle loop only ever plays Idle1. CharacterAnim plays the look clip slowly
 * forward and then back, clears IsAnimPlaying and asks the camera to schedule the next animation.
 */
using UnityEngine;
using System.Collections;

public class Lonnie : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowYoutuber");
		gp.WaterBaseMaterial.color = new Color32(255, 255, 255, 255);
		gp.SideFieldMaterial.color = new Color32(23, 163, 82,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.shadows = LightShadows.None;
		gp.L2RLight.color = new Color32(255, 255, 255, 255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
		gp.L2RLightAngle.intensity = 0.30f;
		gp.L2RLightAngle.shadows = LightShadows.None;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
		gp.R2LLightAngle.intensity = 0.55f;

		SM.PlayerCamLookSound = Look;
	}

	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			SM.SendMessage("PlayCharSound",Idle1);
		}
		
		Invoke("CharacterSound", Random.Range(5, 15));
	}
	
	void GameStarted() {
		// The first idle sound comes after 15 to 24 seconds, and later ones every 5 to 14.
		Invoke("CharacterSound", Random.Range(15, 25));
		SM.SendMessage("PlayLonnieBG");
	}
	
	IEnumerator CharacterAnim() {
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.25f;
		animation.Play("LookingCamera");
		// At speed 0.25 one pass takes four clip lengths, so the wait matches it: a 2 s clip plays
		// and waits 8 s.
		yield return new WaitForSeconds(animLength * 4f);
		
		// Starting from the end with a negative speed plays the same 4x-long pass backwards.
		animation["LookingCamera"].speed = -0.25f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		
		yield return new WaitForSeconds(animLength * 4f);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		// This pause comes after ScheduleNextAnim is sent, so it only delays the coroutine's own
		// end.
		yield return new WaitForSeconds(3f);
	}
	
	void PlayerCollided() {
		Invoke("StopBGSound", 0.3f);
	}
	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
}
