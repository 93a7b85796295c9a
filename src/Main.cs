/*
 * Runs once at load, with no caller, and builds the game's whole object tree in code. It makes the
 * cameras, data, view and audio, then the ad and analytics object, then a hidden holder of card,
 * icon and star templates, then the screens in View.ml_parent_scenes order, then the girl with her
 * panels and popups. Every object comes from small helpers that build on each other: f_object
 * parents and places, f_sprite adds a sprite and, given a tag, a collider, and f_button and
 * f_carousel build on those two. Links to objects made later, such as each room's girl, cupboard
 * and fader, are set near the end, and the root is activated only after them. md_room_keys is read
 * twice: once for each room's category buttons and once for the slots the girl starts wearing
 * there.
 */
using UnityEngine;
using System.Collections.Generic;
using Ralvoro.Admob.Banner;
using Ralvoro.Admob.Inter;

/// <summary>
/// The start: builds in code the objects that the game's scene holds, under one inactive root,
/// wires them as the Inspector would, then activates the root so that each Awake sees its fields.
/// </summary>
public static class Main {
	/// <summary>
	/// Wardrobe categories (DB keys) of each room, scenes 2 to 7.
	/// </summary>
	private static readonly Dictionary<int, int[]> md_room_keys = new Dictionary<int, int[]> {
		{2, new[]{1, 2, 3, 4, 5}}, {3, new[]{2, 3, 4}}, {4, new[]{2, 3, 4, 5}},
		{5, new[]{2, 3, 4, 5, 6}}, {6, new[]{1, 2, 3, 4, 6}}, {7, new[]{1, 2, 3, 4, 5}}
	};

