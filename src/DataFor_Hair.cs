/*
 * Describes one hairstyle: builds its back, front and cupboard sprite paths under HAIR from one
 * number, loads those sprites from Resources on each call, and keeps their positions and a lock
 * flag held as a string.
 */
using UnityEngine;

public class DataFor_Hair {
	private string m_path_to_gs_back_hair; // "HAIR/back/" + num
	private string m_path_to_gs_front_hair;
	private string m_path_to_bs_hair; // "HAIR/cboard/" + num
	private Vector3 m_pos_gs_back_hair;
	private Vector3 m_pos_gs_front_hair;
	private Vector3 m_pos_bs_hair;
	private string isLocked;

	public DataFor_Hair(int num, Vector3 m_pos_gs_back_hair, Vector3 m_pos_gs_front_hair, Vector3 m_pos_bs_hair, string isLocked) {
		this.m_path_to_gs_back_hair = "HAIR/back/" + num;
		this.m_path_to_gs_front_hair = "HAIR/front/" + num;
		this.m_path_to_bs_hair = "HAIR/cboard/" + num;
		this.m_pos_gs_back_hair = m_pos_gs_back_hair;
		this.m_pos_gs_front_hair = m_pos_gs_front_hair;
		this.m_pos_bs_hair = m_pos_bs_hair;
		this.isLocked = isLocked;
	}

	/// <summary>
	/// Resources.Load returns null when nothing is at the path, and the as cast gives null if the
	/// asset is not a Sprite.
	/// </summary>
	public Sprite f_getSpriteForBackHair() {
		return Resources.Load (m_path_to_gs_back_hair, typeof(Sprite)) as Sprite;
	}

	public Sprite f_getSpriteForFrontHair() {
		return Resources.Load (m_path_to_gs_front_hair, typeof(Sprite)) as Sprite;
	}

	public Sprite f_getSpriteForCupBoard() {
		return Resources.Load (m_path_to_bs_hair, typeof(Sprite)) as Sprite;
	}

	public Vector3 f_getPositionSpriteForBackHair () {
		return m_pos_gs_back_hair;
	}

	public Vector3 f_getPositionSpriteForFrontHair () {
		return m_pos_gs_front_hair;
	}

	public Vector3 f_getPositionSpriteForCupBoard () {
		return m_pos_bs_hair;
	}

	/// <summary>
	/// Locked only when the flag is exactly "0"; any other string, including null, reads as
	/// unlocked.
	/// </summary>
	public bool isItLocked() {
		return isLocked == "0";
	}

	/// <summary>
	/// Writes "1", which isItLocked treats as unlocked.
	/// </summary>
	public void setUnlocked() {
		isLocked = "1";
	}

	public string getIsLocked() {
		return isLocked;
	}
}
