/*
 * Sets up one playable character and drives its effects. Start reads the Gameplay and SoundManager
 * components from the main camera, tints the water, sets three scene lights and registers the
 * camera-look clip. A GameStarted message starts the background track and a loop of idle voice
 * lines that keeps rescheduling itself. CharacterAnim pauses those lines through IsAnimPlaying
 * while it plays the look-at-camera sequence with a heart sprite. PlayerCollided freezes the
 * player's rigidbody, tweens the fan beside the character and tips the model over, then stops the
 * voice 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;


public class Isabell : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
    public AudioClip CrowdPass;

	/// <summary>
	/// True while CharacterAnim runs. CharacterSound skips its clip during that time but still
	/// reschedules, so idle lines come back on a later tick.
	/// </summary>
	private bool IsAnimPlaying;
	private Gameplay gp;
    private Player plyr;
	private SoundManager SM;
    public Transform IsabellFan;
    public Transform CharacterModel;
    public tk2dSpriteAnimator  HeartAnim;
	void Start ()
	{

		GameConstant.IsSpecialcharacter = false;

        Player.ShouldNotExplode = true;

        plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
       
		// SM must be assigned here before GameStarted or CharacterSound run, because both send
		// messages through it.
		SM  = Camera.main.GetComponentInChildren<SoundManager>();	
		gp = Camera.main.GetComponent<Gameplay>();

        gp.WaterBaseMaterial.color = new Color32(255, 54, 142, 255);
        
        gp.L2RLight.enabled = true;
        gp.L2RLight.color =  new Color32(255,255,255,255);
        gp.L2RLight.intensity = 0.4f;

		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color =  new Color32(255,255,255,255);
		gp.L2RLightAngle.intensity = 0.3f;

		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color =  new Color32(255,255,255,255);
		gp.R2LLightAngle.intensity = 0.55f;

		SM.PlayerCamLookSound = Look;

        animation.Play("LookingFront");
	}
	
	void CharacterSound ()
	{
	
		if(!IsAnimPlaying && !Player.IsGameOver)
			{
				// Random.Range with int arguments excludes the upper bound, so it returns 1 or 2
				// and each idle clip has an even chance.
				if(Random.Range(1,3) < 2)
				{
					SM.SendMessage("PlayCharSound",Idle1);
				}
				else
				{
					SM.SendMessage("PlayCharSound",Idle2);
				}
			}
	        // The call is rescheduled on every run, whether or not a clip played. The integer
	        // range gives a gap of 5 to 14 seconds.
	        Invoke("CharacterSound",Random.Range(5,15));
	}

	void GameStarted ()
	{
		Invoke("CharacterSound",Random.Range(10,25));
        SM.SendMessage("playBallorinaBG");

	}
	
	
	IEnumerator CharacterAnim ()
	{
        HeartAnim.gameObject.SetActive(true);
        HeartAnim.Play();
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play ("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		
        // A negative speed with time set to the clip length plays the clip backward to its first
        // frame, which turns the head back to the front.
        animation["LookingCamera"].speed = -0.6f;
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");
        HeartAnim.Stop();
        HeartAnim.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		animation["LookingFront"].speed = 0.5f;
		animation.Play ("LookingFront");
		
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided ()
	{
        plyr.rigidbody.isKinematic = true;
        HOTween.Kill(transform);

        IsabellFan.GetComponent<BoxCollider>().enabled = true;
        HeartAnim.Stop();
        HeartAnim.gameObject.SetActive(false);
        // This position tween is absolute, not relative. The fan ends at this character's position
        // shifted by -0.15 on x and +0.2 on z.
        HOTween.To(IsabellFan, 0.25f, new TweenParms().Prop("position", transform.position - new Vector3(0.15f, 0,-0.2f), false).Ease(EaseType.EaseOutSine));
        GetComponent<BoxCollider>().enabled = false;
        HOTween.To(CharacterModel, 0.25f, new TweenParms().Prop("localPosition", new Vector3(0, 1, 0),true).Ease(EaseType.EaseOutSine));
        // The delay starts this tween when the 0.25 s rise ends. The relative moves of +1 and then
        // -0.8 leave the model 0.2 units higher.
        HOTween.To(CharacterModel, 0.25f, new TweenParms().Prop("localPosition", new Vector3(0, -0.8f, 0),true).Ease(EaseType.EaseOutSine).Delay(0.25f));
        HOTween.To(CharacterModel, 0.5f, new TweenParms().Prop("localRotation", new Vector3(90, 0, 0), true));
        Invoke("StopBGSound",0.3f);
	}

    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
