/*
 * Sets up a character whose camera-look animation swaps its head for an exploded one and then puts
 * it back. Start colours the water and lights the scene the same way the other characters do, and
 * clears IsSpecialcharacter. GameStarted starts background music and an idle-chatter loop that
 * re-arms itself. CharacterAnim sets IsAnimPlaying so idle clips are held back, triggers
 * ShowExplosion partway through, then rewinds the pose and restores the head before handing
 * control back through ScheduleNextAnim.
 */
using System.Collections;
using UnityEngine;

public class Crackhead : MonoBehaviour
{
	public AudioClip Idle1;

	public AudioClip Idle2;

	public AudioClip Look;

	public AudioClip Crash;

	public AudioClip CrowdPass;

	private bool IsAnimPlaying;

	private Gameplay gp;

	private SoundManager SM;

	public GameObject OriginalHead;

	public GameObject ExplodedHead;

	public tk2dSpriteAnimator Explosion;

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
	}

	private void CharacterSound()
	{
		if (!IsAnimPlaying && !Player.IsGameOver)
		{
			// Range with int arguments excludes the maximum, so it yields 1 or 2 and each idle
			// clip has an even chance.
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
		SM.SendMessage("playSkatemanBitCrackheadBG");
		Invoke("CharacterSound", UnityEngine.Random.Range(10, 20));
	}

	private void PlayerCollided()
	{
		base.animation.Stop();
		Invoke("StopBGSound", 0.3f);
	}

	private void StopBGSound()
	{
		SM.SendMessage("StopVoice");
	}

	private IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound", 1);
		IsAnimPlaying = true;
		float animLength = base.animation["LookingCamera"].length;
		base.animation["LookingCamera"].speed = 0.4f;
		base.animation.Play("LookingCamera");
		// Fires 2.5 s after the look starts, while the coroutine is still waiting, so the head
		// swap happens mid-pose.
		Invoke("ShowExplosion", 2.5f);
		yield return new WaitForSeconds(animLength + 4f);
		Explosion.gameObject.SetActive(false);
		// A negative speed with time set to the clip's end plays the look pose backwards toward
		// its start.
		base.animation["LookingCamera"].speed = -0.8f;
		base.animation["LookingCamera"].time = animLength;
		base.animation.Play("LookingCamera");
		yield return new WaitForSeconds(0.5f);
		base.animation["LookingFront"].speed = 0.8f;
		base.animation.Play("LookingFront");
		OriginalHead.SetActive(true);
		ExplodedHead.SetActive(false);
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}

	private void ShowExplosion()
	{
		OriginalHead.SetActive(false);
		ExplodedHead.SetActive(true);
		Explosion.gameObject.SetActive(true);
		Explosion.Play();
	}
}
