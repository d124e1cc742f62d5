/*
 * Sets up the Christmas level. Start shows the Xmas scenery through Gameplay, recolors the water
 * and lights, and sets Boat.IsXmas. The character has no animation of its own: CharacterAnim only
 * plays the look sound, holds IsAnimPlaying for one second so idle lines stay quiet, and sends
 * ScheduleNextAnim. Idle lines use the same 1-or-2 pick and a 5 to 14 second timer, first after 10
 * to 19 seconds.
 */
using UnityEngine;
using System.Collections;

public class ChristmasTree : MonoBehaviour {
	
		public AudioClip Idle1,Idle2,Look,Crash,CrowdPass;
	
		private bool IsAnimPlaying;
		private Gameplay gp;
		private SoundManager SM;
	

		void Start(){
			GameConstant.IsSpecialcharacter = false;
			SM = Camera.main.GetComponentInChildren<SoundManager>();
			gp = Camera.main.GetComponent<Gameplay>();
			gp.SendMessage("ShowXmas");
			gp.WaterBaseMaterial.color = new Color32(210,242,255,255);
			gp.L2RLight.enabled = true;
			gp.L2RLight.color = new Color32(255,255,255,255);
			gp.L2RLight.intensity = 0.4f;
			gp.L2RLightAngle.enabled = true;
			gp.L2RLightAngle.color = new Color32(255,255,255,255);
			gp.L2RLightAngle.intensity = 0.3f;
			gp.R2LLightAngle.enabled = true;
			gp.R2LLightAngle.color = new Color32(255,255,255,255);
			gp.R2LLightAngle.intensity = 0.55f;	
			
			// This turns the right-hand light to a fixed angle of 35 degrees pitch and 307 degrees
			// yaw.
			gp.R2LLightAngle.gameObject.transform.localRotation = Quaternion.Euler(35f,307f,0f);
			// This is static, so it stays true after this object is gone unless another script
			// resets it.
			Boat.IsXmas = true;
			SM.PlayerCamLookSound = Look;
		}
		
		void CharacterSound(){
			if(!IsAnimPlaying && !Player.IsGameOver){	
				if(Random.Range(1,3) < 2){
					SM.SendMessage("PlayCharSound",Idle1);
				} else{
					SM.SendMessage("PlayCharSound",Idle2);
				}
			}
			Invoke("CharacterSound",Random.Range(5,15));
		}
		void GameStarted(){
			SM.SendMessage("playXmasBG");
			Invoke("CharacterSound",Random.Range(10,20));
		}
		IEnumerator CharacterAnim(){
			SM.SendMessage("PlayCameraLookSound",1);
			IsAnimPlaying = true;
			// One fixed second stands in for a clip length, since no animation is played.
			yield return new WaitForSeconds(1f);
			IsAnimPlaying = false;
			tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		}	
		void PlayerCollided(){
			Invoke("StopBGSound",0.3f);	
		}
		void StopBGSound(){
			SM.SendMessage("StopVoice");
		}
}
