/*
 * Scales a map card by its distance from world x 0, and marks it tappable only near there once
 * f_start has run.
 */
using UnityEngine;

public class ChooseLocation_Item : MonoBehaviour
{
	
	private float m_scale;
	
	public SpriteRenderer m_location;
	
	[HideInInspector]
	public int m_index;
	
	public bool m_isMovingStarted;
	public bool m_isCanPushed;
	
	public GameObject obj_button;

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		if (m_isMovingStarted) {

			m_scale = this.transform.position.x < 0 ? this.transform.position.x * (-1) : this.transform.position.x;

			// Within 0.2 the scale is 1 minus the distance, else 0.8. x = 0.05 gives 0.95 and is
			// tappable; x = 0.1 gives 0.9 and is not.
			m_scale = m_scale < 0.2 ? 1f - m_scale : 0.8f;
			
			this.transform.localScale = new Vector3(m_scale, m_scale, m_scale);
			
			m_isCanPushed = m_scale > 0.9f;
		}
	}
	
	public void f_start (int _index)
	{
		m_index = _index;
		m_isMovingStarted = true;
	}
	
}
