/*
 * Turns toward the player every 0.1 seconds, then 180° about Y, until the game is over. It is
 * destroyed unless the current character is Skaty Feet.
 */
using UnityEngine;

public class PenguinLook : MonoBehaviour {
	public GameObject Plyr;
	private Gameplay gp;
	void Start () {
		gp = Camera.main.GetComponent<Gameplay>();
		Plyr = gp.Character.gameObject;
		if(GameConstant.CurrentCharName != "Skaty Feet"){
			Destroy(gameObject);
		}
		InvokeRepeating("LookAtPlayer",0,0.1f);
	}
	void LookAtPlayer()
	{
	  if(!Player.IsGameOver){
				transform.LookAt(Plyr.transform);
				transform.Rotate(0,180,0);
	  }
	}
}
