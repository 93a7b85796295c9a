/*
 * Builds a horizontal strip of map cards that the player can swipe, and lets them tap a card, a
 * lock overlay or a button. Update reads one pointer. A press raycasts and remembers what was hit.
 * Touch moves drag the strip and cancel a tap once the pressed card has shifted. A release either
 * acts on the remembered target or starts continueMoving, which glides the strip to a card slot or
 * back inside its limits. While isCoroutineGo or isNentGo is set, all input is ignored.
 * f_createLocations must run before dragging because it sets the right limit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChooseLocation : ParentScene {
	
	private const int m_chooseLocation_butLeft = 0;
	private const int m_chooseLocation_butRight = 1;
	
	public Sprite m_lock;
	public Sprite m_1_day;
	public Sprite m_2_days;
	
	/// <summary>
	/// One card is created per sprite, in list order, and each new card is appended to
	/// ml_locations.
	/// </summary>
	public List<Sprite> ml_spr_locations = new List<Sprite> ();
	public List<ChooseLocation_Item> ml_locations = new List<ChooseLocation_Item>();
	
	/// <summary>
	/// Card spacing used for snapping and for the right limit; it must match the 1.5 spacing
	/// f_createLocations lays cards out with, or snaps land between cards.
	/// </summary>
	private float m_step_x_for_create_map = 1.5f;
	private float m_delta_moving_K = 1f;
	
	/// <summary>
	/// Only the first m_open_maps cards are reachable, because both the right limit and the
	/// swipe-left step stop at card m_open_maps - 1.
	/// </summary>
	private int m_open_maps = 6;
	
	private int m_currentPosition;
	
	private Ray m_ray;
	private RaycastHit m_hit;
	private Button_Item mc_button_item;
	private ChooseLocation_Item mc_choose_location_item;
		
	private bool m_button_item_isClicked;
	private bool m_choose_location_item_isClicked;
	
	public GameObject obj_location;
	
	public Transform m_scroll;
	
	public View mc_view;
	
	public Audio mc_audio;
	
	public Ocenka mc_ocenka;
	
	private bool m_mapIsClicked;
	private bool m_ratingIsClicked;
	
	/// <summary>
	/// Nothing in this class sets m_LeftPosition, so the left limit stays 0, where the first card
	/// sits.
	/// </summary>
	private float m_LeftPosition;
	private float m_RightPosition;
	
	private float x_begin;
	private float x_finish;
	
	[HideInInspector]
	public bool isCoroutineGo;
	[HideInInspector]
	public bool isNentGo;
	
	/// <summary>
	/// Horizontal pixel movement of the last touch frame; on release it gives the swipe direction,
	/// and a value above 1 or below -1 counts as a flick.
	/// </summary>
	private float m_X_deltaPosition;
	
	private Touch touch;
	private float m_delta_position;
	private float m_delta_moving;
	
	public Transform obj_scroll;
	
	private float m_coord;
	
	private int m_map;
	
	// Use this for initialization
	void Start () {
		
		f_createLocations ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!isNentGo && !isCoroutineGo) {
			if (Input.GetMouseButtonDown (0)) {

				StopCoroutine ("continueMoving");
				
				// A new touch starts with no swipe speed; only its own drag frames set one.
				m_X_deltaPosition = 0f;
				
				m_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast (m_ray.origin, m_ray.direction, out m_hit, 10)) {
					
					// Offset between the pointer and the strip at press time; drags subtract it so
					// the grabbed point stays under the finger.
					m_delta_position = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - obj_scroll.localPosition.x;

					if (m_hit.collider.CompareTag ("choose_location") && !isCoroutineGo) {
						m_mapIsClicked = true;
						
						mc_choose_location_item = m_hit.collider.GetComponent<ChooseLocation_Item>();
						
						// World x of the card at press; a later drag of more than 0.02 from it
						// turns the press into a swipe.
						m_coord = mc_choose_location_item.transform.position.x;
					} 
					else if(m_hit.collider.CompareTag ("rating") && !isCoroutineGo)
					{
						m_ratingIsClicked = true;
						
						// The lock sits on its map, so the map's movement tells a drag from a tap.
						mc_choose_location_item = m_hit.collider.transform.parent.GetComponent<ChooseLocation_Item>();
						
						m_coord = mc_choose_location_item.transform.position.x;
					}
					else if (m_hit.collider.CompareTag ("button"))
					{
						mc_button_item = m_hit.collider.GetComponent<Button_Item> ();
						mc_button_item.f_buttonDown ();
						m_button_item_isClicked = true;
					}
				}
				
			} else if (Input.GetMouseButtonUp (0)) {

				if (m_mapIsClicked) {

					mc_audio.f_playPlayer(Audio.clip_player_PushButton);

					m_mapIsClicked = false;
					
					m_map = mc_choose_location_item.m_index;
					
					// A card opens only when its scale is above 0.9, which ChooseLocation_Item
					// allows within 0.1 of world x 0; tapping a side card only plays the sound.
					if(mc_choose_location_item.m_isCanPushed)
					{
						mc_view.f_changeLocation (mc_choose_location_item.m_index);
					}

				} 
				else if(m_ratingIsClicked)
				{
					m_ratingIsClicked = false;
						
						mc_audio.f_playPlayer(Audio.clip_player_PushButton);
						
						// Index 3 is the map locked behind rating; the prompt unlocks it when the
						// player rates now.
						mc_ocenka.f_turnOnOcenka();

				}
				else if (m_button_item_isClicked) {

					mc_button_item.f_buttonUp ();
					
					m_button_item_isClicked = false;
					
					// Any button release leads to the girl-choice scene, whichever button was
					// pressed.
					mc_view.f_changeLocation (View.m_scene_choose_girl);

				} else if (obj_scroll.localPosition.x > 0) {
					
					m_delta_moving_K = 1f;
					
					x_begin = obj_scroll.localPosition.x;
					
					x_finish = m_LeftPosition;
					
					StartCoroutine ("continueMoving");
					
				} else if (obj_scroll.localPosition.x < m_RightPosition) {
					
					m_delta_moving_K = 1f;
					
					x_begin = obj_scroll.localPosition.x;
					
					x_finish = m_RightPosition;
					
					StartCoroutine ("continueMoving");

				} else {
					
					// Casting truncates toward zero, and x is zero or negative here, so _slot is
					// the slot just right of x. Example: x = -2.0 gives -1.33, so _slot = -1, the
					// slot at -1.5.
					int _slot = (int)(obj_scroll.localPosition.x / m_step_x_for_create_map);
					
					x_begin = obj_scroll.localPosition.x;
					
					// A flick to the right lands on _slot itself, -1.5 in the example, which is
					// the nearest card in that direction.
					if (m_X_deltaPosition > 1f) {
						
						x_finish = m_step_x_for_create_map * (_slot);
						
					} else if (m_X_deltaPosition < -1f) {
						
						// _slot is zero or negative, so negating it gives the map number;
						// stepping further is blocked at the last open map.
						if(_slot * -1 < m_open_maps - 1)
						{
							x_finish = m_step_x_for_create_map * (_slot - 1);
						}
						else
						{
							x_finish = m_step_x_for_create_map * (_slot);
						}
						
					} else {
						
						// With no flick, the strip snaps to the nearer slot. x = -2.4 gives _delta
						// = -0.9, which is past half a step (-0.75), so the target is -3.0. x =
						// -2.0 gives -0.5, so it stays at -1.5.
						float _delta = obj_scroll.localPosition.x
							- m_step_x_for_create_map * (_slot);
						
						if (_delta < -1f * m_step_x_for_create_map / 2) {
							
							if(_slot * -1 < m_open_maps - 1)
							{
								_delta = m_step_x_for_create_map * (_slot - 1);
							}
							else
							{
								_delta = m_step_x_for_create_map * (_slot);
							}
							
						} else {
							
							_delta = m_step_x_for_create_map * (_slot);
						}
						
						x_finish = _delta;
						
					}
					
					StartCoroutine ("continueMoving");
					
				}
			} else if (Input.touchCount > 0)
			{
				touch = Input.touches [0];
				
				if (touch.phase == TouchPhase.Moved) {
					
					if (m_mapIsClicked || m_ratingIsClicked) {
						if (mc_choose_location_item.transform.position.x - m_coord > 0.02
							    || mc_choose_location_item.transform.position.x - m_coord < -0.02) {
							m_mapIsClicked = false;
							m_ratingIsClicked = false;
						}
					}
					
					// Distance the strip must move to bring the grab point back under the finger.
					m_delta_moving = Camera.main.ScreenToWorldPoint(touch.position).x - m_delta_position - obj_scroll.position.x;

					m_X_deltaPosition = touch.deltaPosition.x;	
					
					// Past either limit the drag is damped by the overshoot. At x = 0.3 only 70%
					// of the finger's motion applies, and the same holds at x = -7.8 against the
					// right limit of -7.5.
					if (obj_scroll.localPosition.x > 0) {
						m_delta_moving_K = 1f - obj_scroll.localPosition.x;
					} else if (obj_scroll.localPosition.x < m_RightPosition) {
						m_delta_moving_K = 1f + (obj_scroll.localPosition.x - m_RightPosition);
					} else {
						m_delta_moving_K = 1f;
					}
				
					obj_scroll.localPosition = new Vector3(obj_scroll.localPosition.x
					+ m_delta_moving * m_delta_moving_K, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
				
				}
	
			}
		}
	}

	
	/// <summary>
	/// Glides the strip from x_begin toward x_finish in 0.09 steps every 0.02 s, then places it
	/// exactly at x_finish. Example: from -2.0 to -1.5, _num is 5, so six steps move 0.54 and the
	/// final assignment corrects the 0.04 overshoot. A zero distance still takes one -0.09 step
	/// before the snap.
	/// </summary>
	private IEnumerator continueMoving ()
	{
		// Keeps Update's input handling off until the glide ends.
		isCoroutineGo = true;
		
		float _counter = 0f;

		float _delta_x = x_finish - x_begin;

		int _num = (int)(_delta_x / 0.09f);
		
		float _step = 0;
		if (_delta_x > 0) {
			_step = 0.09f;
		} else {
			_step = -0.09f;
			_num = _num * (-1);
		}
		
		while (_counter < _num + 1) {
			
			yield return new WaitForSeconds (0.02f);
			
			_counter += 1;
			
			obj_scroll.position = new Vector3 (obj_scroll.position.x + _step, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
			
		}
	
		obj_scroll.position = new Vector3 (x_finish, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
		
		isCoroutineGo = false;
		
	}
	
	/// <summary>
	/// Returns the screen to idle: clears both input locks, restarts card scaling and puts the
	/// strip at the last glide target.
	/// </summary>
	public void f_allAgain()
	{
		isCoroutineGo = false;
		isNentGo = false;

		if(ml_locations.Count > 0)
		{
			for(int i = 0; i < ml_locations.Count; i++)
			{
				ml_locations[i].m_isMovingStarted = true;
			}
		}

		obj_scroll.position = new Vector3 (x_finish, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
	}
	
	/// <summary>
	/// Instantiates one card per sprite under m_scroll, 1.5 apart on x starting at 0, and puts
	/// overlays on the fourth, fifth and sixth cards.
	/// </summary>
	private void f_createLocations()
	{
		GameObject _gameObj;
		
		float _position_x = 0f;
		float _position_y = -0.1f;
		float _position_z = -1f;
		
		float _deltaPosition_x = 1.5f;
		
		for(int i = 0; i < ml_spr_locations.Count; i++)
		{
			
			_gameObj = Instantiate(obj_location, Vector3.zero, Quaternion.identity) as GameObject;
			
			_gameObj.transform.parent = m_scroll;
			
			_gameObj.transform.localPosition = new Vector3(_position_x, _position_y, _position_z);

			ml_locations.Add(_gameObj.GetComponent<ChooseLocation_Item>());
			
			// Cards get indices from 2 upward; these are the values later passed to
			// View.f_changeLocation, and for six cards they match the scene keys 2 to 7 in
			// CupBoard.md_maxi.
			_gameObj.GetComponent<ChooseLocation_Item>().f_start(i + 2);
			
			_gameObj.GetComponent<ChooseLocation_Item>().m_location.sprite = ml_spr_locations[i];
			
			_position_x += _deltaPosition_x;
			
			// While View.stat_setRating is 0, the fourth card shows a lock whose "rating" tag
			// sends taps to the rating prompt instead of the map.
			if(i == 3 && View.stat_setRating == 0)
			{
				_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
				_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_lock;
				_gameObj.GetComponent<ChooseLocation_Item>().obj_button.tag = "rating";
			}
			
			// The fifth and sixth cards get day badges based on days since View.stat_dayToday.
			// When stat_dayToday is -1 or the gap is under 7 days, the fifth shows m_1_day and the
			// sixth m_2_days. At 7 to 12 days only the sixth shows m_1_day, and at 13 or more
			// neither has a badge.
			if(View.stat_dayToday == -1)
			{
				if(i == 4)
				{
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_1_day;
				}
				else if (i == 5)
				{
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_2_days;
				}
			}
			else if(View.f_GetDayNow() - View.stat_dayToday < 7)
			{
				if(i == 4)
				{
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_1_day;
				}
				else if (i == 5)
				{
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_2_days;
				}
			}
			else if(View.f_GetDayNow() - View.stat_dayToday > 6 &&
			        View.f_GetDayNow() - View.stat_dayToday < 13)
			{
				if(i == 5)
				{
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.SetActive(true);
					_gameObj.GetComponent<ChooseLocation_Item>().obj_button.GetComponent<SpriteRenderer>().sprite = m_1_day;
				}
			}
		}
		
		// Right limit: with a 1.5 step and 6 open maps it is -7.5, the position that brings the
		// sixth card to x 0.
		m_RightPosition = (-1) * (m_step_x_for_create_map) * (m_open_maps - 1);
	}
	
	public override void turnOn()
	{
		gameObject.SetActive(true);
	}
	
	public override void turnOff()
	{
		gameObject.SetActive(false);
	}
	
}
