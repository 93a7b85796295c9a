/// <summary>
/// Background tracks by name; each value is an index into Audio.ml_clips_back, so scene n plays
/// clip n.
/// </summary>
public enum AUDIO {
	back_menu=Audio.clip_back_MainMenu,
	picsInBack=Audio.clip_back_ChooseLocation,
	zima=Audio.clip_back_Scene_2,
	rocks_zal=Audio.clip_back_Scene_3,
	kladovka=Audio.clip_back_Scene_4,
	office=Audio.clip_back_Scene_5,
	konferen_zal=Audio.clip_back_Scene_6
}