	/// <summary>
	/// Unity calls this by itself after the first scene loads, so nothing in the game calls
	/// f_Start.
	/// </summary>
	[RuntimeInitializeOnLoadMethod]
	public static void f_Start () {
		GameObject obj_root = new GameObject("Game");
		// The root is deactivated before any child exists, so no component added below wakes with
		// its fields still unset.
		obj_root.SetActive(false);
		Transform tr = obj_root.transform;

		// Both cameras sit at z -10, behind every sprite, whose z values run from 0 down to -9. An
		// orthographic size of 1 is half the visible height, so the view spans y -1 to 1, and the
		// 2-unit-tall background colliders fill it.
		GameObject obj_camera = f_object("Main Camera", tr, new Vector3(0f, 0f, -10f));
		obj_camera.tag = "MainCamera";
		obj_camera.AddComponent<Camera>().orthographicSize = 1f;
		// This second camera is handed to View at the end as mc_camera_sec.
		Camera mc_camera_sec = f_object("Photo Camera", tr, new Vector3(0f, 0f, -10f)).AddComponent<Camera>();
		mc_camera_sec.orthographicSize = 1f;

		DB mc_db = f_object("DB", tr, Vector3.zero).AddComponent<DB>();
		View mc_view = f_object("View", tr, Vector3.zero).AddComponent<View>();
		Audio mc_audio = f_object("Audio", tr, Vector3.zero).AddComponent<Audio>();
		mc_audio.au_back = f_object("Music", mc_audio.transform, Vector3.zero).AddComponent<AudioSource>();
		mc_audio.au_player = f_object("Sound", mc_audio.transform, Vector3.zero).AddComponent<AudioSource>();
		// Each clip is one second of mono sound (44100 samples at 44100 Hz). Eight are added, so
		// background indexes 0 to 7 are valid.
		for (int i = 0; i < 8; i++) {
			mc_audio.ml_clips_back.Add(AudioClip.Create("back_" + i, 44100, 1, 44100, false));
		}
		// The order of these names fixes each clip's index in ml_clips_player: push_button is 0
		// and push_button_other is 3.
		foreach (string _name in new[]{"push_button", "choose_dress", "all_right", "push_button_other"}) {
			mc_audio.ml_clips_player.Add(AudioClip.Create(_name, 44100, 1, 44100, false));
		}

		// The object must keep the name "ManagerGoogle": the ad plugin messages are delivered by
		// looking up an active object of that name. ManagerGoogle.Start also fetches GAB with
		// GetComponent, so GAB has to sit on this same object.
		GameObject obj_google = f_object("ManagerGoogle", tr, Vector3.zero);
		obj_google.AddComponent<Inter>();
		obj_google.AddComponent<Banner>();
		obj_google.AddComponent<GAB>();
		obj_google.AddComponent<GABBase>();
		obj_google.AddComponent<ManagerGoogle>();

		// Prefabs stay under an inactive holder, as assets outside the scene.
		Transform tr_prefabs = f_object("Prefabs", tr, Vector3.zero).transform;
		tr_prefabs.gameObject.SetActive(false);

		// The tag is not null, so f_sprite gives the card a collider the size of its sprite; the
		// lock below copies that size.
		GameObject obj_girl_card = f_sprite("Girl card", tr_prefabs, Vector3.zero, "GIRLS/card/0", "choose_girlloc");
		ChooseGirl_Item mc_girl_card = obj_girl_card.AddComponent<ChooseGirl_Item>();
		mc_girl_card.m_location = obj_girl_card.GetComponent<SpriteRenderer>();
		// A lock's collider covers its whole card, so a tap on a locked card reaches no card.
		mc_girl_card.obj_button = f_sprite("Lock", obj_girl_card.transform, new Vector3(0f, 0.1f, -0.1f), "UI/lock", "Untagged");
		mc_girl_card.obj_button.GetComponent<BoxCollider>().size = obj_girl_card.GetComponent<BoxCollider>().size;
		// The lock sits 0.1 above the card, so moving its box center down by 0.1 centers the box
		// on the card's own origin.
		mc_girl_card.obj_button.GetComponent<BoxCollider>().center = new Vector3(0f, -0.1f, 0f);
		// A null tag means no collider, so the progress bar never takes a tap meant for the card.
		mc_girl_card.progress_bar = f_sprite("Progress", obj_girl_card.transform, new Vector3(0f, -0.3f, -0.1f), "LOCK/0", null).GetComponent<SpriteRenderer>();

		GameObject obj_map_card = f_sprite("Map card", tr_prefabs, Vector3.zero, "MAPS/0", "choose_location");
		ChooseLocation_Item mc_map_card = obj_map_card.AddComponent<ChooseLocation_Item>();
		mc_map_card.m_location = obj_map_card.GetComponent<SpriteRenderer>();
		// The map card's lock sits at the card's origin, so its box needs no center shift. It also
		// starts hidden, unlike the girl card's lock.
		mc_map_card.obj_button = f_sprite("Lock", obj_map_card.transform, new Vector3(0f, 0f, -0.1f), "UI/lock", "Untagged");
		mc_map_card.obj_button.GetComponent<BoxCollider>().size = obj_map_card.GetComponent<BoxCollider>().size;
		mc_map_card.obj_button.SetActive(false);

		GameObject obj_cupboard_item = f_object("Wardrobe item", tr_prefabs, Vector3.zero);
		obj_cupboard_item.tag = "obj_cupboard_item";
		obj_cupboard_item.AddComponent<CupBoard_Item>().m_spr = obj_cupboard_item.AddComponent<SpriteRenderer>();

		GameObject obj_icon = f_object("Floating icon", tr_prefabs, Vector3.zero);
		obj_icon.AddComponent<Ani_Item>().m_spr = obj_icon.AddComponent<SpriteRenderer>();

		GameObject obj_star = f_object("Star", tr_prefabs, Vector3.zero);
		GameObject obj_star_sprite = f_object("Sprite", obj_star.transform, Vector3.zero);
		obj_star_sprite.SetActive(false);
		// The star's visible sprite is a child that starts inactive, while the star object itself
		// stays active.
		obj_star.AddComponent<StarsAnime_Item>().spr_render = obj_star_sprite.AddComponent<SpriteRenderer>();

		// Screens, in the order of View.ml_parent_scenes: 0 menu, 1 location, 2 to 7 rooms, 8 girl.
		MainMenu mc_mainmenu = f_object("MainMenu", tr, Vector3.zero).AddComponent<MainMenu>();
		Transform tr_menu = mc_mainmenu.transform;
		string[] ml_menu = {"Play", "Site", "Rate", "Sound"};
		Vector3[] ml_menu_pos = {new Vector3(0f, 0.2f, -2f), new Vector3(-0.6f, -0.6f, -2f), new Vector3(0f, -0.6f, -2f), new Vector3(0.6f, -0.6f, -2f)};
		for (int i = 0; i < ml_menu.Length; i++) {
			// Each item's m_index is its position in ml_menu: Play 0, Site 1, Rate 2, Sound 3.
			// Only the Sound item starts with the sound_on sprite.
			f_sprite(ml_menu[i], tr_menu, ml_menu_pos[i], i == 3 ? "UI/sound_on" : "UI/button", "main_menu").AddComponent<MainMenu_Item>().m_index = i;
		}
		// The order matters: index 0 holds the sound-on sprite and index 1 the sound-off sprite.
		mc_mainmenu.ml_but_sound.Add(f_load("UI/sound_on"));
		mc_mainmenu.ml_but_sound.Add(f_load("UI/sound_off"));
		// Login and logout share one position, so they overlap on screen.
		mc_mainmenu.obj_fbInit = f_sprite("Facebook login", tr_menu, new Vector3(1.2f, 0.8f, -2f), "UI/facebook", null);
		mc_mainmenu.obj_fbExit = f_sprite("Facebook logout", tr_menu, new Vector3(1.2f, 0.8f, -2f), "UI/facebook", null);
		mc_mainmenu.obj_WallPost = f_sprite("Facebook wall post", tr_menu, new Vector3(0.9f, 0.8f, -2f), "UI/facebook", null);
		// This runs before the root is active, so it comes ahead of MainMenu's own Awake and
		// Start.
		mc_mainmenu.f_changeStatusFB(false);
		mc_mainmenu.mc_audio = mc_audio;
		mc_mainmenu.mc_view = mc_view;

		ChooseLocation mc_choose_location = f_object("ChooseLocation", tr, Vector3.zero).AddComponent<ChooseLocation>();
		// The carousel's scroll transform is written straight into m_scroll, then also given to
		// obj_scroll.
		f_carousel(mc_choose_location.transform, out mc_choose_location.m_scroll);
		mc_choose_location.obj_scroll = mc_choose_location.m_scroll;
		mc_choose_location.obj_location = obj_map_card;
		mc_choose_location.m_lock = f_load("UI/lock");
		mc_choose_location.m_1_day = f_load("UI/1_day");
		mc_choose_location.m_2_days = f_load("UI/2_days");
		// Six map sprites, MAPS/0 to MAPS/5, are loaded, one more than the template card's own
		// MAPS/0.
		for (int i = 0; i < 6; i++) {
			mc_choose_location.ml_spr_locations.Add(f_load("MAPS/" + i));
		}
		mc_choose_location.mc_view = mc_view;
		mc_choose_location.mc_audio = mc_audio;

		mc_view.ml_parent_scenes.Add(mc_mainmenu);
		mc_view.ml_parent_scenes.Add(mc_choose_location);
		List<Scene> ml_rooms = new List<Scene>();
		// Rooms are added for _scene 2 through 7, right after the menu and the location screen.
		// Each room's index in ml_parent_scenes therefore equals its scene number, which is also
		// its key in md_room_keys.
		for (int _scene = 2; _scene < 8; _scene++) {
			Scene mc_room = f_object("Room " + _scene, tr, Vector3.zero).AddComponent<Scene>();
			// The hair button always comes first, and every category button carries its DB key as
			// m_index.
			List<int> ml_buttons = new List<int>{Scene.m_but_hair};
			ml_buttons.AddRange(md_room_keys[_scene]);
			for (int i = 0; i < ml_buttons.Count; i++) {
				// Each button sits 0.3 below the one before. Room 2 has six buttons: hair at y
				// 0.75 and the last at 0.75 - 0.3 * 5 = -0.75.
				f_button("Category " + ml_buttons[i], mc_room.transform, new Vector3(-1.1f, 0.75f - 0.3f * i, -2f), ml_buttons[i]);
			}
			f_button("Back", mc_room.transform, new Vector3(-1.35f, 0.9f, -2f), Scene.m_but_back).gameObject.AddComponent<Autoborder>().me_autoborder = Autoborder.Border.Left;
			f_button("Photo", mc_room.transform, new Vector3(0.3f, 0.85f, -2f), Scene.m_but_photo);
			mc_room.mc_view = mc_view;
			mc_room.mc_db = mc_db;
			mc_room.mc_audio = mc_audio;
			ml_rooms.Add(mc_room);
			mc_view.ml_parent_scenes.Add(mc_room);
		}

		// The girl chooser is added after the six rooms, so it lands at index 8.
		ChooseGirl mc_choose_girl = f_object("ChooseGirl", tr, Vector3.zero).AddComponent<ChooseGirl>();
		f_carousel(mc_choose_girl.transform, out mc_choose_girl.m_scroll);
		mc_choose_girl.obj_scroll = mc_choose_girl.m_scroll;
		mc_choose_girl.obj_location = obj_girl_card;
		for (int i = 0; i < 5; i++) {
			mc_choose_girl.ml_spr_locations.Add(f_load("GIRLS/card/" + i));
			mc_choose_girl.ml_sprites_head.Add(f_load("GIRLS/head/" + i));
			mc_choose_girl.ml_sprites_body.Add(f_load("GIRLS/body/" + i));
		}
		mc_choose_girl.mc_view = mc_view;
		mc_choose_girl.mc_audio = mc_audio;
		mc_view.ml_parent_scenes.Add(mc_choose_girl);

		// The girl: the big figure in the rooms, and the small target figure beside it.
		Girl mc_girl = f_object("Girl", tr, Vector3.zero).AddComponent<Girl>();
		mc_girl.obj_girl = f_object("Figure", mc_girl.transform, Vector3.zero);
		mc_girl.obj_back_girl = f_sprite("Target frame", mc_girl.transform, new Vector3(0.35f, -0.35f, -2.9f), "UI/frame", null);
		mc_girl.obj_girl_back = f_object("Target", mc_girl.transform, Vector3.zero);
		// These four renderers belong to ChooseGirl but live under the girl's two figures. In each
		// figure the head sits 0.5 above the body.
		mc_choose_girl.big_body = f_sprite("Body", mc_girl.obj_girl.transform, new Vector3(0f, 0f, -0.2f), "GIRLS/body/0", null).GetComponent<SpriteRenderer>();
		mc_choose_girl.big_head = f_sprite("Head", mc_girl.obj_girl.transform, new Vector3(0f, 0.5f, -0.2f), "GIRLS/head/0", null).GetComponent<SpriteRenderer>();
		mc_choose_girl.small_body = f_sprite("Body", mc_girl.obj_girl_back.transform, new Vector3(0f, 0f, -0.2f), "GIRLS/body/0", null).GetComponent<SpriteRenderer>();
		mc_choose_girl.small_head = f_sprite("Head", mc_girl.obj_girl_back.transform, new Vector3(0f, 0.5f, -0.2f), "GIRLS/head/0", null).GetComponent<SpriteRenderer>();
		// Both lists get their slots in slot order, so a list index equals the slot number passed
		// to f_girl_item.
		for (int _slot = 0; _slot < 8; _slot++) {
			mc_girl.ml_girl_items.Add(f_girl_item("Slot " + _slot, mc_girl.obj_girl.transform, _slot));
			mc_girl.ml_girl_back_items.Add(f_girl_item("Slot " + _slot, mc_girl.obj_girl_back.transform, _slot));
		}
		for (int i = 0; i < 6; i++) {
			mc_girl.ml_vectors.Add(new Vector3(-0.5f, 0.1f, -1.3f));
		}
		for (int i = 0; i < 4; i++) {
			mc_girl.ml_stars.Add(f_load("STARS/girl/" + i));
		}
		mc_girl.m_star_sprren = f_object("Sparkle", mc_girl.obj_girl.transform, new Vector3(0f, 0f, -1.5f)).AddComponent<SpriteRenderer>();
		mc_girl.db = mc_db;
		mc_girl.mc_audio = mc_audio;
		mc_girl.mc_view = mc_view;

		CupBoard mc_cupboard = f_object("CupBoard", tr, Vector3.zero).AddComponent<CupBoard>();
		mc_cupboard.obj_cupboard = f_object("Panel", mc_cupboard.transform, new Vector3(1.8f, 0f, 0f));
		// The panel sits at x 1.8, and its background is offset by -0.8, so it is centered at x
		// 1.0. Its 0.9 width covers x 0.55 to 1.45 and its height covers the full 2 units.
		f_collider("Background", mc_cupboard.obj_cupboard.transform, new Vector3(-0.8f, 0f, 0f), new Vector3(0.9f, 2f, 0.2f));
		// The scroll starts at the panel's top edge, y 1.
		mc_cupboard.tr_scroll = f_object("Scroll", mc_cupboard.obj_cupboard.transform, new Vector3(-0.8f, 1f, -0.2f)).transform;
		mc_cupboard.obj_cupboard_item = obj_cupboard_item;
		mc_cupboard.db = mc_db;
		mc_cupboard.mc_girl = mc_girl;

		Anime mc_anime = f_object("Anime", tr, Vector3.zero).AddComponent<Anime>();
		mc_anime.par_trans = f_object("Icons", mc_anime.transform, new Vector3(-0.9f, -0.6f, -3f)).transform;
		mc_anime.obj_game = obj_icon;
		// List i receives ANIME/i, so ml_anime_dom gets ANIME/0 and ml_anime_konferenc_zal gets
		// ANIME/5.
		List<Sprite>[] ml_anime = {mc_anime.ml_anime_dom, mc_anime.ml_anime_zima, mc_anime.ml_anime_rock_zal, mc_anime.ml_anime_kladovka, mc_anime.ml_anime_office, mc_anime.ml_anime_konferenc_zal};
		for (int i = 0; i < ml_anime.Length; i++) {
			ml_anime[i].Add(f_load("ANIME/" + i));
		}

		StarsAnime mc_stars_anime = f_object("StarsAnime", tr, Vector3.zero).AddComponent<StarsAnime>();
		mc_stars_anime.obj_game = obj_star;
		mc_stars_anime.stars.Add(f_load("STARS/0"));
		mc_stars_anime.stars.Add(f_load("STARS/1"));
		mc_cupboard.mc_stars_anime = mc_stars_anime;

		Task mc_task = f_object("Task", tr, Vector3.zero).AddComponent<Task>();
		mc_task.obj_task = f_object("Popup", mc_task.transform, new Vector3(0f, 0f, -4f));
		f_collider("Background", mc_task.obj_task.transform, new Vector3(0f, 0f, 0.5f), new Vector3(3f, 2f, 0.2f));
		mc_task.obj_close = f_button("Close", mc_task.obj_task.transform, new Vector3(1.3f, 0.85f, -0.1f), 25).gameObject;
		mc_task.obj_facebook = f_button("Facebook", mc_task.obj_task.transform, new Vector3(0.4f, -0.8f, -0.1f), 26).gameObject;
		mc_task.obj_photo = f_button("Photo", mc_task.obj_task.transform, new Vector3(0f, -0.8f, -0.1f), 27).gameObject;
		// The Facebook state is set while the popup is still visible. The popup is then hidden,
		// but the Task component itself stays active.
		mc_task.f_changeStatusFB(true);
		mc_task.obj_task.SetActive(false);
		mc_task.mc_girl = mc_girl;
		mc_task.mc_view = mc_view;

		NewThing mc_new_thing = f_object("NewThing", tr, Vector3.zero).AddComponent<NewThing>();
		// The popup sits at z -5, in front of the task popup at -4, and starts hidden.
		mc_new_thing.obj = f_sprite("Popup", mc_new_thing.transform, new Vector3(0f, 0f, -5f), "UI/new_thing", "new_thing");
		mc_new_thing.obj.SetActive(false);
		mc_new_thing.girlTaskObj = f_sprite("Task mark", mc_girl.obj_back_girl.transform, new Vector3(0.3f, 0.4f, -0.1f), "UI/task", null);
		mc_new_thing.mc_girl = mc_girl;
		mc_new_thing.cupboard = mc_cupboard;

		// The rating prompt is its own object: Ocenka shows and hides itself.
		Ocenka mc_ocenka = f_object("Ocenka", tr, new Vector3(0f, 0f, -6f)).AddComponent<Ocenka>();
		// obj_ocenka is the component's own object. Hiding it at the end also deactivates Ocenka,
		// so in Unity its Awake waits until the prompt is first shown.
		mc_ocenka.obj_ocenka = mc_ocenka.gameObject;
		f_collider("Background", mc_ocenka.transform, new Vector3(0f, 0f, 0.5f), new Vector3(3f, 2f, 0.2f));
		mc_ocenka.spr_nadpis = f_sprite("Label", mc_ocenka.transform, new Vector3(0f, 0.3f, -0.1f), "OCENKA/eng", null).GetComponent<SpriteRenderer>();
		// The eight labels are loaded in this order, with eng last, and eng is also the label
		// shown at first.
		foreach (string _lang in new[]{"deu", "fra", "ind", "ita", "por", "ru", "spa", "eng"}) {
			mc_ocenka.ml_nadpisi.Add(f_load("OCENKA/" + _lang));
		}
		f_sprite("Later", mc_ocenka.transform, new Vector3(-0.4f, -0.4f, -0.1f), "UI/button", "ocenka").AddComponent<Button_Item>().m_index = 158;
		f_sprite("Now", mc_ocenka.transform, new Vector3(0.4f, -0.4f, -0.1f), "UI/button", "ocenka").AddComponent<Button_Item>().m_index = 159;
		mc_ocenka.mc_view = mc_view;
		mc_ocenka.mc_chooselocation = mc_choose_location;
		mc_ocenka.gameObject.SetActive(false);
		mc_choose_location.mc_ocenka = mc_ocenka;

		// At z -9 the fader is nearer the camera (-10) than every other sprite, so it covers the
		// whole screen when shown.
		C_Fader mc_fader = f_sprite("Fader", tr, new Vector3(0f, 0f, -9f), "UI/fader", null).AddComponent<C_Fader>();
		mc_fader.m_spRen = mc_fader.GetComponent<SpriteRenderer>();
		mc_fader.mc_girl = mc_girl;
		mc_fader.gameObject.SetActive(false);

		f_sprite("Ads background", tr, new Vector3(0f, -0.9f, -0.5f), "UI/ads_bg", null).AddComponent<C_Ads_Bg_AutoSize>();

		// These links point at objects that only exist after the rooms were built, so they are set
		// here rather than in the room loop.
		foreach (Scene mc_room in ml_rooms) {
			mc_room.mc_girl = mc_girl;
			mc_room.mc_cupboard = mc_cupboard;
			mc_room.mc_fader = mc_fader;
		}
		mc_girl.mc_task = mc_task;
		mc_girl.mc_anime = mc_anime;
		mc_girl.mc_new_thing = mc_new_thing;
		mc_girl.mc_cupboard = mc_cupboard;
		mc_girl.mc_fader = mc_fader;
		mc_view.mc_choose_location = mc_choose_location;
		mc_view.mc_choose_girl = mc_choose_girl;
		mc_view.mc_cupboard = mc_cupboard;
		mc_view.mc_girl = mc_girl;
		mc_view.mc_task = mc_task;
		mc_view.mc_audio = mc_audio;
		mc_view.mc_mainmenu = mc_mainmenu;
		mc_view.mc_camera_sec = mc_camera_sec;
		mc_view.mc_ocenka = mc_ocenka;

		// Only now do the components under the root wake, with every field above already set. Any
		// link moved below this line would still be unset during Awake.
		obj_root.SetActive(true);
	}

