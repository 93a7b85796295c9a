/*
 * Menu tile holding background and icon sprites with an index; pushDown shrinks it to 97% and
 * pushUp restores it.
 */
using UnityEngine;

public class Board_Menu_Item : MonoBehaviour 
{
	public SpriteRenderer obj_bg_icon, obj_icon;
	public int index = 0;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
	
	}

	public void pushDown()
	{
		transform.localScale = new Vector3(0.97f, 0.97f, 1f);
	}
	
	public void pushUp()
	{
		transform.localScale = new Vector3(1f, 1f, 1f);
	} 
}
