/*
 * Handles main-menu taps: a press on a collider tagged main_menu shrinks that button, and the
 * release runs its action by the button's m_index, such as opening girl selection, one of two
 * ManagerGoogle calls or toggling sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenu : ParentScene {
	private const int m_mainMenu_play = 0;
	private const int m_mainMenu_ez = 1;
	private const int m_mainMenu_rating = 2;
	private const int m_mainMenu_voice = 3;
	private const int m_mainMenu_fbInit = 4;
	private const int m_mainMenu_WallPost = 5;
	private const int m_mainMenu_fbExit = 6;

	private bool soundIsTurnedOn = true;
	private Ray m_ray;
	private RaycastHit m_hit;
	private MainMenu_Item mc_item;
	private bool m_isClicked;
	public Audio mc_audio;
	public View mc_view;
	public GameObject obj_fbExit;
	public GameObject obj_fbInit;
	public GameObject obj_WallPost;
	public List<Sprite> ml_but_sound = new List<Sprite>();

	void Start () {}

	/// <summary>
	/// true shows the exit and wall-post objects and hides the init one; false does the reverse.
	/// </summary>
	public void f_changeStatusFB(bool _value) {
		obj_fbExit.SetActive(_value);
		obj_WallPost.SetActive (_value);
		obj_fbInit.SetActive(!_value);
	}

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders within 10 units along the camera ray are hit.
			if (Physics.Raycast (m_ray, out m_hit, 10)) {
				if (m_hit.collider.CompareTag ("main_menu")) {
					mc_item = m_hit.collider.GetComponent <MainMenu_Item>();
					mc_item.f_buttonDown();
					m_isClicked = true;
				}
			}
		} else if (Input.GetMouseButtonUp(0)) {
			// The release acts on the button pressed earlier, wherever the pointer is now.
			if (m_isClicked) {
				mc_audio.f_playPlayer(Audio.clip_player_PushButton);
				m_isClicked = false;
				mc_item.f_buttonUp();
				switch (mc_item.m_index) {
				case m_mainMenu_play:
					mc_view.f_changeLocation(View.m_scene_choose_girl);
					break;
				case m_mainMenu_ez:
					ManagerGoogle.f_AssessYourSite ();
					break;
					
				case m_mainMenu_rating:
					ManagerGoogle.f_AssessYourGoogle ();
					break;

				case m_mainMenu_voice:
					// Turns sound off or on both here and in the static Audio.m_isTurnedOn, and
					// swaps the icon: ml_but_sound[1] for off, [0] for on.
					if (soundIsTurnedOn) {
						soundIsTurnedOn = false;
						Audio.m_isTurnedOn = false;
						mc_audio.f_stopBack ();
						mc_item.GetComponent<SpriteRenderer> ().sprite = ml_but_sound [1];
					} else {
						soundIsTurnedOn = true;
						Audio.m_isTurnedOn = true;
						mc_audio.f_playBack(Audio.clip_back_MainMenu);
						mc_item.GetComponent<SpriteRenderer> ().sprite = ml_but_sound [0];
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Switching this screen is only activation of its object.
	/// </summary>
	public override void turnOn () {
		gameObject.SetActive(true);
	}

	public override void turnOff () {
		gameObject.SetActive(false);
	}
}
