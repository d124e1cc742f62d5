/*
 * Sets up a character with its own crowd and floating lamps. Start lights the scene, points the
 * SoundManager's look and crowd-cheer clips at this character's audio, reduces the player's crowd
 * to a single special mesh and sets Boat.IsChinese. GameStarted starts the music, the idle-sound
 * loop and a nodding Head tween. CharacterAnim plays the look pose forward and back without
 * switching to LookingFront, and PlayerCollided only stops the voice.
 */
using System.Collections;
using Holoville.HOTween;
using UnityEngine;

public class Drunken_Master : MonoBehaviour
{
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

	private void Start()
	{
		GameConstant.IsSpecialcharacter = false;
		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(byte.MaxValue, 23, 23, byte.MaxValue);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLight.intensity = 0.1f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLightAngle.intensity = 0.4f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.R2LLightAngle.intensity = 0.6f;
		SM.PlayerCamLookSound = Look1;
		SM.CrowdCheer = CrowdPass;
		// Reuses CrowdBase[0] with the third special mesh, moves it and kills any HOTween tweens
		// on its transform, then destroys the other two bases; CrowdBase needs at least three
		// entries.
		plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
		plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f, -0.37f, 1.68f);
		HOTween.Kill(plyr.CrowdBase[0].transform);
		UnityEngine.Object.Destroy(plyr.CrowdBase[1]);
		UnityEngine.Object.Destroy(plyr.CrowdBase[2]);
		Boat.IsChinese = true;
		foreach (GameObject lamp in ChineseLights)
		{
			// Detaching each lamp makes its localPosition a world position. Each lamp then rises 4
			// units over 5 s and restarts, after its own delay of 1 to 3 s.
			lamp.transform.parent = null;
			HOTween.To(lamp.transform, 5f, new TweenParms().Prop("localPosition", new Vector3(0f, 4f, 0f), true).Ease(EaseType.Linear).Loops(-1, LoopType.Restart)
				.Delay(UnityEngine.Random.Range(1f, 3f)));
		}
		base.animation.Play("LookingFront");
	}

	private void CharacterSound()
	{
		if (!IsAnimPlaying && !Player.IsGameOver)
		{
			if (UnityEngine.Random.Range(1, 3) < 2)
			{
				// The idle loop reuses the two look clips; the Idle clip is not played here.
				SM.SendMessage("PlayCharSound", Look1);
			}
			else
			{
				SM.SendMessage("PlayCharSound", Look2);
			}
		}
		Invoke("CharacterSound", UnityEngine.Random.Range(5, 15));
	}

	private void GameStarted()
	{
		SM.SendMessage("PlayChineseBG");
		Invoke("CharacterSound", UnityEngine.Random.Range(10, 20));
		// Yoyo loops tilt Head 10° about x and back, each leg taking 1 s, for as long as the tween
		// lives.
		HOTween.To(Head, 1f, new TweenParms().Prop("localRotation", Quaternion.Euler(10f, 0f, 0f), true).Ease(EaseType.Linear).Loops(-1, LoopType.Yoyo));
	}

	private IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound", 1);
		IsAnimPlaying = true;
		float animLength = base.animation["LookingCamera"].length;
		base.animation["LookingCamera"].speed = 0.6f;
		base.animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		base.animation["LookingCamera"].speed = -0.6f;
		base.animation["LookingCamera"].time = animLength;
		base.animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	private void PlayerCollided()
	{
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}
}
