/*
 * Sets up a special character. Start raises the static flags, recolors the water, waves and
 * lights, and turns the player's crowd bases into a single base with a special mesh. The idle loop
 * plays the Look clip. On collision, the character's child parts are handed to physics.
 */
using UnityEngine;
using System.Collections;

public class Living_Dead : MonoBehaviour {

	public AudioClip Idle;
	public AudioClip Anim;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	Player plyr;
	SoundManager SM;
	
	void Start () {
		GameConstant.IsSpecialcharacter = true;
		Player.ShouldNotExplode = true;
		Boat.ShoudDestroyBoat = true;
		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		SM.CrowdCheer = CrowdPass;
		gp = Camera.main.GetComponent<Gameplay>();
		gp.SendMessage("ShowGreenery");
		gp.WaterBaseMaterial.color = new Color32(0, 231, 106, 255);
		gp.SendMessage("ChangeWavesColor");
		gp.L2RLight.color = new Color32(119, 225, 0, 255);
		gp.L2RLight.enabled = true;
		gp.L2RLight.intensity = 1.7f;
		gp.L2RLightAngle.enabled = false;
		
		gp.R2LLightAngle.color = new Color32(134, 38, 234, 255);
		gp.R2LLightAngle.intensity = 0.9f;
		gp.R2LLightAngle.transform.rotation = Quaternion.Euler(35f,60f,0f);
		
		// This later assignment replaces the water color set above.
		gp.WaterBaseMaterial.color = new Color32(4, 19, 1, 255);
		
		// Only CrowdBase[0] is kept and moved below. It takes gp.CrowdBasesSpecial[3], so that
		// array needs at least four entries.
		Object.Destroy(plyr.CrowdBase[1]);
		Object.Destroy(plyr.CrowdBase[2]);
		
		plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[3];
		plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f, 0.462f, 1.908f);
		plyr.CrowdBase[0].transform.localRotation = Quaternion.Euler(0f,270f,0f);
		
		SM.PlayerCamLookSound = Look;
		
		animation.Play("LookingFront");
	}

	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			SM.SendMessage("PlayCharSound",Look);
		}
		Invoke("CharacterSound", Random.Range(5, 15));
	}
	
	void GameStarted() {
		SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
		Invoke("CharacterSound", Random.Range(10, 20));
	}
	
	IEnumerator CharacterAnim() {
		SM.SendMessage("PlayCameraLookSound",1);
		IsAnimPlaying = true;
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.15f;
		animation.Play("LookingCamera");
		// Play switches to LookingFront at this point whether or not the slowed clip is done; a 1
		// s clip at speed 0.15 needs about 6.7 s, but this waits 2 s.
		yield return new WaitForSeconds(animLength + 1f);
		animation.Play("LookingFront");
		IsAnimPlaying = false;
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided() {
		// Iterates direct children only, so each must carry a Rigidbody and a BoxCollider.
		// Clearing isKinematic lets gravity and collisions move them.
		foreach(Transform arms in transform) {
			arms.rigidbody.isKinematic = false;
			arms.GetComponent<BoxCollider>().enabled =true;
		}
		Invoke("StopBGSound", 0.3f);
	}
	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
}
