/*
 * Sets up one character on a sand scene. Start takes Gameplay and SoundManager from the main
 * camera, sets a Boat flag, asks Gameplay to show sand, colours the water brown, configures three
 * lights and starts an endless bobbing tween on the body. GameStarted starts the background track
 * and an idle-voice loop that runs every few seconds. CharacterAnim mutes that loop while it plays
 * the look clip forward and back. PlayerCollided stops the bob and then the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class KangFliparoo : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
    public AudioClip CrowdPass;
	
	private bool IsAnimPlaying;
	private Gameplay gp;
	private SoundManager SM;
    public Transform KangarooBody;
	
	void Start ()
	{
			    
		GameConstant.IsSpecialcharacter = false;
        // This is a static flag on Boat. This class sets it and never clears it.
        Boat.ShoudDestroyBoat = true;
		SM  = Camera.main.GetComponentInChildren<SoundManager>();	
		gp = Camera.main.GetComponent<Gameplay>();
        gp.SendMessage("ShowSand");
        gp.WaterBaseMaterial.color = new Color32(105, 70, 43, 255);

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

        // PlugVector3Y tweens only the y of localPosition. A relative +0.05 with endless Yoyo
        // loops moves the body 0.05 up and back, 0.8 s per full cycle.
        HOTween.To(KangarooBody, 0.4f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.05f),true).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
	}
	
    /// <summary>
    /// Plays Idle1 when called. Nothing in this class calls it.
    /// </summary>
    void PlayKangarooDownSound()
    {
        SM.SendMessage("PlayCharSound", Idle1);
    }
	
	void CharacterSound ()
	{
	
		if(!IsAnimPlaying && !Player.IsGameOver)
			{
				if(Random.Range(1,3) < 2)
				{
					SM.SendMessage("PlayCharSound",Idle1);
				}
				else
				{
					SM.SendMessage("PlayCharSound",Idle2);
				}
			}
	        // Range(3,5) yields 3 or 4 seconds, much shorter than the 5 to 14 s gap used by
	        // several of the other characters.
	        Invoke("CharacterSound",Random.Range(3,5));
	}

	void GameStarted ()
	{
		
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
        Invoke("CharacterSound", Random.Range(3, 5));
	      
	}
	
	
	IEnumerator CharacterAnim ()
	{
        
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play ("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		
		// Reverse playback from the clip's end takes the head back to its start pose. The
		// coroutine waits a fixed 1 s for this.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play ("LookingCamera");
		
		yield return new WaitForSeconds(1f);
		
		
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided ()
	{
        // Killing the tween leaves the body wherever the bob was at that moment.
        HOTween.Kill(KangarooBody);
        Invoke("StopBGSound", 0.3f);
	}

    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
