/*
 * Handles taps in a dressing scene. A left-button press raycasts up to 10 units from the main
 * camera and remembers either a Button_Item on a "button" collider or a "new_thing" hit. The
 * release then acts on what was pressed. Indexes below m_but_back open a cupboard category, the
 * back index returns to location choice, and the photo index starts the fader. View switches the
 * scene through turnOn/turnOff, and turnOn shows girlTaskObj only when mc_new_thing.proverka() is
 * nonzero.
 */
using UnityEngine;

public class Scene : ParentScene {
	public const int	m_but_earrings_necklaces=1;
	public const int	m_but_shoes=2;
	public const int	m_but_down=3;
	public const int	m_but_up=4;
	public const int	m_but_dress=5;
	public const int	m_but_toys_bag=6;
	public const int	m_but_hair=7;
	public const int	m_but_hat=8;
	/// <summary>
	/// Index 9 is unused, so values 1 to 8 are category buttons, sent to the cupboard by the check
	/// against m_but_back.
	/// </summary>
	public const int	m_but_back=10;
	public const int	m_but_photo=11;

	private Ray					m_ray;
	private RaycastHit			m_hit;
	private bool				m_isClicked=false;
	private bool				m_newThingIsClicked=false;
	private Button_Item			mc_button_item;

	public Girl				mc_girl;
	public View				mc_view;
	public DB				mc_db;
	public CupBoard			mc_cupboard;
	public Audio			mc_audio;
	public C_Fader			mc_fader;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			m_ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(m_ray,out m_hit,10.0f)){
				if(m_hit.collider.CompareTag("button")){
					mc_button_item=m_hit.collider.GetComponent<Button_Item>();
					mc_button_item.f_buttonDown();
					m_isClicked=true;
				}else if(m_hit.collider.CompareTag("task_but")){
				}else if(m_hit.collider.CompareTag("new_thing")){
					m_newThingIsClicked=true;
				}
			}
		}else if(Input.GetMouseButtonUp(0)){
			// The release acts even if the pointer has moved off the button, because only the flag
			// set on press is checked.
			if(m_isClicked){
				mc_cupboard.f_endMagicForThing();
				m_isClicked=false;
				mc_button_item.f_buttonUp();

				if(mc_button_item.m_index<m_but_back){
					mc_cupboard.f_showSpritesOnCupBoard(mc_button_item.m_index);
					mc_audio.f_playPlayer(Audio.clip_player_PushButton_Other);
				}else if(mc_button_item.m_index==m_but_back){
					mc_audio.f_playPlayer(Audio.clip_player_PushButton);
					mc_girl.m_taskIsRecieved=false;
					mc_view.f_changeLocation(View.m_scene_chooseLocation);
				}else if(mc_button_item.m_index==m_but_photo){
					mc_fader.f_Start(C_Fader.TASK_TASK);
				}
			}else{
				if(m_newThingIsClicked){
					m_newThingIsClicked=false;
					mc_girl.f_turnOffNewThing();
				}
			}
		}
	}

	public override void turnOn(){
		gameObject.SetActive(true);
		mc_girl.mc_new_thing.girlTaskObj.SetActive(mc_girl.mc_new_thing.proverka()!=0);
	}
	public override void turnOff(){
		gameObject.SetActive(false);
	}
}
