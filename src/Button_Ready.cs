/*
 * Button_Item subclass adding a sprite renderer and a hidden readiness flag.
 */
using UnityEngine;

public class Button_Ready : Button_Item 
{
	public SpriteRenderer m_spr;

	[HideInInspector]
	public bool m_isReadyForChecking;

	void Start () 
	{
	
	}

	void Update () 
	{
	
	}
}
