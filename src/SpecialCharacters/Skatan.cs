/*
 * Sets a red scene for this character, with recolored waves and warm-tinted lights, and drives
 * frequent idle voice lines and a fire-breathing look at the camera. GameStarted starts the
 * background track and an idle-sound loop that repeats every 3 or 4 seconds. The CharacterAnim
 * coroutine shows the fire sprite for the whole forward look, then hides it and plays the look
 * backwards. IsAnimPlaying keeps idle lines quiet during the look, and PlayerCollided hides the
 * fire and stops the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Skatan : MonoBehaviour
{
	public	AudioClip	Idle1;
	public	AudioClip	Idle2;
	public	AudioClip	Look;
	public	AudioClip	Crash;
	public	AudioClip	CrowdPass;
	bool				IsAnimPlaying = false;
	Gameplay			gp;
	SoundManager		SM;
	public	tk2dSpriteAnimator	FireBlowing;
	
	// Use this for initialization
	void Start ()
	{
		GameConstant.IsSpecialcharacter = true ;
		Boat.ShoudDestroyBoat = true ;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
		
		gp.WaterBaseMaterial.color = new Color32 (255, 47, 47, 255);
		gp.SendMessage("ChangeWavesColorSkatan");
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(202, 151, 128, 255);
        gp.L2RLight.intensity = 0.8f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(246, 155, 155, 255);
        gp.L2RLightAngle.intensity = 0.4f;

        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(124, 144, 255, 255);
        gp.R2LLightAngle.intensity = 0.5f;
		
        SM.PlayerCamLookSound = Look;	
		// Playing the look clip backwards from its end at double speed brings the model quickly to
		// the clip's start pose at spawn.
		animation["LookingCamera"].speed = -2 ;
		animation["LookingCamera"].time = animation["LookingCamera"].length ;
		animation.Play("LookingCamera");
	}
	
	void CharacterSound()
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
		// Integer Random.Range(3,5) yields 3 or 4, so idle lines come much more often than for the
		// other characters.
		Invoke("CharacterSound", Random.Range(3,5));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
		Invoke("CharacterSound", Random.Range(3,5));
	}
	
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		FireBlowing.gameObject.SetActive(true);
		FireBlowing.PlayFromFrame(0);
		// The fire keeps playing from its first frame for animLength plus 3 seconds before it is
		// hidden and stopped.
		yield return new WaitForSeconds(animLength + 3f);
		FireBlowing.gameObject.SetActive(false);
		FireBlowing.Stop();
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength ;
		animation.Play("LookingCamera");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided()
	{
		// Hiding the fire here takes it off screen at once, even if the look coroutine is still
		// waiting.
		FireBlowing.gameObject.SetActive(false);

		Invoke("StopBGSound",0.3f);
	}
	
	void StopBGSound () {
	
		SM.SendMessage("StopVoice");
	}
}
