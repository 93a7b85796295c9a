/*
 * Shop tile holding background, icon and price objects, plus the ml_numbers sprite list; pushDown
 * shrinks it to 97% in x and y and pushUp restores it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Board_item : MonoBehaviour 
{
	public SpriteRenderer obj_bg_price, obj_icon;
	public int index = 0;
	public GameObject obj_price, obj_buy;

	public List<SpriteRenderer> ml_numbers = new List<SpriteRenderer>();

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
