/*
 * Drives one playable character's scene and behaviour: Start recolours the water, shows the sand
 * set, turns on three white lights and gives its look clip to the SoundManager found under the
 * main camera. Once GameStarted arrives, a CharacterSound loop that re-arms itself plays one of
 * two idle clips every few seconds. The loop skips a clip while the camera-look animation runs or
 * the game is over. CharacterAnim plays the look pose, returns to LookingFront and tells
 * tk2dCamera to schedule the next animation. PlayerCollided stops the voice shortly after a crash.
 */
using System;
using System.Collections;
using UnityEngine;

public class CowlessBoy : MonoBehaviour
{
	public AudioClip Idle1;

	public AudioClip Idle2;

	public AudioClip Look;

	public AudioClip Crash;

	public AudioClip CrowdPass;

	private bool IsAnimPlaying;

	private Gameplay gp;

	private SoundManager SM;

	private void Start()
	{
		// Both flags are static, so they keep these values for later code until something else
		// assigns them.
		GameConstant.IsSpecialcharacter = true;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowSand");
		gp.WaterBaseMaterial.color = new Color32(105, 70, 43, byte.MaxValue);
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
		Invoke("CharacterSound", UnityEngine.Random.Range(5, 15));
	}

	private void GameStarted()
	{
		SM.SendMessage("playCowboyBG");
		Invoke("CharacterSound", UnityEngine.Random.Range(10, 20));
	}

	private IEnumerator CharacterAnim()
	{
		IsAnimPlaying = true;
		SM.SendMessage("PlayCameraLookSound", 1);
		float animLength = base.animation["LookingCamera"].length;
		base.animation["LookingCamera"].speed = 0.3f;
		base.animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		base.animation.Play("LookingFront");
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
		IsAnimPlaying = false;
	}

	private void PlayerCollided()
	{
		base.animation.Play("LookingFront");
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}
}
