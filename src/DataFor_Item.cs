/*
 * Describes one clothing item: a sprite path for the girl and one for the cupboard, the two
 * positions, and a string lock flag, with sprites loaded from Resources on each call.
 */
using UnityEngine;

public class DataFor_Item {
	protected string m_path_to_girl_sprite;
	protected string m_path_to_board_sprite;
	protected Vector3 m_pos_girl_sprite;
	protected Vector3 m_pos_board_sprite;
	private string isLocked;

	/// <summary>
	/// This shorter constructor uses the one path for both the girl and the cupboard sprite, so
	/// both getters load the same asset.
	/// </summary>
	public DataFor_Item(string m_path_to_board_sprite, Vector3 m_pos_girl_sprite, Vector3 m_pos_board_sprite, string isLocked) {
		this.m_path_to_girl_sprite = m_path_to_board_sprite;
		this.m_path_to_board_sprite = m_path_to_board_sprite;
		this.m_pos_girl_sprite = m_pos_girl_sprite;
		this.m_pos_board_sprite = m_pos_board_sprite;
		this.isLocked = isLocked;
	}

	public DataFor_Item(string m_path_to_girl_sprite, string m_path_to_board_sprite, Vector3 m_pos_girl_sprite, Vector3 m_pos_board_sprite, string isLocked) {
		this.m_path_to_girl_sprite = m_path_to_girl_sprite;
		this.m_path_to_board_sprite = m_path_to_board_sprite;
		this.m_pos_girl_sprite = m_pos_girl_sprite;
		this.m_pos_board_sprite = m_pos_board_sprite;
		this.isLocked = isLocked;
	}

	public Sprite f_getSpriteForGirl() {
		return Resources.Load (m_path_to_girl_sprite, typeof(Sprite)) as Sprite;
	}

	public Sprite f_getSpriteForCupboard() {
		return Resources.Load (m_path_to_board_sprite, typeof(Sprite)) as Sprite;
	}

	public Vector3 f_getPositionSpriteForGirl () {
		return m_pos_girl_sprite;
	}

	public Vector3 f_getPositionSpriteForCupboard () {
		return m_pos_board_sprite;
	}

	/// <summary>
	/// Locked only when the flag equals "0"; setUnlocked writes "1", and any other value also reads
	/// as unlocked.
	/// </summary>
	public bool isItLocked() {
		return isLocked == "0";
	}

	public void setUnlocked() {
		isLocked = "1";
	}

	public string getIsLocked() {
		return isLocked;
	}
}
