/*
 * Sets up a character with a lantern theme. Start takes Gameplay, Player and SoundManager through
 * the main camera and sets the water colour and lights. It registers its look and crowd clips,
 * swaps the first crowd base for a special mesh, destroys the other two, sets a Boat flag and
 * sends the lantern objects rising on endless tweens. GameStarted starts the background track, the
 * idle-voice loop and an endless head nod. CharacterAnim plays the look clip forward and back.
 * PlayerCollided only stops the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class KungflipMaster : MonoBehaviour {

	public AudioClip Idle;
	public AudioClip Look1;
	public AudioClip Look2;
	public AudioClip Crash;
    public AudioClip CrowdPass;

	private bool IsAnimPlaying;
	private Gameplay gp;
    private Player plyr;
	private SoundManager SM;
    public GameObject[] ChineseLights;
    public Transform Head;
	
	void Start ()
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
		
		// Look1 is both the camera-look clip and one of the two idle lines that CharacterSound
		// picks from.
		SM.PlayerCamLookSound = Look1;
		SM.CrowdCheer = CrowdPass;

        // The first crowd base gets mesh index 2 from CrowdBasesSpecial. CrowdBase needs at least
        // three entries, because entries 1 and 2 are destroyed below.
        plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
        plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f,-0.37f,1.68f);
        // Killing its tweens after the move stops any running tween from pulling the base away
        // from its new position.
        HOTween.Kill(plyr.CrowdBase[0].transform);
        Object.Destroy (plyr.CrowdBase[1]);
        Object.Destroy (plyr.CrowdBase[2]);

        Boat.IsChinese = true;
        foreach(GameObject go in ChineseLights)
        {
            // Once unparented, localPosition is a world position, so the relative rise of 4 units
            // runs along world y. With Restart loops each lantern jumps back and rises again every
            // 5 s, after its own float delay of 1 to 3 s.
            go.transform.parent = null;
            HOTween.To(go.transform, 5f, new TweenParms().Prop("localPosition", new Vector3(0, 4, 0), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart).Delay(Random.Range(1f, 3f)));
        }
        animation.Play("LookingFront");
	}
	
	void CharacterSound ()
	{
	
		if(!IsAnimPlaying && !Player.IsGameOver)
			{
				if(Random.Range(1,3) < 2)
				{
					SM.SendMessage("PlayCharSound",Look1);
				}
				else
				{
					SM.SendMessage("PlayCharSound",Look2);
				}
			}
	        // The gap is 5 to 14 whole seconds. Look1 and Look2 each have an even chance, because
	        // Range(1,3) returns 1 or 2.
	        Invoke("CharacterSound",Random.Range(5,15));
	}

	void GameStarted ()
	{
		
		SM.SendMessage("PlayChineseBG");
        Invoke("CharacterSound", Random.Range(10, 20));
        // A relative 10° on x with Yoyo loops tilts the head down and back. Each full nod takes 2
        // s and repeats until the tween is killed.
        HOTween.To(Head, 1f, new TweenParms().Prop("localRotation", Quaternion.Euler(10,0,0), true).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
	}
	
	
	IEnumerator CharacterAnim ()
	{
        
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play ("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play ("LookingCamera");
		
		yield return new WaitForSeconds(1f);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided ()
	{
        // Only the voice is stopped. The head nod and lantern tweens keep running.
        Invoke("StopBGSound", 0.3f);
	}

    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