	private static GameObject f_object (string _name, Transform _parent, Vector3 _position) {
		GameObject obj = new GameObject(_name);
		// The parent is set first, so the position and scale that follow are local to it. Setting
		// a parent keeps the world scale, which is why localScale is reset to one afterwards.
		obj.transform.parent = _parent;
		obj.transform.localPosition = _position;
		obj.transform.localScale = Vector3.one;
		return obj;
	}

	private static Sprite f_load (string _path) {
		// The as cast gives null for a missing path or for an asset that is not a Sprite, and the
		// renderer then shows nothing.
		return Resources.Load(_path, typeof(Sprite)) as Sprite;
	}

	/// <summary>
	/// An object with a sprite; with a tag, it also takes a collider the size of the sprite.
	/// </summary>
	private static GameObject f_sprite (string _name, Transform _parent, Vector3 _position, string _sprite, string _tag) {
		GameObject obj = f_object(_name, _parent, _position);
		// The sprite is assigned before the collider is added, so the BoxCollider takes its size
		// from the sprite's bounds.
		obj.AddComponent<SpriteRenderer>().sprite = f_load(_sprite);
		if (_tag != null) {
			obj.tag = _tag;
			obj.AddComponent<BoxCollider>();
		}
		return obj;
	}

	private static Button_Item f_button (string _name, Transform _parent, Vector3 _position, int _index) {
		// Every button shares the same sprite and the "button" tag, so m_index is all that tells
		// them apart.
		Button_Item mc_item = f_sprite(_name, _parent, _position, "UI/button", "button").AddComponent<Button_Item>();
		mc_item.m_index = _index;
		return mc_item;
	}

