/*
 * Sets up the A51 character. Start clears the special-character flag, asks for the boat to be
 * destroyed, shows greenery, recolours the lights and water, and detaches the UFO. After
 * GameStarted it plays its background track and idle voice lines. CharacterAnim plays a
 * look-at-camera animation forward and back, and PlayerCollided stages an abduction by the UFO.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class A51 : MonoBehaviour {
	public GameObject UFO;
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	public AudioClip UFOSound;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	public GameObject[] AlienLights;
	// Use this for initialization
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage ("ShowGreenery");
		
		//Set Lights
		gp.WaterBaseMaterial.color = new Color32 (40,20,20,255);
		gp.L2RLight.color = new Color32 (119,225,0,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.intensity = 1.7f;
		gp.L2RLightAngle.enabled = false;
		gp.R2LLightAngle.color = new Color32 (190,165,255,255);
		gp.R2LLightAngle.intensity = 0.9f;
		gp.WaterBaseMaterial.color = new Color32 (40,20,20,255);
		gp.R2LLightAngle.transform.rotation = Quaternion.Euler (35,60,0);
		gp.WaterBaseMaterial.color = new Color32 (4,19,1,255);
		SM.PlayerCamLookSound = Look;
		// With no parent, the UFO no longer follows the character's transform.
		UFO.transform.parent = null;
	}
	void CharacterSound () {
		if (!IsAnimPlaying && !Player.IsGameOver) {
		// Range(1,3) yields 1 or 2, so each idle clip has an even chance.
		if (Random.Range(1,3) < 2) {
			SM.SendMessage("PlayCharSound",Idle1); }
		else {
			SM.SendMessage("PlayCharSound",Idle2); } }
		// The next call is scheduled even when the sound was skipped, so the loop runs every 5 to
		// 14 seconds until PlayerCollided cancels it.
		Invoke("CharacterSound",Random.Range(5,15));
	}
	void GameStarted () {
		SM.SendMessage("playA51BG");
		Invoke("CharacterSound",Random.Range(10,20));
	}
	IEnumerator CharacterAnim () {
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		AlienLights[0].SetActive(false);
		AlienLights[1].SetActive(false);
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.4f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		// A negative speed, with time set to the clip's end, plays the look backwards to the start
		// pose.
		animation["LookingCamera"].speed = -0.4f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		AlienLights[0].SetActive(true);
		AlienLights[1].SetActive(true);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	IEnumerator PlayerCollided () {
		transform.parent = null;
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound",0.3f);
		SM.SendMessage ("PlayCharSound", UFOSound);
		// The UFO moves to the character's x and z at height 1.22. After one second the character
		// moves to the UFO and shrinks to zero, and the UFO leaves 10 units right after a 0.7
		// second delay.
		HOTween.To (UFO.transform,0.8f,new TweenParms().Prop("localPosition", new Vector3(transform.position.x,1.22f,transform.position.z), false).Ease(EaseType.EaseOutCirc));
		yield return new WaitForSeconds (1f);
		HOTween.To (transform,0.5f,new TweenParms().Prop("localPosition", new Vector3(UFO.transform.position.x,UFO.transform.position.y,UFO.transform.position.z), false).Ease(EaseType.Linear));
		HOTween.To (transform,0.5f,new TweenParms().Prop("localScale", new Vector3(0,0,0), false).Ease(EaseType.Linear));
		HOTween.To (UFO.transform,4f,new TweenParms().Prop("localPosition", new Vector3(transform.position.x+10f,1.22f,transform.position.z), false).Ease(EaseType.EaseOutCirc).Delay(0.7f));
	}
	void StopBGSound () {
		SM.SendMessage("StopVoice");
	}
}
