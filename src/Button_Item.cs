/*
 * Indexed button that shrinks to 93% on press and returns to unit scale on release.
 */
using UnityEngine;

public class Button_Item : MonoBehaviour 
{
	public int m_index;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
	
	}

	public void f_buttonDown()
	{
		transform.localScale = new Vector3(0.93f, 0.93f, 0.93f);
	}

	public void f_buttonUp()
	{
		transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
