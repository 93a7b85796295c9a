using UnityEngine;

/// <summary>
/// Holds a sprite with a position vector for it.
/// </summary>
public class Sprite_Item : MonoBehaviour {
	public Sprite			m_spr;
	public Vector3			m_vector;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
