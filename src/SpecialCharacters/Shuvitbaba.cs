/*
 * Sets a bright daytime scene for this character and drives its idle voice lines and its look at
 * the camera. Start colors the water and lights and leaves the model in its front-facing
 * animation. GameStarted starts the background track and a self-repeating loop that picks between
 * two idle clips. The CharacterAnim coroutine plays the look forward and then backwards while
 * IsAnimPlaying keeps that loop quiet. PlayerCollided hides the smoke sprite and stops the voice
 * 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Shuvitbaba : MonoBehaviour 
{
	public	AudioClip	Idle1;
	public	AudioClip	Idle2;
	public	AudioClip	Look;
	public	AudioClip	Crash;
	public	AudioClip	CrowdPass;
	bool				IsAnimPlaying = false;
	Gameplay			gp;
	SoundManager		SM;
	public	tk2dSpriteAnimator	HolySmoke;
	
	// Use this for initialization
	void Start () 
	{
		GameConstant.IsSpecialcharacter	= false ;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32 (10, 185, 255, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 255, 255, 255);
        gp.L2RLight.intensity = 0.4f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.3f;

        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.55f;

        SM.PlayerCamLookSound = Look;
		animation.Play("LookingFront");
	}
	
	void CharacterSound()
	{
		if(!IsAnimPlaying && !Player.IsGameOver)
		{
			// Random.Range(1,3) returns 1 or 2, so each idle clip has an even chance.
			if(Random.Range(1,3) < 2)
			{
				SM.SendMessage("PlayCharSound",Idle1);
			}
			else
			{
				SM.SendMessage("PlayCharSound",Idle2);
			}
		}
		// The call is always rescheduled, 5 to 14 seconds later, whether or not a sound played.
		Invoke("CharacterSound", Random.Range(5,15));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playBabaBG");
		// The first idle line comes 15 to 24 seconds after the game starts.
		Invoke("CharacterSound", Random.Range(15,25));
	}
	
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 1;
		animation.Play("LookingCamera");
		
		yield return new WaitForSeconds(animLength + 0.4f);
		
		// A speed of -1 with time at the clip's end replays the look backwards at normal rate.
		animation["LookingCamera"].speed = -1;
		animation["LookingCamera"].time = animLength ;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided()
	{
		HolySmoke.renderer.enabled = false ;
		Invoke("StopBGSound",0.3f);
	}
	
	void StopBGSound () {
	
		SM.SendMessage("StopVoice");
	}
}
