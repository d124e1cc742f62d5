/*
 * Sets up a character that marks itself as special. Start takes Gameplay and SoundManager from the
 * main camera, sets a Boat flag, asks Gameplay to show greenery, tints the water, configures three
 * lights and plays the look clip backward into its rest pose. GameStarted starts the background
 * track and an idle-voice loop every 3 or 4 seconds. CharacterAnim fires a particle effect with
 * the look clip. PlayerCollided stops the particles and then the voice.
 */
using UnityEngine;
using System.Collections;



public class Kingpino : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
    public AudioClip CrowdPass;

	private bool IsAnimPlaying;
	private Gameplay gp;
	private SoundManager SM;
    public ParticleSystem ZeusAnim;
	
	void Start ()
	{
		// This is the only character in this set that sets the static flag to true.
		GameConstant.IsSpecialcharacter = true;
        Boat.ShoudDestroyBoat = true;
		SM  = Camera.main.GetComponentInChildren<SoundManager>();	
		gp = Camera.main.GetComponent<Gameplay>();
        gp.SendMessage("ShowGreenery");
        gp.WaterBaseMaterial.color = new Color32(0, 231, 106, 255);
        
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


        // A speed of -2 from the clip's end plays LookingCamera backward at double speed. The
        // model opens the run by settling into the clip's first frame.
        animation["LookingCamera"].speed = -2;
        animation["LookingCamera"].time = animation["LookingCamera"].length;
        animation.Play("LookingCamera");
	 
	}
	
	
	
	void CharacterSound ()
	{
	
		if(!IsAnimPlaying  && !Player.IsGameOver)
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
	        // Int Range(3,5) gives 3 or 4 seconds. The call reschedules itself even when the clip
	        // was skipped.
	        Invoke("CharacterSound",Random.Range(3,5));
	}

	void GameStarted ()
	{
		SM.SendMessage("playOlliRoyalKingBG");
		Invoke("CharacterSound",Random.Range(3,5));
	}
	
	
	IEnumerator CharacterAnim ()
	{
	    
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f ;
        // The particle system starts together with the forward look clip and keeps running until
        // PlayerCollided stops it.
        ZeusAnim.Play();
		animation.Play ("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play ("LookingCamera");
		// ScheduleNextAnim is sent and the flag is cleared right after the reverse starts, with no
		// wait. Idle lines can resume while the head is still turning back.
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		IsAnimPlaying = false;
	}
	
	void PlayerCollided ()
	{
        ZeusAnim.Stop();
        Invoke("StopBGSound", 0.3f);
	}

    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
