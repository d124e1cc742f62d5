/*
 * Turns horizontal touch drags into slider movement and a tilt-and-shift of the character's
 * rigidbody through HOTween tweens. Releasing the touch eases the slider back to its rest position
 * and clears IsTurning. IsTurning makes the tilt tween start only once per touch, while every
 * moved frame still queues a small sideways shift and a return-to-upright rotation.
 */
using UnityEngine;
using Holoville.HOTween;

public class HUD1 : MonoBehaviour {

	public Camera HUDCam;
	public Transform Character;
	public Transform Slider;
	
	bool IsTurning;
	
	void Start() {
		Input.simulateMouseWithTouches = true;
	}
	
	void FixedUpdate() {
		//When touching
		if(Input.touches.Length > 0) {
			if(Input.touches[0].phase == TouchPhase.Moved) {
				float slideDelta = Input.touches[0].deltaPosition.x * 0.5f * Time.deltaTime;
				
				// The nested checks keep the slider's x between -1 and -0.3 but still allow a drag
				// back toward that range from outside it.
				if(Slider.localPosition.x > -1f || slideDelta > 0f)
				if(Slider.localPosition.x < -0.3f || slideDelta < 0f) {
					Slider.Translate(new Vector3(slideDelta, 0f, 0f));
				}
				
				if(Input.touches[0].deltaPosition.x < 0f) {
					TurnLeft();
				} else {
					TurnRight();
				}
			}
			
		//When not touching
		} else {
			IsTurning = false;
			Slider.localPosition = Vector3.MoveTowards(Slider.transform.localPosition, new Vector3(-0.62f, 0.213f, -0.36f), Time.deltaTime * 5f);
		}
	}
	
	void TurnLeft() {
		if(!IsTurning) {
			IsTurning = true;
			HOTween.To(Character.rigidbody, 0.1f, new TweenParms().Prop("rotation", new Vector3(20f, -30f, 0f), true).Ease(EaseType.Linear));
		}
		HOTween.To(Character.rigidbody, 0.1f, new TweenParms().Prop("position", new Vector3(0f, 0f, 0.05f), true).Ease(EaseType.Linear).Delay(0.05f));
		// This rotation is absolute and delayed 0.2 s, so it springs the character upright after
		// the relative tilt.
		HOTween.To(Character.rigidbody, 0.35f, new TweenParms().Prop("rotation", new Vector3(0f, 0f, 0f), false).Ease(EaseType.EaseOutBack).Delay(0.2f));
	}
	
	void TurnRight() {
		if(!IsTurning) {
			IsTurning = true;
			HOTween.To(Character.rigidbody, 0.1f, new TweenParms().Prop("rotation", new Vector3(-20f, 30f, 0f), true).Ease(EaseType.Linear));
		}
		HOTween.To(Character.rigidbody, 0.1f, new TweenParms().Prop("position", new Vector3(0f, 0f, -0.05f), true).Ease(EaseType.Linear).Delay(0.05f));
		HOTween.To(Character.rigidbody, 0.35f, new TweenParms().Prop("rotation", new Vector3(0f, 0f, 0f), false).Ease(EaseType.EaseOutBack).Delay(0.2f));
	}
}
