/*
 * Runs the task popup's input with a press/release pattern. A press on a "button" collider within
 * 10 units stores its Button_Item, and the release acts on its index. The close index hides the
 * popup and calls mc_girl.f_turnOffTask, the photo index asks View for a screenshot share, and the
 * Facebook index does nothing. View calls f_setSceneBeforePhoto and f_setSceneAfterPhoto around
 * the capture, so the photo and close buttons are hidden when the pixels are read.
 */
using UnityEngine;

public class Task : MonoBehaviour {
	private const int	but_close=25;
	private const int	but_facebook=26;
	private const int	but_photo=27;

	private Ray					m_ray;
	private RaycastHit			m_hit;
	private Button_Item			mc_button_item;
	private bool				m_button_item_isClicked=false;


	public GameObject				obj_task;
	public Girl						mc_girl;
	public View						mc_view;
	public GameObject				obj_photo;
	public GameObject				obj_close;
	public GameObject				obj_facebook;

	/// <summary>
	/// Shows either the photo button or the Facebook button, never both.
	/// </summary>
	public void f_changeStatusFB(bool _value){
		obj_photo.SetActive(_value);
		obj_facebook.SetActive(!_value);
	}
	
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
					m_button_item_isClicked=true;
				}
			}
		}else if(Input.GetMouseButtonUp(0)){
			if(m_button_item_isClicked){
				mc_button_item.f_buttonUp();
				m_button_item_isClicked=false;

				if(mc_button_item.m_index==but_close){
					obj_task.SetActive(false);
					mc_girl.f_turnOffTask();
				}else if(mc_button_item.m_index==but_facebook){
				}else if(mc_button_item.m_index==but_photo){
					mc_view.f_FB_ScreenPhoto();
				}
			}
		}
	}

	public void f_turnOnTask(){
		obj_task.SetActive(true);
	}

	public void f_setSceneBeforePhoto(){
		obj_photo.SetActive(false);
		obj_close.SetActive(false);
	}
	public void f_setSceneAfterPhoto(){
		obj_photo.SetActive(true);
		obj_close.SetActive(true);
	}
}
