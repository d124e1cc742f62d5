/*
 * Sets up the egg character's scene. Start recolours Gameplay's water and lights, sets static
 * flags and gives the SoundManager under the main camera this character's look and crash clips.
 * GameStarted starts the music and an idle-sound loop that reschedules itself. CharacterAnim plays
 * the look animation while IsAnimPlaying holds that loop back, and PlayerCollided flattens Egg and
 * stops the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween.Plugins;
using Holoville.HOTween;


public class Eggplant : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	public Transform Egg;

	private bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowSnowFall");
		Player.ShouldNotExplode = true;
		gp.WaterBaseMaterial.color = new Color32(126,194,231,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255,255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;
		gp.R2LLightAngle.gameObject.transform.localRotation = Quaternion.Euler(35,307,0);
		SM.PlayerCamLookSound = Look;
		SM.CrashMain = Crash;
	}

	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){
			// Integer Random.Range excludes its maximum, so this draws 1 or 2, which gives each
			// idle clip an even chance.
			if(Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// The call reschedules whether or not a clip played, so the loop keeps running every 5 to
		// 14 s; this class never cancels it.
		Invoke ("CharacterSound",Random.Range(5,15));
	}
	void GameStarted(){
		SM.SendMessage("playBunnieEggPoopudBG");
		Invoke("CharacterSound",Random.Range(10,20));
	}

	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		// The waits use the clip's length at normal speed. At speed 0.2 a 1 s clip has played 2 of
		// its 5 s when LookingFront replaces it.
		animation["LookingCamera"].speed = 0.2f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength);
		yield return new WaitForSeconds(1.0f);
		animation["LookingFront"].speed = 0.2f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	void PlayerCollided(){
		HOTween.To(Egg,0.6f,new TweenParms().Prop("localScale",new Vector3(2,0.1f,2)).Ease(EaseType.EaseOutExpo));
		Invoke ("StopBGSound",0.3f);
	}
	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
