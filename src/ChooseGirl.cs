/*
 * Runs the horizontal carousel of location cards on the choose-girl scene. Awake builds one card
 * per location sprite, 1.5 units apart, under m_scroll. While this scene is current and no
 * animation is running, Update turns presses, releases and touch drags into card picks, button
 * presses and scrolling. On release, continueMoving snaps the strip to a card slot. f_allAgain and
 * turnOff read DB.numOfOpenClothes to show unlock progress, animate unlocking of cards 3 and 4,
 * and commit that unlock.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChooseGirl : ParentScene 
{
	/// <summary>
	/// Half of DB.numOfOpenClothes is compared with this value: card 3 unlocks at 14 (28 clothes)
	/// and card 4 at 28 (56 clothes).
	/// </summary>
	public const int STEP_FOR_UNLOCKED = 14;

	public SpriteRenderer big_head, big_body, small_head, small_body;
	public Sprite m_lock, m_1_day, m_2_days;
	public List<Sprite> ml_sprites_head = new List<Sprite>(), ml_sprites_body = new List<Sprite>();
	public List<Sprite> ml_spr_locations = new List<Sprite>();
	public List<ChooseGirl_Item> ml_locations = new List<ChooseGirl_Item>();

	private int m_currentPosition;

	private Ray m_ray;
	private RaycastHit m_hit;

	private Button_Item mc_button_item;
	private ChooseGirl_Item mc_choose_girl_item;

	private bool m_button_item_isClicked, m_choose_location_item_isClicked;

	public GameObject obj_location;
	public Transform m_scroll;
	public View mc_view;
	public Audio mc_audio;

	private bool m_cardIsClicked, m_ratingIsClicked;

	/// <summary>
	/// Spacing between cards, also used as the snap step.
	/// </summary>
	private float m_step_x_for_create_map = 1.5f;

	private float m_LeftPosition, m_RightPosition, x_begin, x_finish;

	[HideInInspector]
	public bool isCoroutineGo, isNentGo;

	private float m_X_deltaPosition;
	private Touch touch;
	private float m_delta_position;
	private float m_delta_moving;

	public Transform obj_scroll;

	/// <summary>
	/// Drag damping factor: 1 inside the scroll bounds and smaller past them.
	/// </summary>
	float m_delta_moving_K = 1.0f;
	/// <summary>
	/// Number of cards the strip may snap to; with 5 cards and 1.5 spacing, m_RightPosition becomes
	/// -6.
	/// </summary>
	int m_open_maps = 5;

	/// <summary>
	/// The same index picks both the big and small preview, so the head and body lists need an
	/// entry for every card index.
	/// </summary>
	void setChosenGirl(int _numGirl)
	{
		big_head.sprite = ml_sprites_head[_numGirl];
		big_body.sprite = ml_sprites_body[_numGirl];
		small_head.sprite = ml_sprites_head[_numGirl];
		small_body.sprite = ml_sprites_body[_numGirl];
	}

	float m_coord;

	/// <summary>
	/// Cards are built in Awake, so ml_locations is filled before any Start or Update runs.
	/// </summary>
	void Awake() 
	{
		f_createLocations();
	}

	void Start () 
	{
	}

	int m_map;
	
	void Update () 
	{
		if(View.m_currentScene == View.m_scene_choose_girl)
		{
			// Input is ignored while a snap or the isNentGo state is active.
			if(!isNentGo && !isCoroutineGo)
			{
				if(Input.GetMouseButtonDown(0))
				{
					StopCoroutine("continueMoving");
					// A new touch starts with no swipe speed; only its own drag frames set one.
					m_X_deltaPosition = 0f;
					m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast (m_ray, out m_hit, 10f))
					{
						// Remembers the pointer's world x relative to the strip; drag frames
						// subtract it to find how far to move.
						m_delta_position = (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - obj_scroll.localPosition.x);
						
						if(m_hit.collider.CompareTag("choose_girlloc") && !isCoroutineGo)
						{
							m_cardIsClicked = true;

							mc_choose_girl_item = m_hit.collider.GetComponent<ChooseGirl_Item>();
							// The card's x at press time lets a later drag of more than 0.02 units
							// cancel the tap.
							m_coord = mc_choose_girl_item.transform.position.x;

							// The preview changes on press, even if the press later turns into a
							// drag.
							setChosenGirl(mc_choose_girl_item.m_index);
						}
						else if(m_hit.collider.CompareTag("rating") && !isCoroutineGo)
						{
							m_ratingIsClicked = true;
						}
						else if(m_hit.collider.CompareTag("button"))
						{
							mc_button_item = m_hit.collider.GetComponent<Button_Item>();
							mc_button_item.f_buttonDown();
							m_button_item_isClicked = true;
						}
					}
				}
				else if(Input.GetMouseButtonUp(0))
				{
					// On release, the checks run in this order: card tap, rating, button, then
					// snapping.
					if(m_cardIsClicked)
					{
						mc_audio.f_playPlayer(Audio.clip_player_PushButton);

						m_cardIsClicked = false;
						m_map = mc_choose_girl_item.m_index;

						// The location opens only if the card is near the centre; ChooseGirl_Item
						// allows a push only when its scale is above 0.9.
						if(mc_choose_girl_item.m_isCanPushed)
						{
							mc_view.f_changeLocation(View.m_scene_chooseLocation);
						}
					}
					else if(m_ratingIsClicked)
					{
						m_ratingIsClicked = false;
						mc_audio.f_playPlayer(Audio.clip_player_PushButton);
					}
					else if(m_button_item_isClicked)
					{
						mc_button_item.f_buttonUp();
						m_button_item_isClicked = false;
						mc_view.f_changeLocation(View.m_scene_mainMenu);
					}
					else
					{						
						// A strip dragged past either bound animates back to that bound instead of
						// snapping to a slot.
						if(obj_scroll.localPosition.x > 0f)
						{
							m_delta_moving_K = 1f;
							x_begin = obj_scroll.localPosition.x;
							x_finish = m_LeftPosition;
							StartCoroutine("continueMoving");
						}
						else if(obj_scroll.localPosition.x < m_RightPosition)
						{
							m_delta_moving_K = 1f;
							x_begin = obj_scroll.localPosition.x;
							x_finish = m_RightPosition;
							StartCoroutine("continueMoving");
						}
						else
						{
							// The cast truncates toward zero, so x = -2.0 gives (int)(-1.33) = -1,
							// the slot at -1.5 nearer the start.
							int _slot = (int)(obj_scroll.localPosition.x / m_step_x_for_create_map);
						
							x_begin = obj_scroll.localPosition.x;

							// A fast swipe right (last drag delta over 1 pixel) snaps to the
							// truncated slot. A fast swipe left snaps one slot further, unless the
							// strip is already at the last open card.
							if(m_X_deltaPosition > 1f)
							{
								x_finish = m_step_x_for_create_map * (_slot);
							}
							else if(m_X_deltaPosition < -1f)
							{
								if(_slot * -1 < m_open_maps - 1)
								{
									x_finish = m_step_x_for_create_map * (_slot - 1);
								}
								else
								{
									x_finish = m_step_x_for_create_map * (_slot);
								}
							}
							else
							{
								// _c is how far the strip sits past its truncated slot. For
								// example, x = -2.4 gives slot -1 and _c = -0.9; that is more than
								// half a step, so the strip goes to -3.0. At x = -2.0, _c = -0.5,
								// so it returns to -1.5.
								float _c = obj_scroll.localPosition.x - m_step_x_for_create_map * _slot;

								if(_c < -1 * m_step_x_for_create_map / 2)
								{
									if(_slot * -1 < m_open_maps - 1)
									{
										_c = m_step_x_for_create_map * (_slot - 1);
									}
									else
									{
										_c = m_step_x_for_create_map * (_slot);
									}
								}
								else
								{
									_c = m_step_x_for_create_map * _slot;
								}

								x_finish = _c;
							}

							
							StartCoroutine("continueMoving");
						}
					}
				}
				else
				{
					// Dragging reads only Input.touches, so the strip scrolls only with touch
					// input.
					if(Input.touchCount > 0)
					{
						touch = Input.touches[0];	
						
						if(touch.phase == TouchPhase.Moved)
						{
							if(m_cardIsClicked)
							{
								if(mc_choose_girl_item.transform.position.x - m_coord > 0.02 || mc_choose_girl_item.transform.position.x - m_coord < -0.02)
								{
									m_cardIsClicked = false;
									m_ratingIsClicked = false;
								}
							}
							
							m_delta_moving = Camera.main.ScreenToWorldPoint(touch.position).x - m_delta_position - obj_scroll.position.x;
							// The last drag frame's pixel delta is kept as the swipe speed that
							// the release step reads.
							m_X_deltaPosition = touch.deltaPosition.x;

							if(obj_scroll.localPosition.x > 0f)
							{
								// Rubber-band effect: 0.3 units past the left bound gives K = 0.7,
								// and at 1 unit past the strip stops following the finger.
								m_delta_moving_K = 1f - obj_scroll.localPosition.x;
							}


							else if(obj_scroll.localPosition.x < m_RightPosition)
							{
								// Same damping mirrored at the right bound, using the distance
								// below m_RightPosition.
								m_delta_moving_K = 1f + (obj_scroll.localPosition.x - m_RightPosition);
							}
							else
							{
								m_delta_moving_K = 1f;
							}

							obj_scroll.localPosition = new Vector3(obj_scroll.localPosition.x + m_delta_moving * m_delta_moving_K, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves the strip 0.02 units per wait of at least 0.005 s, for the truncated step count plus
	/// one. This can pass the target by up to one step, so the final assignment sets x_finish
	/// exactly. isCoroutineGo blocks input for the whole run.
	/// </summary>
	IEnumerator continueMoving()
	{
		isCoroutineGo = true;

		float _counter = 0.0f;
		float _delta_step_del = 0.02f;
		float delta_x = x_finish - x_begin;
		int _num = (int)(delta_x / _delta_step_del);

		float _step = 0.0f;

		if(delta_x > 0)
		{
			_step = _delta_step_del;
		}
		else
		{
			_step = -1 * _delta_step_del;
			// The count is made positive so that the loop condition works for leftward moves too.
			_num *= (-1);
		}		

		while(_counter < _num + 1)
		{
			yield return new WaitForSeconds(0.005f);

			_counter += 1;
			
			obj_scroll.position = new Vector3(obj_scroll.position.x + _step, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
		}

		obj_scroll.position = new Vector3(x_finish, obj_scroll.localPosition.y, obj_scroll.localPosition.z);

		isCoroutineGo = false;
	}

	/// <summary>
	/// Resets the animation flags and re-enables card scaling, then shows progress from num =
	/// clothes / 2. Below 14, progress sprite num shows on card 3. At exactly 14, the strip jumps
	/// to -4.5 and card 3's lock fades. From 15 to 27, card 4 shows num - 14. At 28, the strip
	/// jumps to -6 and card 4's lock fades. Otherwise the strip returns to the last snap target.
	/// </summary>
	public void f_allAgain()
	{
		isCoroutineGo = false;
		isNentGo = false;


		if(ml_locations.Count > 0)
		{
			for(int i = 0; i < ml_locations.Count; i ++)
			{
				ml_locations[i].m_isMovingStarted = true;
			}
		}

		int num = DB.numOfOpenClothes / 2;

		if(num < STEP_FOR_UNLOCKED)
		{
			// Progress images are loaded by number from Resources under LOCK/.
			ml_locations[3].progress_bar.sprite = f_getSpriteChooseGirl(num);
		}
		else if(num == STEP_FOR_UNLOCKED)
		{
			obj_scroll.position = new Vector3(-4.5f, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
			StartCoroutine("disapearLock", ml_locations[3]);
		}
		else if(num > STEP_FOR_UNLOCKED && num < 28)
		{
			ml_locations[4].progress_bar.sprite = f_getSpriteChooseGirl(num - STEP_FOR_UNLOCKED);
		}
		else if(num == 28)
		{
			obj_scroll.position = new Vector3(-6f, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
			StartCoroutine("disapearLock", ml_locations[4]);
		}
		else
		{
			obj_scroll.position = new Vector3(x_finish, obj_scroll.localPosition.y, obj_scroll.localPosition.z);
		}
	}

	/// <summary>
	/// Places cards at local x = 0, 1.5, 3 and so on. Cards 0 to 2 are unlocked. Card 3 needs 28
	/// opened clothes and card 4 needs 56. Cards after index 4 get no setActiveLock call and keep
	/// the prefab's state.
	/// </summary>
	void f_createLocations()
	{
		float _x = 0.0f, _y = -0.1f, _z = -1f,
			  _delta_x = m_step_x_for_create_map;

		for(int i = 0; i < ml_spr_locations.Count; i ++)
		{
			GameObject cur_loc = Instantiate(this.obj_location, Vector3.zero, Quaternion.identity) as GameObject;

			cur_loc.transform.parent = this.m_scroll;
			cur_loc.transform.localPosition = new Vector3(_x, _y, _z);
			ml_locations.Add(cur_loc.GetComponent<ChooseGirl_Item>());				
			cur_loc.GetComponent<ChooseGirl_Item>().f_start(i);
			cur_loc.GetComponent<ChooseGirl_Item>().m_location.sprite = ml_spr_locations[i];
			_x += _delta_x;

			// Every card starts with progress image 0; f_allAgain later updates cards 3 and 4.
			ml_locations[i].progress_bar.sprite = f_getSpriteChooseGirl(0);

			if(i > 2)
			{
				if(i == 3)
				{
					if(DB.numOfOpenClothes >= 28)
					{
						cur_loc.GetComponent<ChooseGirl_Item>().setActiveLock(false);
					}
					else
					{
						cur_loc.GetComponent<ChooseGirl_Item>().setActiveLock(true);
					}
				}
				else if(i == 4)
				{
					if(DB.numOfOpenClothes >= 56)
					{
						cur_loc.GetComponent<ChooseGirl_Item>().setActiveLock(false);
					}
					else
					{
						cur_loc.GetComponent<ChooseGirl_Item>().setActiveLock(true);
					}
				}
			}
			else
			{
				cur_loc.GetComponent<ChooseGirl_Item>().setActiveLock(false);
			}
		}


		// The most negative scroll offset: -1.5 × (5 - 1) = -6.
		m_RightPosition = -1f * m_step_x_for_create_map * (m_open_maps - 1);
	}

	/// <summary>
	/// Resources.Load returns null when no sprite exists at that path, which leaves the renderer
	/// empty.
	/// </summary>
	public Sprite f_getSpriteChooseGirl(int num)
	{
		return Resources.Load ("LOCK/" + num, typeof(Sprite)) as Sprite;
	}

	public override void turnOn ()
	{
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Stopping the fade early would leave the count at a threshold. The same 2-clothes increment
	/// and lock removal are applied here, so 28 clothes become 30 and the unlock does not replay
	/// next time.
	/// </summary>
	public override void turnOff ()
	{
		gameObject.SetActive(false);
		StopCoroutine("disapearLock");

		int num = DB.numOfOpenClothes / 2;
		
		if(num == STEP_FOR_UNLOCKED)
		{
			DB.numOfOpenClothes += 2;
			ml_locations[3].setActiveLock(false);
		}
		else if(num == 28)
		{
			DB.numOfOpenClothes += 2;
			ml_locations[4].setActiveLock(false);
		}
	}
	
	/// <summary>
	/// Fades the lock over 20 steps of 0.15 s, about 3 s. Each step subtracts 0.05 twice, so the
	/// button's alpha runs 0.95, 0.85, … and the bar's 0.9, 0.8, …. The lock is then hidden, and
	/// adding 2 clothes moves num past the threshold.
	/// </summary>
	IEnumerator disapearLock(ChooseGirl_Item item)
	{
		float counter = 1.0f;

		mc_audio.f_playPlayer(Audio.clip_player_AllRight);

		for(int i = 0; i < 20; i ++)
		{
			yield return new WaitForSeconds(0.15f);

			item.obj_button.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, counter -= 0.05f);
			item.progress_bar.color = new Color(1f, 1f, 1f, counter -= 0.05f);
		}
		
		item.setActiveLock(false);
		
		DB.numOfOpenClothes += 2;
	}
}
