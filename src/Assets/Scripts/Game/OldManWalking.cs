/*
 * Each time it is enabled, walks the old man to 1.05 units along local Z over seven seconds, in
 * the direction set by his facing. It then stops the walk animation and turns him 180° about Y. A
 * touching player may trigger his sound.
 */
using UnityEngine;
using Holoville.HOTween.Plugins;
using Holoville.HOTween;

public class OldManWalking : MonoBehaviour {
	
	SoundManager SM;
	public GameObject XmasOldMan;
	// Use this for initialization
	void Start () {
		SM = Camera.main.GetComponentInChildren<SoundManager>();
	}
	
	void OnEnable () {
		animation["Oldmanwalk"].speed = 0.3f;
		// A rotation quaternion with y of 1 is a 180° turn about Y, so a turned man walks toward
		// +1.05.
		if(transform.localRotation.y == 1f){										
			HOTween.To(transform, 7f, new TweenParms().Prop("localPosition",new PlugVector3Z(1.05f)).Ease(EaseType.Linear).OnComplete(gameObject,"StopAnim"));
		}else{
			HOTween.To(transform, 7f, new TweenParms().Prop("localPosition",new PlugVector3Z(-1.05f)).Ease(EaseType.Linear).OnComplete(gameObject,"StopAnim"));
		} 
	}
	void OnDisable(){
		HOTween.Kill(transform);
		if(transform.localRotation.y == 1f){
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,-1.05f);
		}else{
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,1.05f);	
		}
	}
	void StopAnim(){
		animation.Stop("Oldmanwalk");
		HOTween.To(transform, 0.1f, new TweenParms().Prop("localRotation", new Vector3(0,180f,0),true).Ease(EaseType.Linear));
	}
	void OnTriggerEnter(Collider coll){
		// Range(1,4) yields 1 to 3, so this is a one-in-three chance.
		if(UnityEngine.Random.Range(1,4) == 1 && coll.CompareTag("Player")){
			SM.SendMessage("PlayOldManSound");
		}
	}
}
