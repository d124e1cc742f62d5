/*
 * Sets up the stage for this character and plays its sounds and its look-at-camera animation. It
 * tints the water, sets the lights and leaves a single special crowd base. It reaches Gameplay,
 * Player and SoundManager through the main camera, and Start caches these references, so Start
 * must run before the other methods. GameStarted starts a background track and an idle-sound loop
 * that reschedules itself. CharacterAnim silences that loop through IsAnimPlaying, shakes the
 * camera and vibrates the device. PlayerCollided stops the voice 0.3 s after a crash.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class SumoFeet : MonoBehaviour 
{
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
    public AudioClip Crash;
    public AudioClip CrowdPass;
    private bool IsAnimPlaying;
	
	
	private Gameplay gp;
	private Player plyr;
    private SoundManager SM;
	
	void Start() 
	{
        GameConstant.IsSpecialcharacter = false;

        plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.WaterBaseMaterial.color = new Color32(255, 23, 23, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 255, 255, 255);
        gp.L2RLight.intensity = 0.1f;

        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
        gp.L2RLightAngle.intensity = 0.4f;

        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.6f;

        SM.PlayerCamLookSound = Look;

        // Assumes CrowdBase holds at least three entries and CrowdBasesSpecial at least three
        // meshes.
        plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
        plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f, -0.37f, 1.68f);
        // Kills any tween still running on this transform, which would otherwise move it away from
        // the position just set.
        HOTween.Kill(plyr.CrowdBase[0].transform);

        // The other two bases are removed, leaving only the replaced one; Destroy takes effect at
        // the end of the frame.
        Destroy(plyr.CrowdBase[1]);
        Destroy(plyr.CrowdBase[2]);

        Boat.IsChinese = true;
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
                // The int overload of Random.Range returns 1 or 2 above, so each clip has an even
                // chance.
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
        // The loop below waits 3 or 4 seconds between tries, because the int range excludes 5.
        SM.SendMessage("PlayChineseBG");
		//schedule sound
		Invoke("CharacterSound",Random.Range(3,5));
	}

    IEnumerator CharacterAnim()
    {
        IsAnimPlaying = true;

        float animLength = animation["LookingCamera"].length;
        animation["LookingCamera"].speed = 0.3f;
        animation.Play("LookingCamera");
        // length is measured at speed 1; at speed 0.3 a 2 s clip has reached only 0.75 s after
        // this 2.5 s wait.
        yield return new WaitForSeconds(animLength + 0.5f);
        //this will be playing in scheduled idle sound



        HOTween.Shake(Camera.main, 1f, new TweenParms().Prop("fieldOfView", 25).Ease(EaseType.Linear), 5, 0.12f);
        Handheld.Vibrate();
        

        // Unlike the start of the animation, the look voice plays only after the shake and
        // vibration.
        SM.SendMessage("PlayCameraLookSound", 1);       //play character camera look upper voice
        yield return new WaitForSeconds(1f);
        animation.Play("LookingFront");
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }
	
	void PlayerCollided()
	{
		Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound()
	{
        SM.SendMessage("StopVoice");
	}
	
}
