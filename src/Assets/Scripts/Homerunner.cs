/*
 * Sets up the home-run character's scene. Start shows greenery, recolours the water and lights,
 * and gives the SoundManager this character's look clip. GameStarted starts the music and a fast
 * idle-sound loop. CharacterAnim shows Ball during a forward look, plays the look sound, rewinds
 * the clip and settles on LookingFront. PlayerCollided hides Ball and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;

public class Homerunner : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	public GameObject Ball;
	private bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	// Use this for initialization
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowGreenery");
		gp.WaterBaseMaterial.color = new Color32(0,231,106,255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255,255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;
		SM.PlayerCamLookSound = Look;
	}

	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){
			if(Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// Range(3,5) is an integer draw, so the next idle clip comes 3 or 4 s later; this class
		// never cancels the loop.
		Invoke ("CharacterSound",Random.Range(3,5));
	}
	void GameStarted(){
		SM.SendMessage("playSportsBG"); 
		Invoke ("CharacterSound",Random.Range(3,5));
	}

	IEnumerator CharacterAnim(){
		Ball.SetActive(true);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength);
		// The look sound starts only after the forward clip's normal-speed length has passed, at
		// the moment Ball is hidden.
		SM.SendMessage("PlayCameraLookSound",1);
		Ball.SetActive(false);
		yield return new WaitForSeconds(1);
		// Reverse play from the clip's end rewinds the look, and LookingFront follows 1 s later.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1);
		animation["LookingFront"].speed = 0.5f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	void PlayerCollided(){
		Ball.SetActive(false);
		Invoke ("StopBGSound",0.3f);
	}
	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
