/*
 * Bobs the object endlessly on local Y, scrolls it left once the game starts, wraps it back along
 * the road, and disables itself at game over.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Glacier : MonoBehaviour {
	
	void Start() {
		HOTween.To(transform, 5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.1f)).Ease(EaseType.EaseInOutSine).Loops(-1, LoopType.Yoyo));
	}
	
	void FixedUpdate() {
		//End this script
		if(Player.IsGameOver) {
			GetComponent<Glacier>().enabled = false;
			return;
		}
		
		//Start moving
		if(Gameplay.IsGameStarted) {
			transform.Translate(-0.03f, 0f, 0f);
		}
		
		//Ending of road
		if(transform.position.x < -4.14f) { 
			// Jumping 10 units right recycles it, e.g. an x of -4.17 becomes 5.83.
			transform.Translate(10f, 0f, 0f);
		}
	}
}
