/*
 * Holds one outfit slot: its renderer, the worn index, the task target and per-location flags
 * indexed by scene minus 2; it is matched when worn equals target.
 */
using UnityEngine;
using System.Collections.Generic;

public class Girl_Item : MonoBehaviour {
	public SpriteRenderer m_spr_ren;
	[HideInInspector] public int m_ml_index;
	[HideInInspector] public int m_generatedNum;
	public List<bool> ml_items_on_start_location = new List<bool>();
	public List<bool> ml_items_current_locations = new List<bool>();

	void Start () {}
	void Update () {}

	public bool f_ifCurrentDressedOn() {
		return m_ml_index == m_generatedNum;
	}
}
