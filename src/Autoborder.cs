/*
 * On start, sets the object's x to the world x of the screen's left edge, or its negation for
 * Right, keeping y and z.
 */
using UnityEngine;

public class Autoborder : MonoBehaviour 
{
	public enum Border
	{
		Left = 0,
		Right = 1
	}
	public Autoborder.Border me_autoborder;

	void Start () 
	{
		Vector3 delta = Camera.main.ScreenToWorldPoint(new Vector3(0f, 121f, 0f));
		transform.position = new Vector3(me_autoborder == Autoborder.Border.Right ? -delta.x : delta.x, transform.position.y, transform.position.z);
	}
	

	void Update () 
	{
	
	}
}
