/*
 * Sets up a blue-water stage for this character and plays its idle and look sounds and its
 * look-at-camera animation through the SoundManager and Gameplay components on the main camera.
 * Start caches those components, so Start must run before the other methods. GameStarted starts a
 * background track and an idle-sound loop that reschedules itself, and IsAnimPlaying silences that
 * loop while CharacterAnim runs. The udPlate object is visible only during that animation.
 * PlayerCollided unparents the plate and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Underdog : MonoBehaviour 
{
		
	// These are the AUDIO
	public AudioClip Idle1;
	public AudioClip Idle2;
	
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;

    /// <summary>
    /// Hidden in Start and shown only while CharacterAnim runs.
    /// </summary>
    public GameObject udPlate;

    private bool IsAnimPlaying;
	

	private Gameplay gp;
    private SoundManager SM;

	void Start() 
	{
        GameConstant.IsSpecialcharacter = false;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(10,185,255, 255);
		
        gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255,255,255, 255);
        gp.L2RLight.intensity = 0.4f;

        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.3f;

        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.55f;

        SM.PlayerCamLookSound = Look;

        udPlate.SetActive(false);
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
                // Random.Range(1, 3) yields 1 or 2, so either idle clip plays half the time.
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }
        //schedule for looping sound
        Invoke("CharacterSound", Random.Range(3, 5));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playBunnieEggPoopudBG");
		//schedule sound
		Invoke("CharacterSound",Random.Range(3,5));
	}

    IEnumerator CharacterAnim()
    {
        udPlate.SetActive(true);
        SM.SendMessage("PlayCameraLookSound", 1);       //play character camera look upper voice
        IsAnimPlaying = true;
        float animLength = animation["LookingCamera"].length;

        animation["LookingCamera"].speed = 0.6f;

        animation.Play("LookingCamera");

        // The wait uses the clip's speed-1 length; at speed 0.6 a 1 s clip needs about 1.67 s,
        // less than the 2 s waited.
        yield return new WaitForSeconds(animLength + 1f);

        // Playing at negative speed from time = length runs the look clip backwards to its start.
        animation["LookingCamera"].speed = -0.6f;
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");

        //this will be playing in scheduled idle sound
        yield return new WaitForSeconds(1f);

        animation["LookingFront"].speed = 0.5f;
        animation.Play("LookingFront");
       
        IsAnimPlaying = false;
        udPlate.SetActive(false);
        //schedule next anim
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	public void PlayerCollided()
	{
        // Unparenting leaves the plate at its world position, so it no longer moves with this
        // object after the crash.
        udPlate.transform.parent = null;

		//player collided, so schedule bg sound stop
		Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound()
	{
        SM.SendMessage("StopVoice");
	}
	
}
