/*
 * Animates a floating item. While isMoving is set, each frame raises it by deltaTime/koef, turns
 * it a further rotation_angle_step degrees, and after 20 frames lowers its alpha by 0.05 per
 * frame. Motion stops once y passes 1.4. f_startData resets alpha and the counter and picks a
 * random koef before starting; f_endData stops and hides it.
 */
using UnityEngine;

public class Ani_Item : MonoBehaviour 
{
	private float m_max_time = 0.02f, m_delta_Ypos = 0.03f, rotation_angle_step = 5.0f;
	public SpriteRenderer m_spr;

	[HideInInspector]
	public bool isMoving;

	private float m_time, rotation_angle, m_a = 1.0f, koef = 1.0f;
	private int k = 0;

	void Start ()
	{
	
	}
	
	
	void Update ()
	{
		if(isMoving)
		{
			m_time = 0.0f;
			rotation_angle -= rotation_angle_step;
			// koef is between 0.6 and 1, so the item rises at between 1 and about 1.67 units per
			// second.
			transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime / koef, transform.position.z);
			transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, rotation_angle));
			if(transform.position.y > 1.4f)
			{
				isMoving = false;
			}

			k++;
			// Alpha starts falling on the 21st moving frame, so it reaches about zero 20 frames
			// later.
			if(k > 20)
			{
				m_a -= 0.05f;
			}

			m_spr.color = new Color(1f, 1f, 1f, m_a);
		}
	}

	public void f_speedHighter()
	{
		m_delta_Ypos = 0.05f;
		m_max_time -= 0.02f;
		rotation_angle_step = 15f;
	}

	public void f_endData()
	{
		isMoving = false;
		m_spr.color = new Color(1f, 1f, 1f, 0f);
	}

	public void f_startData()
	{
		koef = Random.Range(0.6f, 1f);
		
		k = 0;
		m_a = 1f;
		m_spr.color = new Color(1f, 1f, 1f, m_a);

		isMoving = true;
	}
}
