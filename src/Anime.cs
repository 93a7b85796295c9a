/*
 * Builds a pool of 20 animated items under one parent and, per scene number, gives each a random
 * sprite and position and starts it. A second call ends them all.
 */
using UnityEngine;
using System.Collections.Generic;

public class Anime : MonoBehaviour {
	public Transform par_trans;
	public GameObject obj_game;

	public List<Sprite> ml_anime_dom = new List<Sprite>();
	public List<Sprite> ml_anime_zima = new List<Sprite>();
	public List<Sprite> ml_anime_rock_zal = new List<Sprite>();
	public List<Sprite> ml_anime_kladovka = new List<Sprite>();
	public List<Sprite> ml_anime_office = new List<Sprite>();
	public List<Sprite> ml_anime_konferenc_zal = new List<Sprite>();

	/// <summary>
	/// Keys 2 to 7 select a scene's sprite list. f_setSprites needs its scene key present here and
	/// that list non-empty.
	/// </summary>
	public Dictionary<int,List<Sprite>> md_anime = new Dictionary<int,List<Sprite>>();


	public List<Ani_Item> ml_ani_items = new List<Ani_Item>();

	/// <summary>
	/// The map and the pool are built in Awake, before f_setSprites can run.
	/// </summary>
	void Awake () {
		md_anime[2] = ml_anime_dom;
		md_anime[3] = ml_anime_zima;
		md_anime[4] = ml_anime_rock_zal;
		md_anime[5] = ml_anime_kladovka;
		md_anime[6] = ml_anime_office;
		md_anime[7] = ml_anime_konferenc_zal;

		f_createItems();
	}

	void Start () {

	}

	void Update () {

	}

	void f_createItems () {
		for(int i=0; i<20; i ++) {
			GameObject obj_loc = Instantiate(obj_game,Vector3.zero,Quaternion.identity) as GameObject;
			obj_loc.transform.parent = par_trans;
			ml_ani_items.Add(obj_loc.GetComponent<Ani_Item>());
		}
	}

	public void f_setEndOfAnimation () {
		for(int i=0; i<ml_ani_items.Count; i ++) {
			ml_ani_items[i].f_endData();
		}
	}


	public void f_setSprites (int _scene) {
		for(int i=0; i<ml_ani_items.Count; i ++) {
			// The int overload of Random.Range excludes its maximum, so the index stays within
			// 0..Count-1.
			ml_ani_items[i].m_spr.sprite = md_anime[_scene][Random.Range(0,md_anime[_scene].Count)];
			// Positions are local to par_trans: x in 0..1 and y in 0..1.21.
			ml_ani_items[i].transform.localPosition = new Vector3(Random.Range(0.0f,1f),Random.Range(0.0f,1.21f),0f);
			ml_ani_items[i].f_startData();
		}
	}


}
