/*
 * Sets up the Angel character with white lights and blue water on Start, and a background track
 * and idle voice loop after GameStarted. Its look-at-camera sequence also switches on DevineLight,
 * dims the two angled lights and lifts the body. PlayerCollided turns DevineLight off, cancels the
 * voice loop and stops the voice after 0.3 seconds.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Angel : MonoBehaviour {
	public Transform AngelHalo;
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	public Transform Body;
	public GameObject DevineLight;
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
	void CharacterSound () {
		if (!IsAnimPlaying && !Player.IsGameOver) {
		if (Random.Range(1,3) < 2) {
			SM.SendMessage("PlayCharSound",Idle1); }
		else {
			SM.SendMessage("PlayCharSound",Idle2); } }
		// The first idle line comes 5 to 14 seconds after GameStarted, and later ones every 10 to
		// 24 seconds.
		Invoke("CharacterSound",Random.Range(10,25));
	}
	void GameStarted () {
		SM.SendMessage("PlayAngelBG");
		Invoke("CharacterSound",Random.Range(5,15));
	}
	IEnumerator CharacterAnim () {
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		yield return new WaitForSeconds(0.3f);
		float animLength = animation["LookingCamera"].length;
		DevineLight.SetActive(true);
		// Dims the angled lights from 0.3 and 0.55 to 0.1 and 0.2 while DevineLight is on; the end
		// of the coroutine restores the values Start set.
		gp.L2RLightAngle.intensity = 0.1f;
		gp.R2LLightAngle.intensity = 0.2f;
		// Relative tween of 0.1 up; the matching -0.1 tween after the reverse look returns Body to
		// its start height.
		HOTween.To (Body,0.5f,new TweenParms().Prop("localPosition", new Vector3(0,0.1f,0), true).Ease(EaseType.Linear));
		animation["LookingCamera"].speed = 0.4f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 2f);
		animation["LookingCamera"].speed = -0.4f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		HOTween.To (Body,0.5f,new TweenParms().Prop("localPosition", new Vector3(0,-0.1f,0), true).Ease(EaseType.Linear));
		DevineLight.SetActive(false);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.intensity = 0.55f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided () {
		// Hides DevineLight if the collision comes while the look sequence has it on.
		DevineLight.SetActive(false);
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound",0.3f);
	}
	void StopBGSound () {
		SM.SendMessage("StopVoice");
	}
}
