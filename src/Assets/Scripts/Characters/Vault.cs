/*
 * Drives a character built from a door and a lock. It sets the water and light colours and, on
 * cue, spins the lock and swings the door open and shut with HOTween. Sounds go through the
 * SoundManager found under the main camera, and Start caches it, so Start must run before the
 * other methods. GameStarted starts the background track and an idle-sound loop that reschedules
 * itself every 15 to 24 seconds. IsAnimPlaying silences the loop during CharacterAnim.
 * PlayerCollided cancels the loop and stops the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Vault : MonoBehaviour 
{
	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;			
	public AudioClip CrowdPass;
	/// <summary>
	/// Swung open and shut by CharacterAnim.
	/// </summary>
	public Transform Door;
	/// <summary>
	/// Spun by CharacterAnim.
	/// </summary>
	public Transform Lock;

    private bool IsAnimPlaying;

	private Gameplay gp;
    private SoundManager SM;

    
    void Start() 
	{
        GameConstant.IsSpecialcharacter = false;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.WaterBaseMaterial.color = new Color32(10, 185, 255, 255);
		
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
    }


	void GameStarted()
	{
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
		//schedule sound
		Invoke("CharacterSound",Random.Range(15,25));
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
                // The int Random.Range above returns 1 or 2, giving each clip an even chance.
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }
        //schedule for looping sound
        Invoke("CharacterSound", Random.Range(15, 25));
	}

    IEnumerator CharacterAnim()
	{
        IsAnimPlaying = true;

        yield return new WaitForSeconds(0.5f);
        // A relative turn of 270 degrees on z; YoyoInverse with three loops goes forward, back,
        // forward over 0.9 s, so the lock ends 270 degrees from where it began.
        HOTween.To(Lock, 0.3f, new TweenParms().Prop("rotation", new Vector3(0,0,270), true).Ease(EaseType.Linear).Loops(3, LoopType.YoyoInverse));
        // The 1 s delay lets the lock spin finish first, so the door is open at 1.3 s.
        HOTween.To(Door, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 260, 0), false).Ease(EaseType.EaseOutCubic).Delay(1f));

		yield return new WaitForSeconds(2f);
        // This runs 2.5 s into the coroutine, so the door stays fully open for about 1.2 s.
        HOTween.To(Door, 0.3f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 0), false).Ease(EaseType.Linear));
        // Absolute world rotation, so the lock returns to (0,0,0) rather than to its starting
        // rotation.
        HOTween.To(Lock, 0.3f, new TweenParms().Prop("rotation", new Vector3(0, 0, 0), false).Ease(EaseType.Linear));

        IsAnimPlaying = false;
        //schedule next anim
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }
	
	void PlayerCollided()
	{
		// Stops the idle loop, so no further clip is scheduled after the crash.
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound()
	{
        SM.SendMessage("StopVoice");
	}
	
}
