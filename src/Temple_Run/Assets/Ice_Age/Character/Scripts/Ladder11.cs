/*
 * Configures one character with sprite effects. Start takes Gameplay and SoundManager from the
 * main camera, tints the water, sets three lights and registers the look clip. GameStarted starts
 * the background track and a loop of idle lines that reschedules itself. CharacterAnim runs a
 * timed sequence: fire sprite, slowed head turn, two cool sprites, hiding both effects, then the
 * reverse turn. IsAnimPlaying mutes idle lines during that sequence. PlayerCollided snaps the
 * model to LookingFront and stops the voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;



public class Ladder11 : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
    public AudioClip CrowdPass;

	private bool IsAnimPlaying;
	private Gameplay gp;
	private SoundManager SM;
    public tk2dSpriteAnimator FireAnim;
    /// <summary>
    /// CharacterAnim uses indices 0 and 1, so this array needs at least two entries.
    /// </summary>
    public tk2dSpriteAnimator[] CoolAnim;
	void Start ()
	{
		GameConstant.IsSpecialcharacter = false;
		SM  = Camera.main.GetComponentInChildren<SoundManager>();	
		
        gp = Camera.main.GetComponent<Gameplay>();
        gp.WaterBaseMaterial.color = new Color32(10, 185, 255, 255);
        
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
	        // Later gaps are 6 to 14 whole seconds, while the first call from GameStarted comes
	        // after 3 or 4 seconds.
	        Invoke("CharacterSound",Random.Range(6,15));
	}

	void GameStarted ()
	{
		
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
        Invoke("CharacterSound", Random.Range(3, 5));
	      
	}
	
	
	IEnumerator CharacterAnim ()
	{
        // The fire sprite plays and shows one second before the head starts to turn.
        FireAnim.Play();
        FireAnim.gameObject.SetActive(true);
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		yield return new WaitForSeconds(1f);

		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;


		animation.Play ("LookingCamera");
		// At this point 1 + length seconds have passed. For a 2 s clip that is 3 s, and the
		// remaining 1 s and 0.3 s waits put the reverse turn at 4.3 s.
		yield return new WaitForSeconds(animLength);

        // Both cool sprites show only after the forward wait, and they overlap the fire sprite for
        // one second.
        CoolAnim[0].gameObject.SetActive(true);
        CoolAnim[1].gameObject.SetActive(true);

        CoolAnim[0].Play();
        CoolAnim[1].Play();
        yield return new WaitForSeconds(1f);

        FireAnim.Stop();
        FireAnim.gameObject.SetActive(false);
        FireAnim.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        CoolAnim[0].Stop();
        CoolAnim[1].Stop();

        CoolAnim[0].gameObject.SetActive(false);
        CoolAnim[1].gameObject.SetActive(false);
	
		// A negative speed from the clip's end plays the turn backward to the front pose.
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play ("LookingCamera");
		// The flag clears as soon as the reverse starts, so idle lines may play while the head is
		// still turning back.
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided ()
	{
        // Stop ends any LookingCamera pass still running, so the model shows LookingFront at once.
        animation.Stop();
        animation.Play("LookingFront");
        Invoke("StopBGSound", 0.3f);
	}

    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