	private static void f_collider (string _name, Transform _parent, Vector3 _position, Vector3 _size) {
		// The object has no renderer, so it is an invisible box that only catches hits.
		f_object(_name, _parent, _position).AddComponent<BoxCollider>().size = _size;
	}

	/// <summary>
	/// A carousel: a background collider behind its cards (a drag starts only on a hit), the
	/// scroll that holds the cards, and the back button.
	/// </summary>
	private static void f_carousel (Transform _screen, out Transform _scroll) {
		f_collider("Background", _screen, Vector3.zero, new Vector3(3f, 2f, 0.2f));
		_scroll = f_object("Scroll", _screen, Vector3.zero).transform;
		// A carousel's back button always carries index 0.
		f_button("Back", _screen, new Vector3(-1.3f, 0.85f, -2f), 0);
	}

	/// <summary>
	/// One slot of the girl, with a flag for each room 2 to 7: hair is worn everywhere, a piece
	/// where the room has its category; room 5 starts in top and bottom rather than the dress.
	/// </summary>
	private static Girl_Item f_girl_item (string _name, Transform _parent, int _slot) {
		GameObject obj = f_object(_name, _parent, Vector3.zero);
		Girl_Item mc_item = obj.AddComponent<Girl_Item>();
		mc_item.m_spr_ren = obj.AddComponent<SpriteRenderer>();
		for (int _scene = 2; _scene < 8; _scene++) {
			// Slot numbers are matched against DB keys. If slot 5 is neither hair nor the dress,
			// its flags for rooms 2 to 7 are true, false, true, true, false, true. Slots 0 and 7
			// appear in no key list, so they start worn only if they are hair slots.
			bool _worn = _slot == Girl.b_hair_back || _slot == Girl.b_hair_front
				|| (System.Array.IndexOf(md_room_keys[_scene], _slot) >= 0 && !(_scene == 5 && _slot == Girl.d_dress));
			// Both lists get the same six flags: index 0 is room 2 and index 5 is room 7.
			mc_item.ml_items_on_start_location.Add(_worn);
			mc_item.ml_items_current_locations.Add(_worn);
		}
		return mc_item;
	}
}
