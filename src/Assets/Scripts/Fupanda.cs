/*
 * Sets up the panda character's scene. Start recolours the water and lights, reworks the player's
 * crowd bases and sets Boat.IsChinese. GameStarted starts the music and an idle-sound loop that
 * reschedules itself. CharacterAnim plays the look clip forward with a sneeze sprite, then plays
 * the same clip in reverse. PlayerCollided cancels the loop and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween.Plugins;
using Holoville.HOTween;

public class Fupanda : MonoBehaviour {
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	public GameObject Sneez;
	
	private bool IsAnimPlaying;
	Gameplay gp;
	Player plyr;
	SoundManager SM;
	void Start () {
		plyr =  Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(58,39,39,255);
		gp.SendMessage("ChangeWavesColor");
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255,255);
		gp.L2RLight.intensity = 0.1f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.4f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.6f;
		SM.PlayerCamLookSound = Look;
		// This needs CrowdBase to hold at least three entries and CrowdBasesSpecial at least three
		// meshes.
		plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
		plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f,-0.37f,1.68f);
		// Killing the tweens on the first base stops any of them from moving it off the position
		// just set.
		HOTween.Kill(plyr.CrowdBase[0].transform);
		Destroy(plyr.CrowdBase[1]);
		Destroy(plyr.CrowdBase[2]);
		Boat.IsChinese = true;
	}
	void CharacterSound(){
		if(!IsAnimPlaying && !Player.IsGameOver){
			if(Random.Range(1,3) < 2){
				SM.SendMessage("PlayCharSound",Idle1);
			}else{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		Invoke ("CharacterSound",Random.Range(5,15));
	}
	void GameStarted(){
		SM.SendMessage("PlayChineseBG");
		Invoke("CharacterSound",Random.Range(10,25));
	}
	IEnumerator CharacterAnim(){
		SM.SendMessage("PlayCameraLookSound",0.6f);
		animation["LookingCamera"].speed = +1;
		animation.Play("LookingCamera");
		IsAnimPlaying = true;
		Sneez.SetActive(true);
		Sneez.GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds(animation.GetClip("LookingCamera").length + 1.0f);
		// A negative speed, with time set to the clip's end, plays the clip backwards to its start
		// and undoes the look.
		animation["LookingCamera"].speed = -1;
		animation["LookingCamera"].time = animation["LookingCamera"].length;
		animation.Play("LookingCamera");
		IsAnimPlaying = false;
		Sneez.SetActive(false);
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	IEnumerator HideAnim(){
		yield return new WaitForSeconds(1.0f);
		Sneez.SetActive(false);
	}
	void PlayerCollided(){
		CancelInvoke("CharacterSound");
		Invoke ("StopBGSound",0.3f);
	}
	void StopBGSound(){
		SM.SendMessage("StopVoice");
	}
}
