using UnityEngine;

public class Testing : MonoBehaviour 
{

	public GameObject obj1;
	public GameObject obj2;

	// Use this for initialization
	void Start () 
	{
	print((obj1.renderer.bounds.size));
	print((obj2.renderer.bounds.size));
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Places obj2 flush against obj1's left edge by offsetting by half of each width. For example,
	// obj1 at x=0 with width 2 and obj2 with width 1 puts obj2 at 0-1-0.5 = -1.5.
	obj2.transform.position = new Vector3(obj1.transform.position.x - obj1.renderer.bounds.size.x/2f - obj2.renderer.bounds.size.x/2f, obj1.transform.position.y, obj1.transform.position.z);

	}
}
