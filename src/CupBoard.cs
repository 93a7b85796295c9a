/*
 * Shows a vertical, scrollable column of up to 22 item slots for the chosen category and scene,
 * and applies a tapped item to the girl. Update turns a press into a tap, or into a scroll once
 * touch drags move the pressed item. The scroll is clamped between 1 and a per-scene, per-category
 * maximum from md_maxi. f_showSpritesOnCupBoard refills the pooled slots from db whenever the
 * category or scene changes. f_showAnimationForNewOpenThing scrolls to an item, unlocks and saves
 * it, then fades it in under stars.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CupBoard : MonoBehaviour
{

	private int m_currentItem;
	public DB db;

	private Ray m_ray;
	private RaycastHit m_hit;
	private CupBoard_Item mc_cupboard_item;
	
	public Girl mc_girl;

	public GameObject obj_cupboard;
	public GameObject obj_cupboard_item;
	
	public Transform tr_scroll;
	
	public StarsAnime mc_stars_anime;
	
	private bool m_itemIsClicked;
	
	/// <summary>
	/// Upper scroll limits keyed by category, one table per scene; md_maxi maps scene keys 2 to 7
	/// to these tables. A pair with no entry, such as category 6 in the first table, makes the drag
	/// lookup throw.
	/// </summary>
	private Dictionary<int, float> md_max_dom = new Dictionary<int, float> ();
	private Dictionary<int, float> md_max_zima = new Dictionary<int, float> ();
	private Dictionary<int, float> md_max_rock_zal = new Dictionary<int, float> ();
	private Dictionary<int, float> md_max_kladovka = new Dictionary<int, float> ();
	private Dictionary<int, float> md_max_office = new Dictionary<int, float> ();
	private Dictionary<int, float> md_max_konferenc_zal = new Dictionary<int, float> ();
	public Dictionary<int, Dictionary<int, float>> md_maxi = new Dictionary<int, Dictionary<int, float>>();
	
	/// <summary>
	/// Read only by the scene-item branch of f_showSpritesOnCupBoard; the hair branch sets scale
	/// back to 1.
	/// </summary>
	public Dictionary<int, float> md_scale_girls_scenes = new Dictionary<int, float> ();
	
	public List<CupBoard_Item> ml_cupboard_items = new List<CupBoard_Item> ();

	[HideInInspector]
	public bool isCoroutineGo;
	[HideInInspector]
	public bool isNentGo;
	
	private Touch touch;
	private float m_delta_position;
	private float m_delta_moving;
	
	private float m_coord;
	
	/// <summary>
	/// The item that c_startMagicForThing is fading, until it ends.
	/// </summary>
	private SpriteRenderer m_magicSprite;
	
	void Awake ()
	{


	}

	// Use this for initialization
	void Start ()
	{

		md_max_dom[7] = 7.95f;
		md_max_dom[4] = 1.8f;
		md_max_dom[5] = 2.55f;
		md_max_dom[2] = 2.85f;
		md_max_dom[3] = 2.65f;
		
		md_max_zima[7] = 7.95f;
		md_max_zima[3] = 2.0f;
		md_max_zima[2] = 3.55f;
		md_max_zima[4] = 10.85f;
		
		md_max_rock_zal[5] = 1.0f;
		md_max_rock_zal[3] = 1.7f;
		md_max_rock_zal[7] = 7.95f;
		md_max_rock_zal[2] = 3.55f;
		md_max_rock_zal[4] = 2.65f;
		
		md_max_kladovka[7] = 7.95f;
		md_max_kladovka[4] = 4.8f;
		md_max_kladovka[2] = 3.24f;
		md_max_kladovka[3] = 4.6f;
		md_max_kladovka[5] = 4.1f;
		md_max_kladovka[6] = 3.2f;
		
		md_max_office[7] = 7.95f;
		md_max_office[3] = 2.6f;
		md_max_office[4] = 3.94f;
		md_max_office[2] = 3.4f;
		md_max_office[6] = 2.14f;
		
		md_max_konferenc_zal[7] = 7.95f;
		md_max_konferenc_zal[4] = 1.9f;
		md_max_konferenc_zal[5] = 3.44f;
		md_max_konferenc_zal[2] = 2.8f;
		md_max_konferenc_zal[3] = 1.46f;
		
		md_maxi[2] = md_max_dom;
		md_maxi[3] = md_max_zima;
		md_maxi[4] = md_max_rock_zal;
		md_maxi[5] = md_max_kladovka;
		md_maxi[6] = md_max_office;
		md_maxi[7] = md_max_konferenc_zal;
		
		
		//key is ID - the id of item button. value - scale for girl in cupboard
		md_scale_girls_scenes[5] = 0.85f;
		md_scale_girls_scenes[4] = 1f;
		md_scale_girls_scenes[3] = 1f;
		md_scale_girls_scenes[1] = 1f;
		md_scale_girls_scenes[2] = 1.1f;
		md_scale_girls_scenes[6] = 1.1f;
		
		f_createItems ();
	}

	// Update is called once per frame
	void Update ()
	{
		
		// Input is ignored on the menu and map-choice screens and while either lock flag is set.
		if (View.m_currentScene != View.m_scene_chooseLocation && View.m_currentScene != View.m_scene_mainMenu && !isNentGo && !isCoroutineGo) {
			
			if (Input.GetMouseButtonDown (0)) {

				StopCoroutine ("continueMoving");
				
				m_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast (m_ray.origin, m_ray.direction, out m_hit, 10)) {
					
					// Pointer-to-scroll offset on y at press, so later drags keep the grabbed
					// point under the finger.
					m_delta_position =Camera.main.ScreenToWorldPoint(Input.mousePosition).y - tr_scroll.localPosition.y;

					if (m_hit.collider.CompareTag ("obj_cupboard_item") && !isCoroutineGo) {
						m_itemIsClicked = true;
						
						mc_cupboard_item = m_hit.collider.GetComponent<CupBoard_Item> ();
						m_coord = mc_cupboard_item.transform.position.y;
					} 
				}
				
			} else if (Input.GetMouseButtonUp (0)) {
				
				if (m_itemIsClicked) {
					
					
					m_itemIsClicked = false;


					mc_girl.f_changeGirlItem(m_currentItem, mc_cupboard_item.m_index);

				} 
				
			} else if (Input.touchCount > 0) {
				
				touch = Input.touches [0];
				
				if (touch.phase == TouchPhase.Moved) {
					
					// Once the pressed item has moved more than 0.02 on y, the press counts as a
					// scroll and no item is applied on release.
					if (m_itemIsClicked) {
						if (mc_cupboard_item.transform.position.y - m_coord > 0.02
							    || mc_cupboard_item.transform.position.y - m_coord < -0.02) {
							
							m_itemIsClicked = false;
							
						}
					}

					m_delta_moving = Camera.main.ScreenToWorldPoint(touch.position).y - m_delta_position - tr_scroll.position.y;
					print("test = > " + View.m_currentScene);
					// A scene or category pair missing from md_maxi throws KeyNotFoundException
					// here; it is caught and printed, and the scroll stays put for that frame.
					try{
					// The column moves only when the new y stays strictly between 1 and the
					// maximum; an overshoot is clamped to the bound. Example: scene 2, category 4
					// has maximum 1.8, so y 1.5 plus a 0.5 drag is set to 1.8. A result exactly
					// equal to a bound matches no branch and leaves y unchanged.
					if(tr_scroll.localPosition.y + m_delta_moving < md_maxi[View.m_currentScene][m_currentItem]
						&& tr_scroll.localPosition.y + m_delta_moving > 1)
					{
							print("WEWE");
							tr_scroll.localPosition = new Vector3 (tr_scroll.localPosition.x, tr_scroll.localPosition.y + m_delta_moving,
							                                tr_scroll.localPosition.z);
					}
					else if(tr_scroll.localPosition.y + m_delta_moving > md_maxi[View.m_currentScene][m_currentItem])
					{
						print("GRG");
						tr_scroll.localPosition = new Vector3 (tr_scroll.localPosition.x, md_maxi[View.m_currentScene][m_currentItem] ,
						                                       tr_scroll.localPosition.z);
					}
					else if(tr_scroll.localPosition.y + m_delta_moving < 1)
					{
						print("SDSD");
						tr_scroll.localPosition = new Vector3 (tr_scroll.localPosition.x, 1 ,
						                                       tr_scroll.localPosition.z);
					}
					}
					catch(System.Exception e){
						print(e.Message);
					}
					
					
				}
			}
		}
	}

	/// <summary>
	/// Hides the cupboard on the menu, map-choice and girl-choice scenes; any other scene shows it
	/// opened on the hair category.
	/// </summary>
	public void f_changeLocation (int _scene)
	{
		
		if (_scene == View.m_scene_mainMenu || _scene == View.m_scene_chooseLocation || _scene == View.m_scene_choose_girl) {
			
			obj_cupboard.SetActive (false);
			
		} else {
			
			obj_cupboard.SetActive (true);
					
			f_showSpritesOnCupBoard (Scene.m_but_hair);
		}
	}

	private void f_createItems ()
	{
		
		GameObject _gameObj;
		
		// A fixed pool of 22 slots; every list shown must fit in it, since slots are indexed by
		// item number.
		for (int i = 0; i < 22; i++) {
			
			_gameObj = Instantiate (obj_cupboard_item, Vector3.zero, Quaternion.identity) as GameObject;
			
			_gameObj.transform.parent = tr_scroll;
			
			_gameObj.GetComponent<CupBoard_Item> ().m_index = i;
			
			ml_cupboard_items.Add (_gameObj.GetComponent<CupBoard_Item> ());
			
		}
		
	}

	public void f_showSpritesOnCupBoard (int _item)
	{
		m_currentItem = _item;
		NewThing.indexButton = _item;

		// Each refill starts at y 1, the lower scroll limit.
		tr_scroll.localPosition = new Vector3 (-0.8f, 1f, -0.2f);

		if (_item == Scene.m_but_hair) {
			
			// Only the first ml_hair.Count slots are rewritten here, so the hair list must not be
			// longer than the pool.
			for (int i = 0; i < db.ml_hair.Count; i++) {
				
				ml_cupboard_items [i].m_spr.sprite
					= db.ml_hair [i].f_getSpriteForCupBoard ();
				
				ml_cupboard_items [i].transform.localPosition
					= db.ml_hair [i].f_getPositionSpriteForCupBoard ();
				
				if (db.ml_hair [i].isItLocked ()) {
					// Locked items are drawn as black silhouettes and unlocked ones in full
					// colour.
					ml_cupboard_items [i].m_spr.color = new Color (0, 0, 0, 1);
				} else {
					ml_cupboard_items [i].m_spr.color = new Color (1, 1, 1, 1);
				}
				
				// The old collider is destroyed and a new one added so the hit area is rebuilt for
				// the new sprite.
				Destroy (ml_cupboard_items [i].gameObject.GetComponent<BoxCollider> ());
				
				ml_cupboard_items [i].gameObject.AddComponent ("BoxCollider");
				
				ml_cupboard_items[i].transform.localScale = Vector3.one;
			}
			
		} else {
			
			for (int i = 0; i < ml_cupboard_items.Count; i++) {
				
				// Slots past the list length are emptied and lose their collider, so raycasts
				// cannot pick them.
				if (i < db.md_girls_scenes[View.m_currentScene][_item].Count) {

					ml_cupboard_items [i].m_spr.sprite
						= db.md_girls_scenes[View.m_currentScene][_item] [i].f_getSpriteForCupboard ();
					
					ml_cupboard_items [i].transform.localPosition
						= db.md_girls_scenes[View.m_currentScene][_item] [i].f_getPositionSpriteForCupboard ();
					
					ml_cupboard_items [i].transform.localScale
						= Vector3.one * md_scale_girls_scenes[_item];
					
					if (db.md_girls_scenes[View.m_currentScene][_item] [i].isItLocked ()) {
						ml_cupboard_items [i].m_spr.color = new Color (0, 0, 0, 1);
					} else {
						ml_cupboard_items [i].m_spr.color = new Color (1, 1, 1, 1);
					}
					
					Destroy (ml_cupboard_items [i].gameObject.GetComponent<BoxCollider> ());
					
					ml_cupboard_items [i].gameObject.AddComponent ("BoxCollider");
					
				} else {
					
					ml_cupboard_items [i].m_spr.sprite = null;
					
					Destroy (ml_cupboard_items [i].gameObject.GetComponent<BoxCollider> ());
				}
			}
		}
	}
	
	public void f_showAnimationForNewOpenThing (int indexButton, int indexThing)
	{
		f_showSpritesOnCupBoard (indexButton);

		// Sets the scroll y to the negated local y of the item's sprite, bringing that item to the
		// column's origin instead of the usual start position.
		tr_scroll.localPosition = new Vector3 (tr_scroll.localPosition.x,
		-ml_cupboard_items[indexThing].m_spr.transform.localPosition.y, tr_scroll.localPosition.z);

		// The coroutine receives the category and the item index as one array, and reads only the
		// item index, list[1].
		int[] list = new int[2]{indexButton, indexThing};

		StartCoroutine ("c_startMagicForThing", list);
	}
	
	public void f_endMagicForThing ()
	{
		StopCoroutine ("c_startMagicForThing");
		
		// A fade cut short still leaves the unlocked item white.
		if (m_magicSprite != null) {
			m_magicSprite.color = new Color (1, 1, 1, 1);
			m_magicSprite = null;
		}
		
		mc_stars_anime.f_leftVisibleStars (0);

	}
	
	/// <summary>
	/// Unlocks and saves the new item, then fades it from black to white over 32 steps of 0.07 s,
	/// about 2.2 s, with stars on it, and finally hides the stars.
	/// </summary>
	private IEnumerator c_startMagicForThing (int[] list)
	{
		// Works from the NewThing statics, not from list; f_showSpritesOnCupBoard has already set
		// NewThing.indexButton to the same category.
		setUnlockedAndSave();

		m_magicSprite = ml_cupboard_items [list[1]].m_spr;

		int num_open_stars = mc_stars_anime.ml_ani_items.Count;

		// Larger sprites get more stars: if width plus height is below 0.6, a third are shown;
		// below 0.9, half; below 1.2, two thirds; otherwise all. Example: 0.4 by 0.3 sums to 0.7,
		// so 9 stars give 4 by integer division.
		float sum = ml_cupboard_items [list[1]].m_spr.sprite.bounds.size.x
			+ ml_cupboard_items [list[1]].m_spr.sprite.bounds.size.y;
		
		if(sum < 0.6f)
		{
			num_open_stars = mc_stars_anime.ml_ani_items.Count / 3;
		}
		else if(sum >= 0.6f && sum < 0.9f)
		{
			num_open_stars = mc_stars_anime.ml_ani_items.Count / 2;
		}
		else if(sum >= 0.9f && sum < 1.2f)
		{
			num_open_stars = mc_stars_anime.ml_ani_items.Count * 2 / 3;
		}
		
		mc_stars_anime.f_leftVisibleStars (num_open_stars);
		
		float color_counter = 0;
		
		for (int i = 0; i < 32; i++) {
			
			yield return new WaitForSeconds (0.07f);
			
			// Brightness climbs 0.03 per step and reaches only 0.96 after 32 steps, so the line
			// after the loop sets full white.
			color_counter += 0.03f;
			
			mc_stars_anime.f_setStarsOnObject (ml_cupboard_items [list[1]].m_spr);
			
			ml_cupboard_items [list[1]].m_spr.color = new Color (color_counter,
			                 color_counter, color_counter, 1);
		}
		
		ml_cupboard_items [list[1]].m_spr.color = new Color (1, 1, 1, 1);
		m_magicSprite = null;
		
		mc_stars_anime.f_leftVisibleStars (0);

	}

	private void setUnlockedAndSave()
	{
		// Needs both a category and an item from NewThing; if either is -1, nothing is unlocked or
		// saved.
		if (NewThing.indexButton > -1
			&& NewThing.indexThing > -1) {

			// Both hair categories share db.ml_hair; other categories are looked up by the scene
			// stored in NewThing.currentScene.
			if (NewThing.indexButton == Girl.b_hair_back || NewThing.indexButton == Girl.b_hair_front) {
				
				mc_girl.db.ml_hair [NewThing.indexThing].setUnlocked ();

				
			} else {

				mc_girl.db.md_girls_scenes [NewThing.currentScene] [NewThing.indexButton] [NewThing.indexThing].setUnlocked ();

			}
			db.saveStartData ();
		}

	}
}
