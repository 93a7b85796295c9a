using UnityEngine;

/// <summary>
/// Gives StarsAnime direct access to a star's renderer.
/// </summary>
public class StarsAnime_Item : MonoBehaviour {
	public SpriteRenderer		spr_render;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
