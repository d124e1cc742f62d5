/*
 * Sets up the special character. Start sets GameConstant.IsSpecialcharacter to true and asks
 * Gameplay to recolor the waves and show its extra scenery. It then sets the water color and the
 * three lights. GameStarted starts the music and the idle-sound loop. CharacterAnim plays one slow
 * look-at-camera pass, then returns to LookingFront and sends ScheduleNextAnim.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class BitStern : MonoBehaviour {
	
		public AudioClip Idle1, Idle2, Look, Crash, CrowdPass;
	
		private bool IsAnimPlaying;
		private Gameplay gp;
		private SoundManager SM;

		void Start(){
			GameConstant.IsSpecialcharacter = true;
			Boat.ShoudDestroyBoat = true;
			SM = Camera.main.GetComponentInChildren<SoundManager>();
			gp = Camera.main.GetComponent<Gameplay>();
			gp.SendMessage("ChangeWavesColor");
			gp.WaterBaseMaterial.color = new Color32(40,20,20,255);
			gp.SendMessage("ShowYoutuber");
			gp.L2RLight.color = new Color32(48,63,212,255);			gp.L2RLight.enabled = true;
			gp.L2RLight.intensity = 0.8f;
			gp.L2RLightAngle.enabled = true;		
			gp.L2RLightAngle.color = new Color32(20,125,200,255);
			gp.L2RLightAngle.intensity = 0.9f;
			gp.R2LLightAngle.enabled = true;
			gp.R2LLightAngle.color = new Color32(255,255,255,255);
			gp.R2LLightAngle.intensity = 0.3f;
			SM.PlayerCamLookSound = Look;
			animation.Play("LookingFront");
		}

		void CharacterSound(){
			if(!IsAnimPlaying && !Player.IsGameOver){	
				// Random.Range(1,3) yields 1 or 2, an even pick between the two idle clips.
				if(Random.Range(1,3) < 2){
					SM.SendMessage("PlayCharSound",Idle1);
				} else{
					SM.SendMessage("PlayCharSound",Idle2);
				}
			}
			Invoke("CharacterSound",Random.Range(5,15));
		}
		void GameStarted(){
			SM.SendMessage("playSkatemanBitCrackheadBG");
			Invoke("CharacterSound",Random.Range(10,20));
		}
		IEnumerator CharacterAnim(){
			SM.SendMessage("PlayCameraLookSound",1);
			IsAnimPlaying = true;
			float animLength = animation["LookingCamera"].length;
			animation["LookingCamera"].speed = 0.2f;
			animation.Play("LookingCamera");
			// At speed 0.2 one pass lasts five clip lengths, so this wait matches it; for example,
			// a 1.5 s clip takes 7.5 s.
			yield return new WaitForSeconds(animLength*5f);
			// The flag is cleared before LookingFront plays, so the idle loop may speak again
			// right away.
			IsAnimPlaying = false;
			animation.Play("LookingFront");
			tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		}	
		void PlayerCollided(){
			// Only the pose is reset here; the idle-sound timer is not cancelled.
			animation.Play("LookingFront");
			Invoke("StopBGSound",0.3f);	
		}
		void StopBGSound(){
			SM.SendMessage("StopVoice");
		}
}
