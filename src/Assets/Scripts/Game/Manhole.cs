/*
 * Pops a figure up out of the hole and back down in an endless random loop while this object is
 * active. In Christmas mode it swaps the figure's mesh for the Elf mesh.
 */
using System;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Manhole : MonoBehaviour
{
	public Transform ManFromHole;
	
	public Mesh Elf;
	
	void Start()
	{
		if(Boat.IsXmas){
			ManFromHole.GetComponent<MeshFilter>().mesh = Elf;
		}
	}
	void OnEnable()
	{
		// The first pop-up comes after 1 to 3 seconds, because integer Random.Range excludes the
		// upper bound.
		Invoke("ManOut",UnityEngine.Random.Range(1,4));
	}
	void ManOut()
	{
		HOTween.To(ManFromHole, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.15f)).Ease(EaseType.Linear));
		Invoke("ManIn",UnityEngine.Random.Range(1,3));
	}
	void ManIn()
	{
		HOTween.To(ManFromHole, 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0f)).Ease(EaseType.Linear));
		Invoke("ManOut",UnityEngine.Random.Range(2,5));
	}
	/// <summary>
	/// Stops both timers and the tween, then snaps the figure down so re-enabling starts hidden.
	/// </summary>
	void OnDisable(){
		CancelInvoke("ManOut");
		CancelInvoke("ManIn");
		HOTween.Kill(ManFromHole);
		ManFromHole.localPosition = new Vector3(0,0,0);
	}
}
