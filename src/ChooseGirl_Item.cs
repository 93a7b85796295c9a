/*
 * Scales and lowers a location card according to how near its world x is to 0, so the centred card
 * stands out. For |x| < 0.6, the scale is 0.6 + (0.6 - |x|) / 1.5, reaching 1.0 at x = 0;
 * elsewhere it is 0.6. The card can be pushed only when its scale is above 0.9, that is |x| <
 * 0.15. Its y drops to -(0.6 - |x|), so -0.6 at the centre.
 */
using UnityEngine;

public class ChooseGirl_Item : MonoBehaviour
{
	public SpriteRenderer m_location;

	[HideInInspector]
	public int m_index;
	public bool m_isMovingStarted, m_isCanPushed;
	private float m_scale;

	public GameObject obj_button;
	public SpriteRenderer progress_bar;

	void Start () 
	{
	
	}
	
	void Update () 
	{
		if(m_isMovingStarted)
		{
			m_scale = (transform.position.x < 0f) ? transform.position.x * (-1f) : transform.position.x;
			m_scale = (m_scale < 0.6f) ? 0.6f + (0.6f - m_scale) / 1.5f : 0.6f;
			transform.localScale = new Vector3(m_scale, m_scale, m_scale);
			m_isCanPushed = m_scale > 0.9f;

			float curY = (transform.position.x < 0f) ? transform.position.x * (-1f) : transform.position.x;
			curY = (curY < 0.6f) ? -1f * (0.6f - curY) : 0f;

			transform.position = new Vector3(transform.position.x, curY, transform.position.z);
		}
	}

	/// <summary>
	/// The lock button and progress bar are always shown or hidden together.
	/// </summary>
	public void setActiveLock(bool value)
	{
		obj_button.SetActive(value);
		progress_bar.gameObject.SetActive(value);
	}

	public void f_start(int _index)
	{
		m_index = _index;
		m_isMovingStarted = true;
	}
}
