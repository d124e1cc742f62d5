/*
 * Sets up one character's water and lights. The self-repeating idle-sound loop starts only if
 * GameConstant.IsTutOver is true when GameStarted runs, and PlayerCollided cancels it.
 * CharacterAnim plays the look clip at normal speed, then reverses it.
 */
using UnityEngine;
using System.Collections;

public class Mac : MonoBehaviour {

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
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(10, 185, 255, 255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255, 255, 255, 255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
		gp.L2RLightAngle.intensity = 0.30f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
		gp.R2LLightAngle.intensity = 0.55f;

		SM.PlayerCamLookSound = Look;
	}
	
	void GameStarted() {
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
		// If IsTutOver is false here, nothing in this class starts the loop later.
		if(GameConstant.IsTutOver)
			Invoke("CharacterSound", Random.Range(15, 25));
	}
	
	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			if(Random.Range(1,3) < 2)
				SM.SendMessage("PlayCharSound",Idle1);
			else SM.SendMessage("PlayCharSound",Idle2);
		}
		// Each idle attempt is 15 to 24 seconds after the last.
		Invoke("CharacterSound", Random.Range(15, 25));
	}

	IEnumerator CharacterAnim() {
		SM.SendMessage("PlayCameraLookSound",0.6f);
		animation["LookingCamera"].speed = 1f;
		animation.Play("LookingCamera");
		IsAnimPlaying = true;
		// GetClip gives the clip's own length; at speed 1 this waits that length plus 0.3 s.
		yield return new WaitForSeconds(animation.GetClip("LookingCamera").length + 0.3f);
		animation["LookingCamera"].speed = -1f;
		animation["LookingCamera"].time = animation["LookingCamera"].length;
		animation.Play("LookingCamera");
		// The flag clears as the reverse playback starts, so idle sounds may play during it.
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided() {
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound", 0.3f);
	}
	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
}
