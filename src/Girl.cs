/*
 * Dresses the player's figure and a smaller task figure, and checks whether the player has matched
 * the task outfit. Slots in ml_girl_items and ml_girl_back_items share the index constants below;
 * each slot's m_ml_index is what is worn and m_generatedNum is the target. Entering a location
 * picks the dress or top-and-bottom layout, puts item 0 on every shown slot and, through
 * f_turnOffTask, draws a task when none is pending. Each pick from f_changeGirlItem ends in
 * f_ifCurrentDressedOn, which on a full match clears m_taskIsRecieved. Per-location lists are
 * indexed by scene minus 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Girl : MonoBehaviour {
	/// <summary>
	/// Slot indices into ml_girl_items and ml_girl_back_items; both hair slots read db.ml_hair, the
	/// rest read db.md_girls_scenes for the current scene.
	/// </summary>
	[HideInInspector] public const int b_hair_back = 0;
	[HideInInspector] public const int d_earrings_necklaces = 1;
	[HideInInspector] public const int d_shoes = 2;
	[HideInInspector] public const int d_down = 3;
	[HideInInspector] public const int d_up = 4;
	[HideInInspector] public const int d_dress = 5;
	[HideInInspector] public const int d_toys_bags = 6;
	[HideInInspector] public const int b_hair_front = 7;

	/// <summary>
	/// Sentinel passed as the sprite argument to blank a slot; any other value shows the item at
	/// the slot's m_ml_index.
	/// </summary>
	private const int _sprNull = -5;

	/// <summary>
	/// Holds d_dress when a dress is worn and d_up when top and bottom are; f_changeGirlItem can
	/// also store d_down, which is handled like d_up.
	/// </summary>
	private int m_isDressOrUpDown;

	public DB db;
	public GameObject obj_girl;
	public GameObject obj_girl_back;
	public GameObject obj_back_girl;
	public Task mc_task;
	public bool m_taskIsRecieved;
	public Audio mc_audio;
	public List<Girl_Item> ml_girl_items = new List<Girl_Item>();
	public List<Girl_Item> ml_girl_back_items = new List<Girl_Item>();
	public List<Vector3> ml_vectors = new List<Vector3>();
	public List<Sprite> ml_stars = new List<Sprite>();
	public SpriteRenderer m_star_sprren;
	public Anime mc_anime;
	public NewThing mc_new_thing;
	public View mc_view;
	public CupBoard mc_cupboard;
	public C_Fader mc_fader;

	void Start () {}
	void Update () {}

	public void f_changeLocation(int _scene) {
		// Menu scenes hide all three objects; any other scene shows them and re-dresses the
		// player.
		if (_scene == View.m_scene_mainMenu || _scene == View.m_scene_chooseLocation || _scene == View.m_scene_choose_girl) {
			obj_girl.SetActive (false);
			obj_girl_back.SetActive (false);
			obj_back_girl.SetActive (false);
		} else {
			obj_girl.SetActive (true);
			// Must run before dressForStartScene, because it sets the start-location flags that
			// method reads; it reads View.m_currentScene, not _scene.
			f_setStartLocationDresses ();
			obj_girl.transform.localPosition = ml_vectors [_scene - 2];
			dressForStartScene (_scene);
			obj_girl_back.SetActive (true);
			obj_back_girl.SetActive (true);
			// Also generates the task outfit if none is pending.
			f_turnOffTask ();
		}
	}

	/// <summary>
	/// Puts item 0 on every slot in this location's start layout and blanks the rest; m_ml_index is
	/// reset to 0 on every slot either way.
	/// </summary>
	private void dressForStartScene(int _scene) {
		for (int i = 0; i < ml_girl_items.Count; i++) {
			if (i == b_hair_back) {
				if (ml_girl_items [i].ml_items_on_start_location [_scene - 2]) {
					ml_girl_items [i].m_spr_ren.sprite = db.ml_hair [0].f_getSpriteForBackHair ();
					ml_girl_items [i].transform.localPosition = db.ml_hair [0].f_getPositionSpriteForBackHair ();
				} else {
					ml_girl_items [i].m_spr_ren.sprite = null;
				}
			} else if (i == b_hair_front) {
				if (ml_girl_items [i].ml_items_on_start_location [_scene - 2]) {
					ml_girl_items [i].m_spr_ren.sprite = db.ml_hair [0].f_getSpriteForFrontHair ();
					ml_girl_items [i].transform.localPosition = db.ml_hair [0].f_getPositionSpriteForFrontHair ();
				} else {
					ml_girl_items [i].m_spr_ren.sprite = null;
				}
			} else {
				if (ml_girl_items [i].ml_items_on_start_location [_scene - 2]) {
					ml_girl_items [i].m_spr_ren.sprite = db.md_girls_scenes [_scene] [i][ 0].f_getSpriteForGirl ();
					ml_girl_items [i].transform.localPosition = db.md_girls_scenes [_scene] [i][ 0].f_getPositionSpriteForGirl ();
				} else {
					ml_girl_items [i].m_spr_ren.sprite = null;
				}
			}
			ml_girl_items[i].m_ml_index = 0;
		}
	}

	/// <summary>
	/// True while one more hair index stays inside db.ml_hair, e.g. index 3 with 5 hairstyles gives
	/// true, index 4 gives false.
	/// </summary>
	private bool f_hair_isMLIndexCanGrow(int _item) {
		return ml_girl_items[_item].m_ml_index + 1 < db.ml_hair.Count;
	}

	/// <summary>
	/// Only the two hair slots are drawn; for any other _item a non-null _sprite changes nothing.
	/// </summary>
	private void f_hair_setSprite(int _item, int _sprite) {
		if (_sprite == _sprNull) {
			ml_girl_items[_item].m_spr_ren.sprite = null;
		} else {
			if (_item == b_hair_back) {
				ml_girl_items[_item].m_spr_ren.sprite = db.ml_hair[ml_girl_items[_item].m_ml_index].f_getSpriteForBackHair();
				ml_girl_items[_item].transform.localPosition = db.ml_hair[ml_girl_items[_item].m_ml_index].f_getPositionSpriteForBackHair();
			} else if (_item == b_hair_front) {
				ml_girl_items[_item].m_spr_ren.sprite = db.ml_hair[ml_girl_items[_item].m_ml_index].f_getSpriteForFrontHair();
				ml_girl_items[_item].transform.localPosition = db.ml_hair[ml_girl_items[_item].m_ml_index].f_getPositionSpriteForFrontHair();
			}
		}
	}

	/// <summary>
	/// Reads the item from the current scene's list at the slot's m_ml_index, so that index must be
	/// set first.
	/// </summary>
	private void f_setSprite(int _item, int _sprite) {
		if (_sprite == _sprNull) {
			ml_girl_items[_item].m_spr_ren.sprite = null;
		} else {
			ml_girl_items[_item].m_spr_ren.sprite = db.md_girls_scenes[View.m_currentScene][_item][ml_girl_items[_item].m_ml_index].f_getSpriteForGirl();
			ml_girl_items [_item].transform.localPosition = db.md_girls_scenes [View.m_currentScene] [_item][ ml_girl_items[_item].m_ml_index].f_getPositionSpriteForGirl ();
		}
	}

	public void f_changeGirlItem(int _but, int _ml_index) {
		// The front-hair button drives both hair slots, giving them the same index so front and
		// back stay a pair.
		if (_but == b_hair_front) { // b_hair_back and b_hair_front
			// A locked pick is ignored silently: no sound, no change.
			if (!db.ml_hair[_ml_index].isItLocked()) {
				mc_audio.f_playPlayer(Audio.clip_player_ChooseDress);
				ml_girl_items[b_hair_front].m_ml_index = _ml_index;
				f_hair_setSprite(b_hair_front, b_hair_front);
				ml_girl_items[b_hair_back].m_ml_index = _ml_index;
				f_hair_setSprite(b_hair_back, b_hair_back);
				f_ifCurrentDressedOn();
			}
		} else {
			if (!db.md_girls_scenes[View.m_currentScene][_but][_ml_index].isItLocked()) {
				mc_audio.f_playPlayer(Audio.clip_player_ChooseDress);
				// Dress and top-plus-bottom are exclusive: picking a dress while in top or bottom
				// mode blanks both halves, resets their indices to 0 and flips the location flags.
				if (_but == d_dress) {
					if (m_isDressOrUpDown == d_up || m_isDressOrUpDown == d_down) {
						m_isDressOrUpDown = d_dress;
						f_setSprite(d_up, _sprNull);
						f_setSprite(d_down, _sprNull);
						ml_girl_items[d_up].m_ml_index = 0;
						ml_girl_items[d_down].m_ml_index = 0;
						ml_girl_items[d_down].ml_items_current_locations [View.m_currentScene - 2] = false;
						ml_girl_items[d_up].ml_items_current_locations [View.m_currentScene - 2] = false;
						ml_girl_items[d_dress].ml_items_current_locations [View.m_currentScene - 2] = true;
					}
					ml_girl_items[d_dress].ml_items_current_locations [View.m_currentScene - 2] = true;
				} else if (_but == d_up || _but == d_down) {
					// Picking a top or bottom while in dress mode blanks the dress and shows the
					// other half at its stored index, so the outfit is not left half empty.
					if (m_isDressOrUpDown == d_dress) {
						m_isDressOrUpDown = _but;
						f_setSprite(d_dress, _sprNull);
						ml_girl_items[d_dress].ml_items_current_locations [View.m_currentScene - 2] = false;
						ml_girl_items[d_down].ml_items_current_locations [View.m_currentScene - 2] = true;
						ml_girl_items[d_up].ml_items_current_locations [View.m_currentScene - 2] = true;
						ml_girl_items[d_dress].m_ml_index = 0;
						f_setSprite(_but == d_up ? d_down : d_up, 0);
					}
				}
				// The index is set before f_setSprite, which reads it; f_ifCurrentDressedOn then
				// checks the whole outfit against the task.
				ml_girl_items[_but].m_ml_index = _ml_index;
				f_setSprite(_but, _but);
				f_ifCurrentDressedOn();
			}
		}
	}

	/// <summary>
	/// Opens the new-thing panel only while proverka still counts locked items in this location.
	/// </summary>
	public void f_turnOnNewThing() {
		if (mc_new_thing.proverka() != 0) {
			mc_new_thing.turnedOn ();
			View.m_taskIsTurnedOn = true;
		}
	}

	public void f_turnOffNewThing() {
		// Draws a fresh task only when none is pending, then re-dresses the player in the start
		// outfit.
		if (!m_taskIsRecieved) {
			m_taskIsRecieved = true;
			f_dressOnForTask();
		}
		View.m_taskIsTurnedOn = false;
		dressForStartScene (View.m_currentScene);
		mc_audio.f_playPlayer (Audio.clip_player_AllRight);
		mc_new_thing.turnedOff ();
	}

	public void f_turnOnTask() {
		// x follows the left screen edge: if it sits at world x -5, x is -5 * -1.6 - 0.9 = 7.1.
		obj_girl_back.transform.localPosition = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x * -1.6f - 0.9f, -0.02f, -0.5f);
		obj_girl_back.transform.localScale = Vector3.one;
		// Moves the player 0.7 to the right and to z -8.5 while the task view is open.
		obj_girl.transform.localPosition = new Vector3(obj_girl.transform.localPosition.x + 0.7f, obj_girl.transform.localPosition.y, -8.5f);
		mc_task.f_turnOnTask ();
		View.m_taskIsTurnedOn = true;
	}

	public void f_turnOffTask() {
		obj_girl_back.transform.localPosition = new Vector3(0.35f, -0.35f, -3);
		obj_girl_back.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		obj_girl.transform.position = new Vector3(-0.5f, 0.1f, -1.3f);
		// m_taskIsRecieved keeps a new target from being drawn each time the view closes; only a
		// full match in f_ifCurrentDressedOn clears it.
		if (!m_taskIsRecieved) {
			m_taskIsRecieved = true;
			f_dressOnForTask();
		}
		View.m_taskIsTurnedOn = false;
	}

	/// <summary>
	/// Targets come from indices 1 up to one below the first locked item, since Random.Range with
	/// ints excludes its maximum; both hair slots share one number. E.g. first locked hair at 4
	/// gives 1, 2 or 3.
	/// </summary>
	private void f_generateTaskItems() {
		int num = Random.Range(1, getCountOfNoneBlockedHair(db.ml_hair));
		// The target must differ from what is worn: e.g. worn 3 gives 2, worn 2 gives 1, worn 1
		// gives 2.
		if (num == ml_girl_items [b_hair_back].m_ml_index) {
			if (num > 1) {
				num--;
			} else {
				num++;
			}
		}
		// Only slots in this location's start layout get a target; the others are skipped by
		// f_ifCurrentDressedOn as well.
		for (int i = 0; i < ml_girl_items.Count; i++) {
			if (ml_girl_items[i].ml_items_on_start_location[View.m_currentScene - 2]) {
				if (i == b_hair_back || i == b_hair_front) {
					ml_girl_items[i].m_generatedNum = num;
				} else {
					int temp = Random.Range(1, getCountOfNoneBlocked( db.md_girls_scenes [View.m_currentScene] [i] ));
					if (temp == ml_girl_items [i].m_ml_index) {
						if (temp > 1) {
							temp--;
						} else {
							temp++;
						}
					}
					ml_girl_items [i].m_generatedNum = temp;
				}
			}
		}
	}

	/// <summary>
	/// Returns the index of the first locked item, which equals the count of unlocked items before
	/// it; the list's size if none is locked.
	/// </summary>
	private int getCountOfNoneBlocked(List<DataFor_Item> list){
		for (int i = 0; i < list.Count; i++) {
			if (list [i].isItLocked ()) {
				return i;
			}
		}
		return list.Count;
	}

	/// <summary>
	/// Hair version of getCountOfNoneBlocked: with flags "1", "1", "0" it returns 2.
	/// </summary>
	private int getCountOfNoneBlockedHair(List<DataFor_Hair> list){
		for (int i = 0; i < list.Count; i++) {
			if (list [i].isItLocked ()) {
				return i;
			}
		}
		return list.Count;
	}

	/// <summary>
	/// Draws the targets, then shows them on the task figure; ml_girl_back_items is indexed with
	/// the same slot numbers as ml_girl_items.
	/// </summary>
	public void f_dressOnForTask() {
		f_generateTaskItems();
		for (int i = 0; i < ml_girl_items.Count; i++) {
			if (i == b_hair_front) {
				if (ml_girl_items [i].ml_items_on_start_location [View.m_currentScene - 2]) {
					ml_girl_back_items [i].m_spr_ren.sprite = db.ml_hair [ml_girl_items[i].m_generatedNum].f_getSpriteForFrontHair ();
					ml_girl_back_items [i].transform.localPosition = db.ml_hair [ml_girl_items[i].m_generatedNum].f_getPositionSpriteForFrontHair ();
				} else {
					ml_girl_back_items [i].m_spr_ren.sprite = null;
				}
			} else if (i == b_hair_back) {
				if (ml_girl_items [i].ml_items_on_start_location [View.m_currentScene - 2]) {
					ml_girl_back_items [i].m_spr_ren.sprite = db.ml_hair [ml_girl_items[i].m_generatedNum].f_getSpriteForBackHair ();
					ml_girl_back_items [i].transform.localPosition = db.ml_hair [ml_girl_items[i].m_generatedNum].f_getPositionSpriteForBackHair ();
				} else {
					ml_girl_back_items [i].m_spr_ren.sprite = null;
				}
			} else {
				if (ml_girl_items [i].ml_items_on_start_location [View.m_currentScene - 2]) {
					ml_girl_back_items [i].m_spr_ren.sprite = db.md_girls_scenes [View.m_currentScene][i][ ml_girl_items[i].m_generatedNum ].f_getSpriteForGirl ();
					ml_girl_back_items [i].transform.localPosition = db.md_girls_scenes [View.m_currentScene] [i][ ml_girl_items[i].m_generatedNum ].f_getPositionSpriteForGirl ();
				} else {
					ml_girl_back_items [i].m_spr_ren.sprite = null;
				}
			}
		}
	}

	/// <summary>
	/// Ends any running animation and cupboard effect before the outfit layout is chosen.
	/// </summary>
	private void f_setStartLocationDresses() {
		mc_anime.f_setEndOfAnimation ();
		mc_cupboard.f_endMagicForThing ();
		if (View.m_currentScene == View.m_scene_dom || View.m_currentScene == View.m_scene_rock_zal || View.m_currentScene == View.m_scene_konferenc_zal) {
			// Random.Range(0, 2) gives 0 or 1, so the mode is 4 (d_up, top and bottom) or 5
			// (d_dress).
			m_isDressOrUpDown = Random.Range(0, 2) + d_up;
			if (m_isDressOrUpDown == d_up) {
				ml_girl_items[d_up].ml_items_on_start_location[View.m_currentScene - 2] = true;
				ml_girl_items[d_down].ml_items_on_start_location[View.m_currentScene - 2] = true;
				ml_girl_items[d_dress].ml_items_on_start_location[View.m_currentScene - 2] = false;
			} else {
				ml_girl_items[d_up].ml_items_on_start_location[View.m_currentScene - 2] = false;
				ml_girl_items[d_down].ml_items_on_start_location[View.m_currentScene - 2] = false;
				ml_girl_items[d_dress].ml_items_on_start_location[View.m_currentScene - 2] = true;
			}
		} else {
			// Other locations use top and bottom and keep their existing start flags.
			m_isDressOrUpDown = d_up;
		}
	}

	/// <summary>
	/// A slot counts only if it is in this location's start layout.
	/// </summary>
	public void f_ifCurrentDressedOn() {
		mc_anime.f_setSprites (View.m_currentScene);
		bool _flag = true;
		for (int i = 0; i < ml_girl_items.Count; i++) {
			if (ml_girl_items[i].ml_items_on_start_location[View.m_currentScene - 2]) {
				if (!ml_girl_items[i].f_ifCurrentDressedOn()) {
					_flag = false;
				}
			}
		}
		if (_flag) {
			// Clearing the flag lets the next f_turnOffTask or f_turnOffNewThing draw a new task.
			m_taskIsRecieved = false;
			StartCoroutine ("c_stars");
			// Integer division: counts 28, 29, 56 and 57 send the player to the choose-girl screen
			// instead of the new-thing fader.
			if (DB.numOfOpenClothes / 2 == 14 || DB.numOfOpenClothes / 2 == 28) {
				mc_view.f_changeLocation (View.m_scene_choose_girl);
			} else {
				if (mc_new_thing.proverka () != 0) {
					mc_fader.f_Start(C_Fader.TASK_NEW_THING);
				}
			}
		}
	}
		
	/// <summary>
	/// Cycles ml_stars every 0.1 s for 20 frames, about 2 seconds, wrapping to the first sprite,
	/// then clears the renderer.
	/// </summary>
	private IEnumerator c_stars() {
		int _num = 0;
		int _ind = 0;
		while (_num < 20) {
			yield return new WaitForSeconds (0.1f);
			_num++;
			m_star_sprren.sprite = ml_stars [_ind];
			_ind = (_ind + 1 < ml_stars.Count) ? ++_ind : 0;
		}
		m_star_sprren.sprite = null;
	}
}
