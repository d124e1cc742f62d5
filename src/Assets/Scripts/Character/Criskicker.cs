/*
 * Sets up a sports-themed character. Start shows the greenery set, tints the water green, lights
 * the scene, starts the LookingFront pose and hides the ball. GameStarted begins the sports music
 * and an idle-sound loop that waits 10 to 14 s between clips after a first wait of 15 to 24 s.
 * During CharacterAnim the ball is visible only while the look pose plays, and a crash hides it
 * again before the voice stops.
 */
using System;
using System.Collections;
using UnityEngine;

public class Criskicker : MonoBehaviour
{
	public AudioClip Idle1;

	public AudioClip Idle2;

	public AudioClip Look;

	public AudioClip Crash;

	public AudioClip CrowdPass;

	private bool IsAnimPlaying;

	private Gameplay gp;

	private SoundManager SM;

	public GameObject ball;

	private void Start()
	{
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowGreenery");
		gp.WaterBaseMaterial.color = new Color32(0, 231, 106, byte.MaxValue);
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
		base.animation.Play("LookingFront");
		ball.SetActive(false);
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
		Invoke("CharacterSound", UnityEngine.Random.Range(10, 15));
	}

	private void GameStarted()
	{
		SM.SendMessage("playSportsBG");
		Invoke("CharacterSound", UnityEngine.Random.Range(15, 25));
	}

	private IEnumerator CharacterAnim()
	{
		ball.SetActive(true);
		SM.SendMessage("PlayCameraLookSound", 1);
		IsAnimPlaying = true;
		base.animation["LookingCamera"].speed = 0.7f;
		base.animation.Play("LookingCamera");
		// Waits the clip's length at normal speed. At speed 0.7 a 2 s clip would run about 2.9 s,
		// so LookingFront takes over before the clip reaches its end.
		yield return new WaitForSeconds(base.animation.GetClip("LookingCamera").length);
		base.animation.Play("LookingFront");
		IsAnimPlaying = false;
		ball.SetActive(false);
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	private void PlayerCollided()
	{
		// Hides the ball at once on a crash rather than waiting for CharacterAnim to finish its
		// wait.
		ball.SetActive(false);
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}
}
