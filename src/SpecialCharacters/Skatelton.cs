/*
 * Sets a dark blue-lit scene for this skeleton character and drives its idle voice lines, a
 * head-spinning look at the camera and a collapse on collision. Start also sets the flags that
 * keep the player from exploding and mark the boat for destruction, and sends a wave recolor
 * message. GameStarted starts the background track and the idle-sound loop. The CharacterAnim
 * coroutine plays the look with the head spin and returns to the front pose only when the game is
 * not over. PlayerCollided lets the child parts fall under physics.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Skatelton : MonoBehaviour
{
	public	AudioClip	Idle1;
	public	AudioClip	Idle2;
	public	AudioClip	Look;
	public	AudioClip	Crash;
	public	AudioClip	CrowdPass;
	bool				IsAnimPlaying = false;
	Gameplay			gp;
	SoundManager		SM;
	public	Transform			SketeltonHead;
	
	// Use this for initialization
	void Start ()
	{
		GameConstant.IsSpecialcharacter = true ;
		Player.ShouldNotExplode = true ;
		Boat.ShoudDestroyBoat = true ;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ChangeWavesColor");
		
		gp.WaterBaseMaterial.color = new Color32 (40, 20, 20, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(48, 63, 212, 255);
        gp.L2RLight.intensity = 0.8f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(20, 125, 200, 255);
        gp.L2RLightAngle.intensity = 0.9f;
		gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.3f;
        SM.PlayerCamLookSound = Look;
	animation.Play("LookingFront");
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
		Invoke("CharacterSound", Random.Range(5,15));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
		Invoke("CharacterSound", Random.Range(10,20));
	}
	
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
	  // Both rotations are relative, so the head spins 359 degrees one way in the first second and
	  // back the same amount in the next, ending where it began.
	  HOTween.To(SketeltonHead,1, new TweenParms().Prop("localRotation", new Vector3(0,359,0),true).Ease(EaseType.EaseInOutQuart));
	  HOTween.To(SketeltonHead,1, new TweenParms().Prop("localRotation", new Vector3(0,-359,0),true).Ease(EaseType.EaseInOutQuart).Delay(1));
		yield return new WaitForSeconds(animLength + 1.5f);
		// If the game ended during the wait, the coroutine returns here without reversing.
		// IsAnimPlaying then stays true and no next animation is scheduled.
		if(!Player.IsGameOver)
		{
			animation["LookingCamera"].speed = -0.5f;
			animation["LookingCamera"].time = animLength ;
			animation.Play("LookingCamera");
			
			// The flag is cleared as soon as the reverse begins, before its animLength wait, so
			// idle lines may resume while the character is still turning back.
			IsAnimPlaying = false;
			yield return new WaitForSeconds(animLength);
			animation.Play("LookingFront");
			tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		}
	}
	
	void PlayerCollided()
	{
		// Each direct child becomes a physics body with an active box collider, so the skeleton
		// falls apart. Every direct child needs a Rigidbody and a BoxCollider, or this loop
		// throws.
		foreach(Transform	i in transform)
		{
			i.rigidbody.isKinematic = false ;
			i.GetComponent<BoxCollider>().enabled = true ;
		}

		Invoke("StopBGSound",0.3f);
	}
	
	void StopBGSound () {
	
		SM.SendMessage("StopVoice");
	}
}
