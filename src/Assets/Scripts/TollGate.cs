/*
 * When enabled, after a random 3 to 5 seconds, turns Gate 90 degrees about x; disabling cancels
 * the tween and sets that angle directly.
 */
using System;

using UnityEngine;
using Holoville.HOTween;
using Random = UnityEngine.Random;

public class TollGate : MonoBehaviour {
	public Transform Gate;

	void OnEnable () {
		Invoke("CloseGate",Random.Range(3,6));
	}
	
	void CloseGate()
	{
		HOTween.To(Gate,1f,new TweenParms().Prop("localRotation",new Vector3(90,0,0),true).Ease(EaseType.EaseOutSine));
	}

	void OnDisable () {
		CancelInvoke("CloseGate");
		HOTween.Kill(Gate);
		Gate.transform.localRotation=Quaternion.Euler(90,0,0);
	}
}
