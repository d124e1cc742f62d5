/*
 * Sets up a snowy stage for a character that shows two watermelon objects while looking at the
 * camera. Start shows the snow set, tints the water pale blue, enables the three lights and turns
 * R2LLightAngle to a fixed rotation. GameStarted plays background music and starts an idle-sound
 * loop that is held back while IsAnimPlaying is set or the game is over. CharacterAnim and
 * PlayerCollided both switch the first two watermelon entries, so the array must hold at least
 * two.
 */
using System;
using System.Collections;
using UnityEngine;

public class CrooKedgRind : MonoBehaviour
{
	public AudioClip Idle1;

	public AudioClip Idle2;

	public AudioClip Look;

	public AudioClip Crash;

	public AudioClip CrowdPass;

	private bool IsAnimPlaying;

	private Gameplay gp;

	private SoundManager SM;

	public GameObject[] watermelon;

	private void Start()
	{
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowSnow");
		gp.WaterBaseMaterial.color = new Color32(126, 194, 231, byte.MaxValue);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.L2RLightAngle.intensity = 0.3f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		gp.R2LLightAngle.intensity = 0.55f;
		// Among these characters only this one re-aims the light. The rotation is absolute, so it
		// stays in place until other code changes it.
		gp.R2LLightAngle.gameObject.transform.localRotation = Quaternion.Euler(35f, 307f, 0f);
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
		SM.SendMessage("PlayChineseBG");
		Invoke("CharacterSound", UnityEngine.Random.Range(10, 20));
	}

	private IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound", 1);
		IsAnimPlaying = true;
		watermelon[0].SetActive(true);
		watermelon[1].SetActive(true);
		float animLength = base.animation["LookingCamera"].length;
		base.animation["LookingCamera"].speed = 0.4f;
		base.animation.Play("LookingCamera");
		yield return new WaitForSeconds(animLength + 1f);
		base.animation["LookingCamera"].speed = -0.4f;
		base.animation["LookingCamera"].time = animLength;
		base.animation.Play("LookingCamera");
		// The melons hide as soon as the reverse pose begins, not when it ends.
		watermelon[0].SetActive(false);
		watermelon[1].SetActive(false);
		yield return new WaitForSeconds(1f);
		base.animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	private void PlayerCollided()
	{
		base.animation.Stop();
		watermelon[0].SetActive(false);
		watermelon[1].SetActive(false);
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}
}
