/*
 * Sets up a character whose Fan spins for the whole scene and whose Body lifts while it looks at
 * the camera. Start applies the shared water colour and three-light setup, then starts an endless
 * fan tween. GameStarted starts the music and the idle-sound loop. CharacterAnim plays the look
 * pose while raising Body, then reverses both before notifying tk2dCamera. Unlike the other
 * characters in this set, PlayerCollided cancels the pending idle-sound call before it silences
 * the voice.
 */
using System.Collections;
using Holoville.HOTween;
using UnityEngine;

public class Crashpad : MonoBehaviour
{
	public AudioClip Idle1;

	public AudioClip Idle2;

	public AudioClip Look;

	public AudioClip Crash;

	public AudioClip CrowdPass;

	private bool IsAnimPlaying;

	private Gameplay gp;

	private SoundManager SM;

	public Transform Body;

	public Transform Fan;

	private void Start()
	{
		GameConstant.IsSpecialcharacter = false;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(10, 185, byte.MaxValue, byte.MaxValue);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.R2LLightAngle.intensity = 0.55f;
		SM.PlayerCamLookSound = Look;
		// A relative 180° turn every 0.5 s, with incremental loops that never end, adds on each
		// cycle and gives a steady spin of 360° per second.
		HOTween.To(Fan, 0.5f, new TweenParms().Prop("localRotation", new Vector3(0f, 180f, 0f), true).Ease(EaseType.Linear).Loops(-1, LoopType.Incremental));
	}

	private void CharacterSound()
	{
		if (!IsAnimPlaying && !Player.IsGameOver)
		{
			if (UnityEngine.Random.Range(1, 3) < 2)
			{
				SM.SendMessage("PlayCharSound", Idle1);
			}
			else
			{
				SM.SendMessage("PlayCharSound", Idle2);
			}
		}
		// Re-arms itself every 5 to 14 whole seconds whether or not a clip played, so skipping a
		// clip does not end the loop.
		Invoke("CharacterSound", UnityEngine.Random.Range(5, 15));
	}

	private void GameStarted()
	{
		SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
		Invoke("CharacterSound", UnityEngine.Random.Range(5, 15));
	}

	private IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound", 0.8f);
		IsAnimPlaying = true;
		float animLength = base.animation["LookingCamera"].length;
		base.animation["LookingCamera"].speed = 0.3f;
		base.animation.Play("LookingCamera");
		// A relative move of 0.1 up over 1 s; the later -0.1 tween brings Body back to where it
		// started, as long as both tweens finish.
		HOTween.To(Body, 1f, new TweenParms().Prop("localPosition", new Vector3(0f, 0.1f, 0f), true).Ease(EaseType.Linear));
		yield return new WaitForSeconds(animLength + 1f);
		base.animation["LookingCamera"].speed = -0.3f;
		base.animation["LookingCamera"].time = animLength;
		base.animation.Play("LookingCamera");
		HOTween.To(Body, 1f, new TweenParms().Prop("localPosition", new Vector3(0f, -0.1f, 0f), true).Ease(EaseType.Linear));
		yield return new WaitForSeconds(1f);
		base.animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	private void PlayerCollided()
	{
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}
}
