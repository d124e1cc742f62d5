/*
 * Sets up one character whose model bobs continuously from Start onward. Start also shows
 * greenery, sets the tints and rotates the L2R angle light. GameStarted starts the audio and the
 * idle-sound loop. PlayerCollided stops both the bob tween and the loop, then silences the voice.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
public class Lovebunny : MonoBehaviour {

	public AudioClip Idle1;
	public AudioClip Idle2;
	public AudioClip Look;
	public AudioClip Crash;
	public AudioClip CrowdPass;
	
	bool IsAnimPlaying;
	Gameplay gp;
	SoundManager SM;
	public Transform CharacterModel;
	
	void Start () {
		GameConstant.IsSpecialcharacter = false;
		Boat.ShoudDestroyBoat = true;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
		gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color = new Color32(0, 231, 106, 255);
		gp.SideFieldMaterial.color = new Color32(23, 163, 82,255);
		gp.SendMessage("ShowGreenery");
		gp.L2RLight.enabled = true;
		gp.L2RLight.color = new Color32(255, 255, 255, 255);
		gp.L2RLight.intensity = 0.4f;
		gp.L2RLightAngle.enabled = true;
		gp.L2RLightAngle.color = new Color32(255, 255, 255, 255);
		gp.L2RLightAngle.intensity = 0.30f;
		gp.L2RLightAngle.gameObject.transform.localRotation = Quaternion.Euler(54.3f, 343.31f, 0f);
		gp.R2LLightAngle.enabled = true;
		gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
		gp.R2LLightAngle.intensity = 0.55f;

		SM.PlayerCamLookSound = Look;
		// The relative PlugVector3Y moves only local Y, rising 0.07 over 0.35 s after a 0.3 s
		// delay. Loops of -1 with Yoyo make it rise and fall until it is killed.
		HOTween.To(CharacterModel, 0.35f, new TweenParms().Prop("localPosition",new PlugVector3Y(0.07f), true).Ease(EaseType.EaseOutQuad).Loops(-1, LoopType.Yoyo).Delay(0.3f));
	}

	void CharacterSound() {
		if(!IsAnimPlaying && !Player.IsGameOver) {
			if(Random.Range(1,3) < 2)
				SM.SendMessage("PlayCharSound",Idle1);
			else SM.SendMessage("PlayCharSound",Idle2);
		}
		// The int range gives 7 to 9 seconds between idle attempts.
		Invoke("CharacterSound", Random.Range(7, 10));
	}
	
	void GameStarted() {
		SM.SendMessage("playBunnieEggPoopudBG");
		Invoke("CharacterSound", Random.Range(7, 10));
	}
	
	IEnumerator CharacterAnim() {
		// Plays no animation; it only holds IsAnimPlaying for 0.2 s, which mutes idle sounds in
		// that window.
		IsAnimPlaying = true;
		yield return new WaitForSeconds(0.2f);
		IsAnimPlaying = false;
	}
	
	void PlayerCollided() {
		HOTween.Kill(CharacterModel);
		// Without CancelInvoke, the self-rescheduling loop would keep firing after the crash.
		CancelInvoke("CharacterSound");
		Invoke("StopBGSound", 0.3f);
	}
	void StopBGSound() {
		SM.SendMessage("StopVoice");
	}
}
