/*
 * Sets up a greenery-themed character with a punching bag prop that is visible only during its
 * look-at-camera sequence. Start hides the bag and CharacterAnim shows it, then hides it again at
 * the end. PlayerCollided stops the animation and hides the bag as well, covering a collision that
 * interrupts the sequence. The only idle sound is Idle1, played every 5 to 14 seconds once
 * GameStarted's first 15 to 24 second wait has passed.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class BadWeather : MonoBehaviour {
	
		public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	
		private bool IsAnimPlaying;
		private Gameplay gp;
		private SoundManager SM;
	
		public GameObject PunchingBag;
	

		void Start(){
			GameConstant.IsSpecialcharacter = false;
			Boat.ShoudDestroyBoat = true;
			SM = Camera.main.GetComponentInChildren<SoundManager>();
			gp = Camera.main.GetComponent<Gameplay>();
			gp.SendMessage("ShowGreenery");
			gp.WaterBaseMaterial.color = new Color32(0,231,106,255);
			// This is the only character here that also recolors the side field material.
			gp.SideFieldMaterial.color = new Color32(23,163,82,255);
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
			animation.Play("LookingFront");
			PunchingBag.SetActive(false);
		}
		
		void CharacterSound(){
			if(!IsAnimPlaying && !Player.IsGameOver){
				SM.SendMessage("PlayCharSound",Idle1);
			}
			Invoke("CharacterSound",Random.Range(5,15));
		}
		void GameStarted(){
			Invoke("CharacterSound",Random.Range(15,25));
			SM.SendMessage("PlayBadWeatherBG");
		}
		IEnumerator CharacterAnim(){
			PunchingBag.SetActive(true);
			SM.SendMessage("PlayCameraLookSound",1);
			IsAnimPlaying = true;
			float animLength = animation["LookingCamera"].length;
			animation["LookingCamera"].speed = 0.25f;
			animation.Play("LookingCamera");
			// At speed 0.25 the clip takes four times its length, so this wait covers exactly one
			// play; for example, a 2 s clip runs for 8 s.
			yield return new WaitForSeconds(animLength*4f);			
			// ScheduleNextAnim is sent before the pose, flag and bag are reset.
			tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
			animation.Play("LookingFront");
			IsAnimPlaying = false;
			PunchingBag.SetActive(false);
		}	
		void PlayerCollided(){
			// Stop ends a LookingCamera pass in progress so that LookingFront below takes over.
			animation.Stop();
			PunchingBag.SetActive(false);
			animation.Play("LookingFront");
			Invoke("StopBGSound",0.3f);	
		}
		
		void StopBGSound(){
			SM.SendMessage("StopVoice");
		}
}
