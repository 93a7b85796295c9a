/*
 * Keeps a pool of 40 star objects, built once in Awake from the obj_game prefab.
 * f_setStarsOnObject reparents every star onto a target sprite and scatters it within that
 * sprite's bounds. f_leftVisibleStars then shows only the first count stars.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarsAnime : MonoBehaviour {
	public GameObject				obj_game;
	public List<Sprite>				stars = new List<Sprite>();
	public List<StarsAnime_Item>	ml_ani_items = new List<StarsAnime_Item>();

	// Use this for initialization
	void Awake () {
		f_createItems();
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void	f_createItems(){
		for(int x=0;x<40;x++){
			GameObject obj_game1=Instantiate(obj_game,Vector3.zero,Quaternion.identity) as GameObject;
			ml_ani_items.Add(obj_game1.GetComponent<StarsAnime_Item>());
			// Even indices get stars[0] and odd ones stars[1], so stars needs at least two
			// entries.
			ml_ani_items[x].spr_render.sprite=stars[x%2==0?0:1];
		}
	}

	public void	f_setStarsOnObject(SpriteRenderer m_spr){
		for(int x=0;x<ml_ani_items.Count;x++){
			ml_ani_items[x].transform.localPosition=Vector3.zero;
			ml_ani_items[x].transform.parent=m_spr.transform;
			// Each axis offset is up to half the sprite size, with a random sign. For example, a
			// width of 4 gives x in -2..2.
			ml_ani_items[x].transform.localPosition=new Vector3(Random.Range(0.0f,m_spr.sprite.bounds.size.x/2)*(Random.Range(0,2)>0 ? 1 : -1),Random.Range(0.0f,m_spr.sprite.bounds.size.y/2)*(Random.Range(0,2)>0 ? 1 : -1),-1);
		}
	}
	public void f_leftVisibleStars(int count){
		for(int x=0;x<ml_ani_items.Count;x++){
			ml_ani_items[x].spr_render.gameObject.SetActive(x<count);
		}
	}
}
