/*
 * Picks the next locked item to reveal as a new thing and counts what is still locked. Static
 * indexButton, indexThing and currentScene keep the last pick. Girl.f_turnOnNewThing calls
 * proverka before turnedOn, and proverka turns the initial indexButton of -1 into 1 before
 * setIndexes searches from it.
 */
using UnityEngine;

public class NewThing : MonoBehaviour {
	public static int indexButton = -1;
	public static int indexThing = -1;
	public GameObject girlTaskObj;
	public GameObject obj;
	public Girl mc_girl;
	public CupBoard cupboard;
	public static int currentScene;
	private bool thingIsChosen;

	void Start () {}
	void Update () {}

	/// <summary>
	/// Walks the slots round-robin from the one after the last pick, e.g. with 8 slots 7 wraps to
	/// 0, takes the first slot this location's cupboard offers that has a locked item, and stops
	/// after a full circle.
	/// </summary>
	private void setIndexes() {
		int tempIndexButton = indexButton;
		while (true) {
			tempIndexButton++;
			if (tempIndexButton > mc_girl.ml_girl_items.Count - 1) {
				tempIndexButton = 0;
			}
			if (cupboard.md_maxi [View.m_currentScene].ContainsKey (tempIndexButton)) {
				if (tempIndexButton == Girl.b_hair_back || tempIndexButton == Girl.b_hair_front) {
					// Unlike Girl's helper, this returns -1 when nothing is locked, so -1 means
					// the slot has nothing new.
					indexThing = getCountOfNoneBlockedHair (mc_girl.db.ml_hair);
					if (indexThing != -1) {
						indexButton = tempIndexButton;
						currentScene = View.m_currentScene;
						// Each pick adds one to DB.numOfOpenClothes, which
						// Girl.f_ifCurrentDressedOn checks.
						DB.numOfOpenClothes++;
						thingIsChosen = true;
						break;
					}
				} else {
					indexThing = getCountOfNoneBlocked (mc_girl.db.md_girls_scenes [View.m_currentScene][tempIndexButton]);
					if (indexThing != -1) {
						indexButton = tempIndexButton;
						currentScene = View.m_currentScene;
						DB.numOfOpenClothes++;
						thingIsChosen = true;
						break;
					}
				}
			}
			if (tempIndexButton == indexButton) {
				break;
			}
		}
	}

	/// <summary>
	/// Counts locked items over every slot this location's cupboard offers; the shared hair list is
	/// counted once per hair slot present.
	/// </summary>
	public int proverka() {
		int cntOfBlockedThings = 0;
		if (indexButton == -1) {
			indexButton = 1;
		}
		int tempIndexButton = indexButton;
		while (true) {
			tempIndexButton++;
			if (tempIndexButton > mc_girl.ml_girl_items.Count - 1) {
				tempIndexButton = 0;
			}
			if (cupboard.md_maxi [View.m_currentScene].ContainsKey (tempIndexButton)) {
				if (tempIndexButton == Girl.b_hair_back || tempIndexButton == Girl.b_hair_front) {
					for (int i = 0; i < mc_girl.db.ml_hair.Count; i++) {
						if (mc_girl.db.ml_hair [i].isItLocked ()) {
							cntOfBlockedThings++;
						}
					}
				} else {
					for (int i = 0; i < mc_girl.db.md_girls_scenes [View.m_currentScene][tempIndexButton].Count; i++) {
						if (mc_girl.db.md_girls_scenes [View.m_currentScene][tempIndexButton] [i].isItLocked ()) {
							cntOfBlockedThings++;
						}
					}
				}
			}
			if (tempIndexButton == indexButton) {
				return cntOfBlockedThings;
			}
		}
	}

	private int getCountOfNoneBlocked(System.Collections.Generic.List<DataFor_Item> list){
		for (int i = 0; i < list.Count; i++) {
			if (list [i].isItLocked ()) {
				return i;
			}
		}
		return -1;
	}

	private int getCountOfNoneBlockedHair(System.Collections.Generic.List<DataFor_Hair> list){
		for (int i = 0; i < list.Count; i++) {
			if (list [i].isItLocked ()) {
				return i;
			}
		}
		return -1;
	}

	public void turnedOn() {
		obj.SetActive(true);
		setIndexes ();
	}

	public void turnedOff() {
		obj.SetActive(false);
		// The task figure stays visible only while more than one locked item remains.
		girlTaskObj.SetActive (proverka() > 1);
		// The cupboard animation plays only if setIndexes made a pick since the last close.
		if (thingIsChosen) {
			thingIsChosen = false;
			cupboard.f_showAnimationForNewOpenThing (indexButton, indexThing);
		}
	}
}
