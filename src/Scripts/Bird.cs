/*
 * Makes a bird fly off when the player touches it and then reset; the bird removes itself when a
 * special character is active.
 */
using UnityEngine;
using Holoville.HOTween;

public class Bird : MonoBehaviour {
	Vector3 OriginalPosition;
	public tk2dSprite BirdSprite;
	public tk2dSpriteAnimator BirdAnimation;
	SoundManager SM;
	void Start () {
		if (GameConstant.IsSpecialcharacter) {
			Destroy(gameObject); }
		OriginalPosition = transform.localPosition;
		SM = Camera.main.GetComponentInChildren<SoundManager>();
	}
	void OnTriggerEnter (Collider coll) {
		if (coll.gameObject.CompareTag ("Player")) {
			GetComponent<BoxCollider>().enabled = false;
			// A sprite x scale of exactly 1 sends the bird 15 units left and 1 up, otherwise 15
			// right and 5 up, both relative over 6 seconds.
			if (BirdSprite.scale.x == 1f) {
				HOTween.To (transform,6f,new TweenParms().Prop("localPosition", new Vector3(-15f,1f,1f), true).Ease(EaseType.Linear).OnComplete (gameObject, "GoBackToBase"));
				BirdAnimation.Play(); }
			else {
				HOTween.To (transform,6f,new TweenParms().Prop("localPosition", new Vector3(15f,5f,1f), true).Ease(EaseType.Linear).OnComplete (gameObject, "GoBackToBase"));
				BirdAnimation.Play(); }
			SM.SendMessage("PlayBirdSound"); }
	}
	/// <summary>
	/// Restores the start position and re-enables the collider that was disabled on contact, so the
	/// bird can be triggered again.
	/// </summary>
	void GoBackToBase () {
		HOTween.Kill (transform);
		BirdAnimation.Stop();
		BirdSprite.SetSprite("Bird_1");
		transform.localPosition = OriginalPosition;
		GetComponent<BoxCollider>().enabled = true;
	}
}
