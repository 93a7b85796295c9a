using UnityEngine;

/// <summary>
/// One wardrobe slot; m_index is its fixed pool position, given to Girl.f_changeGirlItem.
/// </summary>
public class CupBoard_Item : MonoBehaviour {
	
	[HideInInspector]
	public int m_index;
	public SpriteRenderer m_spr;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void setStartData()
	{
	
	}

}
