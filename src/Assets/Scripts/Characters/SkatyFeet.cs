/*
 * Sets up the snowy stage for this character and drives its sounds and its look-at-camera
 * animation through the Gameplay and SoundManager components on the main camera. Start must run
 * first, because every other method uses the SM reference it caches. GameStarted begins an
 * idle-sound loop that reschedules itself. While CharacterAnim runs it raises IsAnimPlaying, which
 * keeps that loop silent. PlayerCollided stops the voice shortly after a crash.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class SkatyFeet : MonoBehaviour 
{
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
    /// <summary>
    /// True while CharacterAnim runs; CharacterSound checks it so an idle clip does not start
    /// during the look animation.
    /// </summary>
    private bool IsAnimPlaying;

    private Gameplay gp;
    private SoundManager SM;
	
	void Start() 
	{
        // These are static flags, so they keep values from earlier scenes; setting them here fixes
        // them for this character.
        GameConstant.IsSpecialcharacter = false;

        Boat.ShoudDestroyBoat = true;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();

        gp.SendMessage("ShowSnow");

		gp.WaterBaseMaterial.color = new Color32(126,194,231, 255);
		
        gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255, 255);
        gp.L2RLight.intensity = 0.4f;

        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.3f;

        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.55f;

        gp.R2LLightAngle.gameObject.transform.localRotation = Quaternion.Euler(35f, 307f, 0f);


        // The Look clip is stored on the sound manager, because CharacterAnim sends
        // PlayCameraLookSound with only the argument 1.
        SM.PlayerCamLookSound = Look;
    }
	
	//play idle sound
	void CharacterSound()
	{
		//play the sound 
        if (!IsAnimPlaying && !Player.IsGameOver)
        {
            //play idle sound
            if (Random.Range(1, 3) < 2)
            {
                // The int overload of Random.Range excludes its upper bound, so the test above
                // sees 1 or 2 and each idle clip has an even chance.
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }

		//schedule for looping sound
		Invoke("CharacterSound",Random.Range(5,15));
	}
	
	void GameStarted()
	{
		// The first idle try comes after 10 to 19 seconds.
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
		//schedule sound
		Invoke("CharacterSound",Random.Range(10,20));
	}

    IEnumerator CharacterAnim()
	{
        SM.SendMessage("PlayCameraLookSound", 1);       //play character camera look upper voice
        IsAnimPlaying = true;
		// length is the clip's duration at speed 1, so at speed 0.4 a 2 s clip has only reached
		// 0.8 s when the following wait ends.
		float animLength = animation["LookingCamera"].length;	
        animation["LookingCamera"].speed = 0.4f;
        animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength);
        //this will be playing in scheduled idle sound

        yield return new WaitForSeconds(1f);
        animation["LookingFront"].speed = 1f;
        animation.Play("LookingFront");

        IsAnimPlaying = false;

        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	// for skaty
	void PlayerCollided()
	{
		Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound()
	{
        SM.SendMessage("StopVoice");
	}
	
}
