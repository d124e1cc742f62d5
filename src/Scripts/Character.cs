/*
 * Shows each mesh in Characters once, switching every 0.2 seconds, while the player object keeps
 * spinning 15 degrees every half second in an endless incremental loop.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Character : MonoBehaviour {
	public GameObject ThisPlayer;
	public Mesh[] Characters;
	int index = 0;
	void Start() {
		index = 0;
		StartCoroutine ("ChangeCharacters");
		HOTween.To(ThisPlayer.transform,0.5f,new TweenParms().Prop("localRotation", new Vector3(0,15,0), true).Ease(EaseType.Linear).Loops(-1,LoopType.Incremental));
	}
	IEnumerator ChangeCharacters () {
		for (int i = 0; i < Characters.Length; i ++) {
			ThisPlayer.GetComponent<MeshFilter>().mesh = Characters[index++];
			yield return new WaitForSeconds(0.2f); }
	}
}
