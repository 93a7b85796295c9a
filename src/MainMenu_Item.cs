/*
 * Shrinks a menu button to 93% while pressed and restores full scale on release.
 */
using UnityEngine;

public class MainMenu_Item : MonoBehaviour {
	public int m_index;

	void Start () {}
	void Update () {
       
    }

	public void f_buttonDown () {
		transform.localScale = new Vector3(0.93f, 0.93f, 0.93f);
	}

	public void f_buttonUp () {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
