/*
 * Sets up a special character, detaching the rain and the pirate ship into the world and recording
 * the bombs' start positions. CharacterAnim is a timed sequence. The ship tweens in and the bombs
 * drop under physics. The ship then leaves and the look clip reverses. Finally the bombs are
 * frozen and put back, so the sequence can run again.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
public class Mad_Pirskate : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	public AudioClip BombSound;
	
	public ParticleSystem Rain;
	public Transform PirateShip;
	public Transform Bomb1;
	public Transform Bomb2;
	
	Vector3 Bomb1OP;
	Vector3 Bomb2OP;
	
	void Start () {
		GameConstant.IsSpecialcharacter = true;
		Boat.ShoudDestroyBoat = true;
		// With no parent, these objects stay put in the world instead of following the character,
		// and the ship's localPosition tweens act in world space.
		Rain.transform.parent = null;
		PirateShip.transform.parent = null;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(0, 100, 200, 255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255, 255, 255, 255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255, 195, 0, 255);
		gp.L2RLightAngle.intensity = 0.30f;
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255, 200, 125, 255);
		gp.R2LLightAngle.intensity = 0.55f;

		SM.PlayerCamLookSound = Look;
		
		// Saved so CharacterAnim can return the bombs after each drop.
		Bomb1OP = Bomb1.transform.localPosition;
		Bomb2OP = Bomb2.transform.localPosition;
	}

	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			if(Random.Range(1,3) < 2)
				SM.SendMessage("PlayCharSound",Idle1);
			else SM.SendMessage("PlayCharSound",Idle2);
		}
		Invoke("CharacterSound", Random.Range(15,20));
	}
	
	void GameStarted() {
		SM.SendMessage("PlayMadPirskateBG");
		Invoke("CharacterSound", Random.Range(15,20));
	}
	
	IEnumerator CharacterAnim() {
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		HOTween.To(PirateShip, 2f, new TweenParms().Prop("localPosition", new Vector3(-1.5f, -0.2f, 3f)).Ease(EaseType.EaseOutCirc));
		// A 1 s clip at speed 0.6 takes about 1.67 s and the bombs fall at 1.6 s, while the ship's
		// 2 s approach is still easing in.
		yield return new WaitForSeconds(animLength + 0.6f);
		SM.SendMessage("PlayCharSound",BombSound);
		// Clearing isKinematic and enabling gravity hand the bombs to physics. Impulse applies
		// each force at once, sending both toward negative z, with the first bomb sent harder.
		Bomb1.rigidbody.isKinematic = false;
		Bomb2.rigidbody.isKinematic = false;
		Bomb1.rigidbody.useGravity = true;
		Bomb1.rigidbody.AddForce(new Vector3(0,3,-15),ForceMode.Impulse);
		Bomb2.rigidbody.useGravity = true;
		Bomb2.rigidbody.AddForce(new Vector3(0,2,-10),ForceMode.Impulse);
		yield return new WaitForSeconds(1f);
		// The ship is left at x -10, and the next run tweens it back in from there.
		HOTween.To(PirateShip, 5f, new TweenParms().Prop("localPosition", new Vector3(-10f, -0.2f, 3f)).Ease(EaseType.EaseInCirc));
		yield return new WaitForSeconds(1f);
		animation["LookingCamera"].speed = -0.6f;
		animation["LookingCamera"].time = animLength;
		animation.Play("LookingCamera");
		yield return new WaitForSeconds(1f);
		
		animation["LookingFront"].speed = 0.5f;
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		// The bombs become kinematic again before being moved, so physics no longer acts on them
		// once they are back at the stored positions.
		Bomb1.rigidbody.useGravity = false;
		Bomb2.rigidbody.useGravity = false;
		Bomb1.rigidbody.isKinematic = true;
		Bomb2.rigidbody.isKinematic = true;
		Bomb1.transform.localPosition = Bomb1OP;
		Bomb2.transform.localPosition = Bomb2OP;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided() {
		Invoke("StopBGSound", 0.3f);
	}

	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
}
