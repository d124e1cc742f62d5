/*
 * Sets up a green, tribal stage for this character and animates three leaf sprites while the game
 * runs. It plays the character's idle and look sounds through the SoundManager and Gameplay
 * components on the main camera, which Start caches, so Start must run before the other methods.
 * GameStarted starts the tribal track, the leaf animations and an idle-sound loop that reschedules
 * itself. CharacterAnim raises IsAnimPlaying to silence that loop while the model looks at the
 * camera, bounces and turns back. PlayerCollided hides the leaves and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Tribollie : MonoBehaviour 
{
	public AudioClip Idle1;
	public AudioClip Idle2;
	
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;

	/// <summary>
	/// Needs at least three entries, because GameStarted and PlayerCollided index 0 to 2.
	/// </summary>
	public tk2dSpriteAnimator[] LeavesAnimation;
	public Transform CharacterModel;

    private bool IsAnimPlaying;
	
	private Gameplay gp;
    private SoundManager SM;
	
	void Start() 
	{	
        GameConstant.IsSpecialcharacter = false;

        Boat.ShoudDestroyBoat = true;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();

        gp.SendMessage("ShowGreenery");

        gp.SendMessage("ShowTribalGroup");

		gp.WaterBaseMaterial.color = new Color32(0,231,106, 255);
        gp.SideFieldMaterial.color = new Color32(23, 163, 82, 255);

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

        // The model starts in the front-facing pose before any look animation.
        animation.Play("LookingFront");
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
                // Random.Range(1, 3) gives 1 or 2, so each idle clip has an even chance.
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }

		//schedule for looping sound
		Invoke("CharacterSound",Random.Range(3,5));
	}
	
	void GameStarted()
	{
		SM.SendMessage("PlayTribalIdle");
		Invoke("CharacterSound",Random.Range(3,5));
		
		//Leaves animation
		LeavesAnimation[0].gameObject.SetActive(true);
		LeavesAnimation[1].gameObject.SetActive(true);
		LeavesAnimation[2].gameObject.SetActive(true);
		
		// Different start frames keep the three leaf animations out of step with each other.
		LeavesAnimation[0].PlayFromFrame(0);
		LeavesAnimation[1].PlayFromFrame(3);
		LeavesAnimation[2].PlayFromFrame(5);
	}

    IEnumerator CharacterAnim()
	{
        SM.SendMessage("PlayCameraLookSound", 1);       //play character camera look upper voice
        IsAnimPlaying = true;
		// length is the clip's duration at speed 1; at speed 0.6 a 1 s clip takes about 1.67 s,
		// which fits inside the 2 s wait below.
		float animLength = animation["LookingCamera"].length;	
        animation["LookingCamera"].speed = 0.6f;
        animation.Play("LookingCamera");
        // A relative move of 0.1 on local y; Yoyo with two loops goes up and then back, so the
        // model ends where it started after 1.2 s.
        HOTween.To(CharacterModel, 0.6f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f), true).Ease(EaseType.EaseOutExpo).Loops(2, LoopType.Yoyo));
		yield return new WaitForSeconds(animLength + 1f);
        // A negative speed, with time set to the clip's end, plays LookingCamera backwards toward
        // its first frame.
        animation["LookingCamera"].speed = -0.6f;
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");
        //this will be playing in scheduled idle sound
		yield return new WaitForSeconds(1f);

        animation["LookingFront"].speed = 0.5f;
        animation.Play("LookingFront");

        IsAnimPlaying = false;

        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided()
	{
		//leaves animation		
		LeavesAnimation[0].gameObject.SetActive(false);
		LeavesAnimation[1].gameObject.SetActive(false);
		LeavesAnimation[2].gameObject.SetActive(false);
		
		Invoke("StopBGSound", 0.3f);
	}
	
	void StopBGSound()
	{
        SM.SendMessage("StopVoice");
	}
	
}
