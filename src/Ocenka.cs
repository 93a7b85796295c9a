/*
 * Shows a rating prompt with a caption picked by system language and handles its two buttons by
 * their m_index: 158 just closes it, while 159 hides location 3's button, sets View.stat_setRating
 * to 1, saves, makes the ManagerGoogle rating call and closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ocenka : MonoBehaviour {
	private const int but_potom = 158;
	private const int but_seychas = 159;
	private Ray m_ray;
	private RaycastHit m_hit;
	private Button_Item mc_button_item;
	private bool m_button_item_isClicked;
	public View mc_view;
	public GameObject obj_ocenka;
	public ChooseLocation mc_chooselocation;
	public SpriteRenderer spr_nadpis;
	public List<Sprite> ml_nadpisi = new List<Sprite>();
	/// <summary>
	/// Indexes into ml_nadpisi, which needs eight captions in this order.
	/// </summary>
	private int lang_deu = 0;
	private int lang_fra = 1;
	private int lang_ind = 2;
	private int lang_ita = 3;
	private int lang_por = 4;
	private int lang_ru = 5;
	private int lang_spa = 6;
	private int lang_eng = 7;

	void Start () {}

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders tagged ocenka within 10 units register a press.
			if (Physics.Raycast (m_ray, out m_hit, 10)) {
				if (m_hit.collider.CompareTag ("ocenka")) {
					mc_button_item = m_hit.collider.GetComponent<Button_Item>();
					mc_button_item.f_buttonDown ();
					m_button_item_isClicked = true;
				}
			}
		} else if (Input.GetMouseButtonUp(0)) {
			// The release acts on the button pressed earlier, wherever the pointer is now.
			if (m_button_item_isClicked) {
				mc_button_item.f_buttonUp ();
				m_button_item_isClicked = false;
				if (mc_button_item.m_index == but_potom) {
					View.m_ocenkaIsTurnedOn = false;
					obj_ocenka.SetActive (false);
				} else if (mc_button_item.m_index == but_seychas) {
					mc_chooselocation.ml_locations[3].obj_button.SetActive(false);
					View.stat_setRating = 1;
					mc_view.f_saveData ();
					ManagerGoogle.f_AssessYourGoogle ();
					View.m_ocenkaIsTurnedOn = false;
					obj_ocenka.SetActive (false);
				}
			}
		}
	}
		
	/// <summary>
	/// Unlisted languages, including English, fall back to the last caption.
	/// </summary>
	private void f_GetLang() {
		if (UnityEngine.Application.systemLanguage == SystemLanguage.German) {
			spr_nadpis.sprite = ml_nadpisi [lang_deu];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.French) {
			spr_nadpis.sprite = ml_nadpisi [lang_fra];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.Indonesian) {
			spr_nadpis.sprite = ml_nadpisi [lang_ind];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.Italian) {
			spr_nadpis.sprite = ml_nadpisi [lang_ita];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.Portuguese) {
			spr_nadpis.sprite = ml_nadpisi [lang_por];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.Russian) {
			spr_nadpis.sprite = ml_nadpisi [lang_ru];
		} else if (UnityEngine.Application.systemLanguage == SystemLanguage.Spanish) {
			spr_nadpis.sprite = ml_nadpisi [lang_spa];
		} else {
			spr_nadpis.sprite = ml_nadpisi [lang_eng];
		}
	}

	/// <summary>
	/// The caption is set before the prompt becomes visible.
	/// </summary>
	public void f_turnOnOcenka() {
		f_GetLang ();
		View.m_ocenkaIsTurnedOn = true;
		obj_ocenka.SetActive (true);
	}
}
