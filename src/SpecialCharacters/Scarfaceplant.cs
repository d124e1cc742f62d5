/*
 * Sets up the scene's colors, lights and sounds for this character, then drives its idle voice
 * lines and its look at the camera. Start configures the water, side field and three lights
 * through the Gameplay component on the main camera. GameStarted begins a self-repeating
 * idle-sound loop, and the CharacterAnim coroutine turns the character toward the camera and back.
 * IsAnimPlaying is shared between the coroutine and the loop so idle lines stay quiet during the
 * look.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Scarfaceplant : MonoBehaviour
{
    public	AudioClip	Idle1;
	public	AudioClip	Idle2;
	public	AudioClip	Look;
	public	AudioClip	Crash;
	public	AudioClip	CrowdPass;
	bool				IsAnimPlaying = false;
	Gameplay			gp;
	SoundManager		SM;
	public	tk2dSpriteAnimator	Smoke;
	
	// Use this for initialization
	void Start ()
	{
		GameConstant.IsSpecialcharacter = false ;
		Boat.ShoudDestroyBoat = true ;
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowGreenery");
	gp.WaterBaseMaterial.color	= new Color32 (0, 231, 106, 255);
	gp.SideFieldMaterial.color	= new Color32 (23, 163, 82, 255);
        gp.L2RLight.enabled = true;
		gp.L2RLight.shadows = LightShadows.None ;
        gp.L2RLight.color = new Color32(255, 255, 255, 255);
        gp.L2RLight.intensity = 0.4f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.3f;
		gp.L2RLightAngle.shadows = LightShadows.None ;
        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.55f;
		gp.R2LLightAngle.shadows = LightShadows.None ;

        SM.PlayerCamLookSound = Look;	
	}
	
	/// <summary>
	/// This method schedules itself again on every call, even when it skips the sound, so the loop
	/// never lapses. Integer Random.Range excludes its maximum, so the gap is 5 to 14 whole
	/// seconds.
	/// </summary>
	void CharacterSound()
	{
		if(!IsAnimPlaying && !Player.IsGameOver)
		{
			SM.SendMessage("PlayCharSound",Idle1);
		}
		Invoke("CharacterSound", Random.Range(5,15));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
		Invoke("CharacterSound", Random.Range(15,25));
	}
	
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		
		// The hold before reversing totals animLength plus 2.4 seconds, so a 1 s clip keeps the
		// camera pose for 3.4 s.
		yield return new WaitForSeconds(animLength + 0.4f);
		yield return new WaitForSeconds(2f);
		
		// A negative speed with time set to the clip's end plays the same clip backwards,
		// returning the character to its start pose.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength ;
		animation.Play("LookingCamera");
		
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		yield return new WaitForSeconds(3f);
	}
	
	void PlayerCollided()
	{
		// The voice is stopped 0.3 s after the collision rather than at once.
		Invoke("StopBGSound",0.3f);
	}
	
	void StopBGSound () {
	
		SM.SendMessage("StopVoice");
	}
}
