/*
 * Moves a background boat across the scene in a repeating tween. Two seconds after Start it
 * removes the boat, or swaps its mesh and material, according to static flags that character
 * scripts set. Start clears IsChinese and IsXmas, so only values set after that and before the
 * two-second check take effect.
 */
using UnityEngine;
using Holoville.HOTween;

public class Boat : MonoBehaviour {
	public GameObject SoundMgr;
	public Mesh DragonBoat;
	public Mesh[] SkatingPeople;
	public Material NewBoatMaterial;
	int boatDirecition;
	public AudioClip ShipHorns;
	public static bool ShoudDestroyBoat;
	public static bool IsChinese = false;
	public static bool IsXmas = false;
	void Start () {
		// Integer Random.Range makes the first crossing start after 3 to 14 seconds.
		Invoke ("ChangeDirection",Random.Range(3,15));
		Invoke ("CheckIfBoatWanted",2f);
		IsChinese = false;
		IsXmas = false;
	}
	void CheckIfBoatWanted () {
		if (ShoudDestroyBoat) {
			Destroy(gameObject); }
		else if (IsChinese) {
			GetComponent<MeshFilter>().mesh = DragonBoat;
			renderer.material = NewBoatMaterial;
			transform.localPosition = new Vector3 (transform.position.x, -0.2f, transform.localPosition.z); }
		else if (IsXmas) {
			// Picks index 0 to 3, so SkatingPeople needs at least four meshes.
			GetComponent<MeshFilter>().mesh = SkatingPeople[Random.Range(0,4)];
			transform.localPosition = new Vector3 (transform.position.x, -0.15f, transform.localPosition.z);
			transform.localRotation = Quaternion.Euler (0f,270f,0f);
			renderer.material = NewBoatMaterial; }
	}
	/// <summary>
	/// Snaps the boat to x = -7 and starts a relative +15 tween whose completion calls this method
	/// again, which loops the crossing.
	/// </summary>
	void ChangeDirection () {
		transform.position = new Vector3 (-7f, transform.localPosition.y, transform.localPosition.z);
		GoToRight ();
	}
	void GoToRight () {
		if (!IsXmas) {
			HOTween.To (transform,Random.Range(20,25),new TweenParms().Prop("localPosition", new Vector3(15,0,0), true).Ease(EaseType.Linear).OnComplete (gameObject, "ChangeDirection")); }
		else {
			HOTween.To (transform,Random.Range(12,17),new TweenParms().Prop("localPosition", new Vector3(15,0,0), true).Ease(EaseType.Linear).OnComplete (gameObject, "ChangeDirection")); }
	}
	void GoToLeft () {
		if (!IsXmas) {
			HOTween.To (transform,Random.Range(20,25),new TweenParms().Prop("localPosition", new Vector3(-15,0,0), true).Ease(EaseType.Linear).OnComplete (gameObject, "ChangeDirection")); }
		else {
			HOTween.To (transform,Random.Range(12,17),new TweenParms().Prop("localPosition", new Vector3(-15,0,0), true).Ease(EaseType.Linear).OnComplete (gameObject, "ChangeDirection")); }
	}
	void OnTriggerEnter (Collider coll) {
		// Range(1,10) yields 1 to 9, so the horn plays with a chance of two in nine.
		if (!IsXmas && Random.Range(1,10) < 3) {
			SoundMgr.SendMessage("BlowShipHorn",ShipHorns); }
	}
}
