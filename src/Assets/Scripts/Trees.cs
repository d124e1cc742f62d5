/*
 * Scrolls left each physics step during play; past x -5 it jumps 10 units right.
 */
using UnityEngine;

public class Trees : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () {
		if (Gameplay.IsGameStarted && !Player.IsGameOver) 
		{
			transform.Translate (-0.04f,0,0);
		}
	
		if(transform.position.x<-5)
		{
			transform.Translate (10,0,0);
		}

	}
}
