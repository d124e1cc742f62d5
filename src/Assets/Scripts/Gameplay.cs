using UnityEngine;

// On the main camera: the scene's shared objects, the scenery the characters ask for and the endless road.
public class Gameplay : MonoBehaviour {
	public static bool IsGameStarted;

	public GameObject Player;
	public GameObject SoundManager;
	public Transform Character;

	public Material WaterBaseMaterial;
	public Material SideFieldMaterial;
	public Material WavesMaterial;
	public Light L2RLight;
	public Light L2RLightAngle;
	public Light R2LLightAngle;
	public Mesh[] CrowdBasesSpecial;

	public GameObject Greenery, Snow, SnowFall, Sand, Xmas, Youtuber, TribalGroup, Space;

	public GameObject[] Bases;
	public float BaseSpacing;

	void Awake () {
		IsGameStarted = false;
		GameObject ch = Player.GetComponent<global::Player>().Character;
		if (ch != null) {
			Character = ch.transform; }
	}
	void Start () {
		if (BaseSpacing <= 0 && Bases.Length > 1) {
			float min = Bases[0].transform.position.x, max = min;
			foreach (GameObject b in Bases) {
				if (b.transform.position.x < min) {
					min = b.transform.position.x; }
				if (b.transform.position.x > max) {
					max = b.transform.position.x; } }
			BaseSpacing = (max - min) / (Bases.Length - 1); }
	}

	void Show (GameObject part) {
		if (part != null) {
			part.SetActive(true); }
	}
	void ShowGreenery () { Show(Greenery); }
	void ShowSnow () { Show(Snow); }
	void ShowSnowFall () { Show(SnowFall); }
	void ShowSand () { Show(Sand); }
	void ShowXmas () { Show(Xmas); }
	void ShowYoutuber () { Show(Youtuber); }
	void ShowTribalGroup () { Show(TribalGroup); }
	void SpaceEnvironment () { Show(Space); }
	void ChangeWavesColor () {
		WavesMaterial.color = new Color32(90, 70, 70, 255);
	}
	void ChangeWavesColorSkatan () {
		WavesMaterial.color = new Color32(255, 120, 100, 255);
	}
	void CameraFlashAnim () {
		if (animation != null) {
			animation.Play("CameraFlash"); }
	}

	// Sent by a base passing x < 0: every base that has left the road (its Base turned off at x < -20)
	// goes to just after the base furthest ahead and is turned on again: its OnEnable lays out new obstacles.
	void CreateBases (string baseName) {
		foreach (GameObject b in Bases) {
			Base road = b.GetComponent<Base>();
			if (road.enabled) {
				continue; }
			Vector3 last = Bases[0].transform.position;
			foreach (GameObject other in Bases) {
				if (other.transform.position.x > last.x) {
					last = other.transform.position; } }
			b.transform.position = new Vector3(last.x + BaseSpacing, last.y, last.z);
			road.enabled = true;
		}
	}
}
