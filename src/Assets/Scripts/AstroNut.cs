/*
 * Drives the space-themed character. Start restyles the shared scene through the main camera's
 * Gameplay and SoundManager components, and sets up an endlessly turning space backdrop.
 * GameStarted starts the music and a self-repeating idle-sound timer. CharacterAnim plays a
 * look-at-camera sequence and ends by sending ScheduleNextAnim to the tk2d camera. IsAnimPlaying
 * is shared between the coroutine and the timer, and it mutes idle lines while a look is playing.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class AstroNut : MonoBehaviour {

		public GameObject SpaceEnvironment;
		public AudioClip Idle1, Idle2, Look, Crash, CrowdPass;
	
		private bool IsAnimPlaying;
		private Gameplay gp;
		private SoundManager SM;

		void Start(){
			// These are static flags shared with other scripts, so they are set here so that no
			// value left by an earlier character carries over.
			GameConstant.IsSpecialcharacter = false;
			Boat.ShoudDestroyBoat = true;
			SM = Camera.main.GetComponentInChildren<SoundManager>();
			gp = Camera.main.GetComponent<Gameplay>();
			gp.SendMessage("SpaceEnvironment");
			gp.L2RLight.color = new Color32(0,255,202,255);					gp.L2RLight.enabled = true;
			gp.L2RLight.intensity = 1.7f;
			gp.L2RLightAngle.enabled = false;		
			gp.R2LLightAngle.color = new Color32(134,38,234,255);
			gp.R2LLightAngle.intensity = 0.9f;
			gp.R2LLightAngle.transform.rotation = Quaternion.Euler(35f, 60f, 0f);
			gp.WaterBaseMaterial.color = new Color32(4,19,1,255);
			SM.PlayerCamLookSound = Look;
			animation.Play("LookingFront");
			
			// Detaching the backdrop first makes the local position and rotation set next act as
			// world values, so it no longer follows the character.
			SpaceEnvironment.transform.parent = null;
			SpaceEnvironment.transform.localPosition = new Vector3(1.92f,0f,4.14f);
			SpaceEnvironment.transform.localRotation = Quaternion.Euler(90f,0f,0f);
			
			// From tweens from the given relative offset back to the current rotation over 50
			// seconds. Loops(-1, Incremental) repeats this forever, each pass starting where the
			// last ended, so the backdrop keeps turning.
			HOTween.From(SpaceEnvironment.transform,50f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f, 180f, 0f), true).Ease(EaseType.Linear).Loops(-1,LoopType.Incremental));
		}
	
	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){	
			// Random.Range with ints excludes the upper bound, so this yields 1 or 2 and picks
			// each clip about half the time.
			if(Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			} else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// This is rescheduled on every call, even when the sound was skipped, so the loop keeps
		// running; Random.Range(3,5) gives 3 or 4 seconds.
		Invoke("CharacterSound",Random.Range(3,5));
	}
	void GameStarted(){
		SM.SendMessage("playAstroNutBG");
		Invoke("CharacterSound",Random.Range(3,5));
	}
	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength+1f);
		// A negative speed, with time set to the clip's end, plays the same clip backwards and
		// returns the pose to where the look started.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		animation["LookingFront"].speed = 0.5f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}	
	void PlayerCollided(){
		// StopBGSound runs 0.3 seconds after the collision rather than at once; the idle timer is
		// not cancelled here.
		Invoke("StopBGSound",0.3f);	
	}
	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
