/*
 * Sets up one character's scene and sounds. Start fetches the Gameplay and SoundManager from the
 * main camera, which every later method relies on, and sets the water tint and three lights.
 * GameStarted starts background audio and a self-repeating idle-sound loop. CharacterAnim plays a
 * look-at-camera clip with a pulsing sleep image and then reverses it, and IsAnimPlaying mutes the
 * idle loop while it runs.
 */
using UnityEngine;
using System.Collections;

public class LazyCat : MonoBehaviour {
	public Transform SleepImage;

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

	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			// Random.Range over ints excludes the upper bound, so this yields 1 or 2 and picks
			// Idle1 or Idle2 about evenly.
			if(Random.Range(1,3) < 2)
				SM.SendMessage("PlayCharSound",Idle1);
			else SM.SendMessage("PlayCharSound",Idle2);
		}
		// Reschedules even when nothing played, so the loop never stops by itself; the int range
		// gives a gap of 3 or 4 seconds.
		Invoke("CharacterSound", Random.Range(3, 5));
	}
	
	void GameStarted() {
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
		Invoke("CharacterSound", Random.Range(3, 5));
	}
	
	void PlayerCollided() {
		animation.Stop();
		SleepImage.gameObject.SetActive(false);
		Invoke("StopBGSound", 0.3f);
	}
	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
	
	IEnumerator CharacterAnim() {
		SM.SendMessage("PlayCameraLookSound",1);
		SleepImage.localScale = new Vector3(1f,1f,1f);
		SleepImage.gameObject.SetActive(true);
		float animLength = animation["LookingCamera"].length;
		// From tweens the scale from 0.3 up to the 1 just set, one second per pass and restarting
		// five times: five pulses in about five seconds.
		Holoville.HOTween.HOTween.From(SleepImage,1f,new Holoville.HOTween.TweenParms().
									   Prop("localScale",new Vector3(0.3f,0.3f,0.3f)).
									   Loops(5,Holoville.HOTween.LoopType.Restart).
									   Ease(Holoville.HOTween.EaseType.Linear));
		IsAnimPlaying = true;
		animation["LookingCamera"].speed = 0.4f;
		animation.Play("LookingCamera");
		// At speed 0.4 the clip lasts 2.5 times its length, so a 2 s clip plays for 5 s while this
		// waits 6 s.
		yield return new WaitForSeconds(animLength + 4f);

		animation["LookingCamera"].speed = -0.8f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");

		SleepImage.gameObject.SetActive(false);
		Holoville.HOTween.HOTween.Kill(SleepImage.transform);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
}
