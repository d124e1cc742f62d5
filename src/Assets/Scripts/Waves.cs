/*
 * Scrolls left during play, jumps 10 units right past x -4.14, and disables itself once the game
 * is over.
 */
using UnityEngine;

public class Waves : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	void FixedUpdate () 
	{
		if(Player.IsGameOver)
		{
			GetComponent<Waves>().enabled=false;
			return;
		}
		
		if(Gameplay.IsGameStarted)
		{
			transform.Translate (-0.01f,0,0);
		}
		
		if(transform.position.x<-4.14f)
		{
			transform.Translate (10,0,0);
		}
		
	}
}
