// One short test a job (../shared/JOBS.md), through Main and the player's commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own Game inside a using declaration, so it is disposed when the method
/// returns. Assertions read the game's Output log, its Show and Line text dumps, its Prefs and any
/// static fields it leaves set. Line returns null when nothing matches. Patterns end with a space
/// so a name matches whole: "card/1 " does not also match "card/13 ".
/// </summary>
public class JobTests
{
	[Fact]
	public void Job1_Launch_ShowsTheMenuWithItsMusicAndStartsTheServices()
	{
		using var game = new Game();
		game.Run("wait 0.1");
		Assert.Contains("index=0", game.Output);
		// startServ must appear on the first launch; after Play stores Serv as "1", the restarted
		// game at the end expects no startServ.
		Assert.Contains("startServ", game.Output);
		Assert.Contains("Inited Inter", game.Output);
		Assert.Contains("_Banner_Inited", game.Output);
		Assert.Contains("audio Game/Audio/Music clip=back_0", game.Show());
		Assert.NotNull(game.Line("Game/MainMenu/Play "));
		game.Tap("MainMenu/Play ");
		Assert.Equal("1", game.Prefs["Serv"]);
		// Restart gives a second game, which the test disposes on its own, so its Output holds
		// only that launch.
		using var again = game.Restart();
		Assert.DoesNotContain("startServ", again.Output);
	}

	[Fact]
	public void Job2_MainMenu_PlaySoundRateSiteAndEscape()
	{
		using var game = new Game();
		// With sound off, the button's sprite switches and Show lists no music source until Sound
		// is tapped again.
		game.Tap("MainMenu/Sound ");
		Assert.Contains("sprite=UI/sound_off", game.Line("MainMenu/Sound "));
		Assert.DoesNotContain("audio Game/Audio/Music", game.Show());
		game.Run("wait 1.1");
		game.Tap("MainMenu/Rate ");
		// Rate is tapped while sound is still off, so no audio line is expected even though a
		// button was pressed.
		Assert.DoesNotContain("audio ", game.Show());
		Assert.Contains("OpenURL market://details?id=com.ralvoro.dressup", game.Output);
		game.Tap("MainMenu/Site ");
		Assert.Contains("OpenURL market://search?q=pub:", game.Output);
		game.Tap("MainMenu/Sound ");
		Assert.Contains("sprite=UI/sound_on", game.Line("MainMenu/Sound "));
		Assert.Contains("audio Game/Audio/Music clip=back_0", game.Show());
		// Play leads to index 8, the girl choice; the first Escape returns to the menu (index 0,
		// as in Job3) and the second sets Player.m_quit.
		game.Tap("MainMenu/Play ");
		Assert.Contains("index=8", game.Output);
		game.Run("key Escape", "key Escape");
		Assert.True(Player.m_quit);
	}

	[Fact]
	public void Job3_ChooseGirl_DragSnapsTapChoosesLocksShowProgress()
	{
		// The prefs string seeds a saved int before launch; with 27 open clothes the choice screen
		// shows the LOCK/13 progress sprite.
		using var game = new Game(prefs: "numOfOpenClothes int 27");
		game.Tap("MainMenu/Play ");
		Assert.Contains("sprite=LOCK/13 ", game.Show());
		// A tap off the cards after a fast drag leaves the snapped card where it is.
		game.Run("drag 700 320 300 320", "wait 2", "tap 480 600", "wait 2");
		// x=480 is the horizontal centre of the 960-wide screen that the analytics hit reports.
		Assert.Contains("at=480,128", game.Line("sprite=GIRLS/card/1 "));
		// Tapping a card that is not centred only swaps the big preview head and opens no
		// location; tapping the centred card opens index 1.
		game.Tap("sprite=GIRLS/card/2 ");
		Assert.DoesNotContain("index=1", game.Output);
		var chooseGirl = game.Find<ChooseGirl>("ChooseGirl");
		Assert.Equal("GIRLS/head/2", chooseGirl.big_head.sprite.name);
		game.Tap("sprite=GIRLS/card/1 ");
		Assert.Contains("index=1", game.Output);
		Assert.Equal("GIRLS/head/1", chooseGirl.big_head.sprite.name);
		Assert.Equal("GIRLS/body/1", chooseGirl.small_body.sprite.name);
		game.Tap("ChooseLocation/Back ");
		game.Tap("ChooseGirl/Back ");
		// Writing the static field changes the count in the running game, so no restart is needed
		// before Play is tapped again.
		DB.numOfOpenClothes = 28;
		game.Tap("MainMenu/Play ");
		Assert.Contains("at=480,128", game.Line("sprite=GIRLS/card/3 "));
		game.Run("wait 3.5");
		// After the wait, no lock remains at the centre and the count has risen from 28 to 30.
		Assert.DoesNotContain("sprite=UI/lock at=480", game.Show());
		Assert.Equal(30, DB.numOfOpenClothes);
		// Card 4 stays locked: a tap on its corner, off the lock's sprite, does not open it.
		game.Run("drag 700 320 300 320", "wait 2", "tap 590 280", "wait 1");
		// The scene stays at index 8, the girl choice, until Escape returns to the menu.
		Assert.Equal("index=8", game.Scene);
		game.Run("key Escape");
		Assert.Equal("index=0", game.Scene);
	}

	[Fact]
	public void Job4_ChooseLocation_MapsLockedByDaysAndTheTapOpensTheRoom()
	{
		// DayTodayY2 is placed eight days before today; as the day-lock theory in PartTests
		// expects for 7 days, only the 1_day lock remains and 2_days is gone.
		using var game = new Game(prefs: "DayTodayY2 int " + (View.f_GetDayNow() - 8));
		game.Tap("MainMenu/Play ");
		game.Tap("sprite=GIRLS/card/0 ");
		Assert.Single(game.Show().Split('\n'), l => l.Contains("sprite=UI/1_day "));
		Assert.DoesNotContain("sprite=UI/2_days ", game.Show());
		game.Run("drag 700 320 300 320", "wait 1");
		game.Tap("sprite=MAPS/1 ");
		Assert.Contains("index=3", game.Output);
		Assert.Contains("audio Game/Audio/Music clip=back_3", game.Show());
		game.Tap("Room 3/Back ");
		Assert.Equal("index=1", game.Scene);
		// Four more swipes bring the map with the 1_day lock to the centre, x=480, y=288; tapping
		// it leaves the scene at index 1.
		for (int i = 0; i < 4; i++) game.Run("drag 700 320 300 320", "wait 1");
		Assert.Contains("sprite=UI/1_day at=480,288", game.Show());
		game.Run("tap 620 200", "wait 1");
		Assert.Equal("index=1", game.Scene);
		// Escape from the location screen goes back to the girl choice, index 8, not to the menu.
		game.Run("key Escape");
		Assert.Equal("index=8", game.Scene);
	}

	[Fact]
	public void Job5_RatingPrompt_LabelByLanguageLaterAndNow()
	{
		// The language picks the prompt's label sprite; German gives OCENKA/deu.
		using var game = new Game(language: "German");
		game.Tap("MainMenu/Play ");
		game.Tap("sprite=GIRLS/card/0 ");
		for (int i = 0; i < 2; i++) game.Run("drag 700 320 300 320", "wait 1");
		// A press on the lock that drags its map to the centre opens no prompt.
		game.Run("drag 940 288 540 288", "wait 1");
		Assert.Null(game.Line("Ocenka/"));
		// The map tagged rating opens the Ocenka prompt; Later closes it and leaves the rating map
		// in place.
		game.Tap("tag=rating ");
		Assert.Contains("sprite=OCENKA/deu ", game.Line("Ocenka/Label "));
		game.Tap("Ocenka/Later ");
		Assert.Null(game.Line("Ocenka/"));
		game.Run("wait 0.1");
		// The tap on Later, after fast drags, leaves the maps where they are.
		Assert.Contains("at=480,288", game.Line("tag=rating "));
		game.Tap("tag=rating ");
		// Escape while the prompt is open only closes the prompt; the scene stays at index 1.
		game.Run("key Escape");
		Assert.Null(game.Line("Ocenka/"));
		Assert.Equal("index=1", game.Scene);
		game.Run("wait 0.1");
		game.Tap("tag=rating ");
		// Now stores SetRating as "1", opens the market page and removes the rating map, after
		// which another map opens its room (index 5).
		game.Tap("Ocenka/Now ");
		Assert.Null(game.Line("Ocenka/"));
		Assert.Null(game.Line("tag=rating "));
		Assert.Equal("1", game.Prefs["SetRating"]);
		Assert.Contains("OpenURL market://details?id=com.ralvoro.dressup", game.Output);
		game.Run("wait 0.1");
		game.Tap("sprite=MAPS/3 ");
		Assert.Equal("index=5", game.Scene);
	}

	[Fact]
	public void Job6_DressingRoom_WardrobeCategoriesScrollAndDressing()
	{
		using var game = new Game();
		game.EnterRoom();
		Assert.Contains("index=2", game.Output);
		// A locked wardrobe item is drawn black (color=0,0,0,1); an unlocked one has no color
		// field.
		Assert.Contains("color=0,0,0,1", game.Line("sprite=HAIR/cboard/5 "));
		Assert.DoesNotContain("color", game.Line("sprite=HAIR/cboard/4 "));
		game.Tap("sprite=HAIR/cboard/3 ");
		Assert.Contains("oneshot=choose_dress", game.Show());
		// One hair pick fills two slots: the front sprite in slot 7 and the back sprite in slot 0.
		Assert.Contains("sprite=HAIR/front/3 ", game.Line("Girl/Figure/Slot 7 "));
		Assert.Contains("sprite=HAIR/back/3 ", game.Line("Girl/Figure/Slot 0 "));
		Transform scroll = game.Find<CupBoard>("CupBoard").tr_scroll;
		// The scroll stays between 1 and 7.95; an upward drag of 3000 stops at 7.95 and a downward
		// one at 1.
		game.Run("drag 800 100 800 600");
		Assert.True(scroll.localPosition.y > 1f && scroll.localPosition.y <= 7.95f);
		game.Run("drag 800 100 800 3000");
		Assert.Equal(7.95f, scroll.localPosition.y, 3);
		game.Run("drag 800 600 800 -3000");
		Assert.Equal(1f, scroll.localPosition.y, 3);
		game.Tap("Room 2/Category 5 ");
		Assert.Contains("sprite=0_DOM/dress/0 ", game.Show());
		Assert.DoesNotContain("sprite=HAIR/cboard/", game.Show());
		// A dress in slot 5 clears slots 4 and 3, the top and bottom; wearing a top in slot 4
		// later puts down/0 in slot 3 and empties slot 5.
		game.Tap("tag=obj_cupboard_item sprite=0_DOM/dress/1 ");
		Assert.Contains("sprite=0_DOM/dress/1 ", game.Line("Girl/Figure/Slot 5 "));
		Assert.Null(game.Line("Girl/Figure/Slot 4 "));
		Assert.Null(game.Line("Girl/Figure/Slot 3 "));
		game.Tap("Room 2/Category 4 ");
		game.Run("wait 1.1");
		// up/4 is expected to change nothing and play no choose_dress sound.
		game.Tap("tag=obj_cupboard_item sprite=0_DOM/up/4 ");
		Assert.Null(game.Line("Girl/Figure/Slot 4 "));
		Assert.DoesNotContain("oneshot=choose_dress", game.Show());
		game.Tap("tag=obj_cupboard_item sprite=0_DOM/up/2 ");
		Assert.Contains("sprite=0_DOM/up/2 ", game.Line("Girl/Figure/Slot 4 "));
		Assert.Contains("sprite=0_DOM/down/0 ", game.Line("Girl/Figure/Slot 3 "));
		Assert.Null(game.Line("Girl/Figure/Slot 5 "));
		game.Run("key Escape");
		Assert.Equal("index=1", game.Scene);
	}

	/// <summary>Puts on each piece of the target shown on the small figure, through the wardrobe.</summary>
	static void WearTarget(Game game)
	{
		// Slot 0 is skipped because the hair back follows the front in slot 7, as Job6 shows.
		// Slots with no target line are passed over.
		foreach (int slot in new[] { 7, 1, 2, 3, 4, 5, 6 })
		{
			string target = game.Line("Girl/Target/Slot " + slot + " ");
			if (target == null) continue;
			// The target figure shows hair as a front sprite while the wardrobe uses cboard, e.g.
			// "sprite=HAIR/front/3" becomes "sprite=HAIR/cboard/3"; a sprite without "front" stays
			// the same.
			string sprite = target.Split(' ').First(w => w.StartsWith("sprite=")).Replace("front", "cboard");
			// Category buttons are numbered like the slots, so the slot picks the wardrobe tab.
			game.Tap("Category " + slot + " ");
			game.Tap("tag=obj_cupboard_item " + sprite + " ");
		}
	}

	[Fact]
	public void Job7_Task_PopupShowsTheTargetAndWearingItOffersANewItem()
	{
		using var game = new Game();
		game.EnterRoom();
		game.Tap("Room 2/Photo ");
		game.Run("wait 1.5");
		Assert.NotNull(game.Line("Task/Popup/Close "));
		// The target head is 96x96 while the popup is open and shrinks to 58x58 after Close.
		Assert.Contains("size=96x96", game.Line("Girl/Target/Head "));
		game.Tap("Task/Popup/Close ");
		Assert.Null(game.Line("Task/Popup/"));
		Assert.Contains("size=58x58", game.Line("Girl/Target/Head "));
		WearTarget(game);
		// Wearing the whole target is followed in turn by a floating icon, a sparkle on the figure
		// after 0.3 s and the NewThing popup about 1.5 s later.
		Assert.NotNull(game.Line("Floating icon(Clone) "));
		game.Run("wait 0.3");
		Assert.NotNull(game.Line("Girl/Figure/Sparkle "));
		game.Run("wait 1.5");
		Assert.NotNull(game.Line("NewThing/Popup "));
	}

	[Fact]
	public void Job8_NewItem_UnlocksTheNextItemSavesItAndSetsANewTask()
	{
		using var game = new Game();
		game.EnterRoom();
		// The target lines are kept as one string before dressing, so the last assertion can check
		// that a new task was set.
		string before = string.Join("\n", game.Show().Split('\n').Where(l => l.Contains("Girl/Target/Slot")));
		WearTarget(game);
		game.Run("wait 2");
		game.Tap("NewThing/Popup ");
		Assert.Null(game.Line("NewThing/Popup "));
		Assert.NotNull(game.Line("Star(Clone)/Sprite "));
		// The newly unlocked dress/4 is drawn black (color=0) at first and shows normally once the
		// 3 s star effect has ended.
		Assert.Contains("color=0", game.Line("sprite=0_DOM/dress/4 "));
		game.Run("wait 3");
		Assert.DoesNotContain("color", game.Line("sprite=0_DOM/dress/4 "));
		Assert.Null(game.Line("Star(Clone)/Sprite "));
		// The saved flag string has 46 characters, one for each of the 46 room-2 items counted in
		// the Catalogue test.
		Assert.Equal("1111000011110000000111100001111000001111100000", game.Prefs["dom_clothes"]);
		Assert.Equal("1", game.Prefs["numOfOpenClothes"]);
		Assert.NotEqual(before, string.Join("\n", game.Show().Split('\n').Where(l => l.Contains("Girl/Target/Slot"))));
	}

	[Fact]
	public void Job9_ProgressKept_UnlocksRatingAndCardsSurviveARestart()
	{
		// The first game starts with 30 open clothes and an eight-day-old first day, and saves one
		// more hair as unlocked before the restart.
		using var first = new Game(prefs: new[] { "numOfOpenClothes int 30", "DayTodayY2 int " + (View.f_GetDayNow() - 8) });
		first.EnterRoom();
		first.Find<DB>("DB").ml_hair[9].setUnlocked();
		first.Find<DB>("DB").saveStartData();
		// The static is set in this process before Restart; the restarted game is expected to show
		// no rating map.
		View.stat_setRating = 1;
		first.Run("key Escape");
		using var game = first.Restart();
		game.Tap("MainMenu/Play ");
		// Only one card stays locked, and its progress reads LOCK/1.
		Assert.Single(game.Show().Split('\n'), l => l.Contains("Girl card(Clone)/Lock "));
		Assert.Contains("sprite=LOCK/1 ", game.Line("Girl card(Clone)/Progress "));
		game.Tap("sprite=GIRLS/card/0 ");
		Assert.Null(game.Line("tag=rating "));
		Assert.Null(game.Line("sprite=UI/2_days "));
		Assert.NotNull(game.Line("sprite=UI/1_day "));
		game.Tap("sprite=MAPS/0 ");
		// Hair 9, unlocked in the first game, is shown unlocked after the restart, while hair 10
		// is still black.
		Assert.DoesNotContain("color", game.Line("sprite=HAIR/cboard/9 "));
		Assert.Contains("color=0,0,0,1", game.Line("sprite=HAIR/cboard/10 "));
	}

	[Fact]
	public void Job10_PhotoAndShare_WritesThePngAndSharesItsPath()
	{
		using var game = new Game();
		game.EnterRoom();
		game.Tap("Room 2/Photo ");
		game.Run("wait 1.5");
		var task = game.Find<Task>("Task");
		// The watcher is added to the popup buttons' parent before Photo is tapped, so its Update
		// runs on every frame while the photo is taken.
		task.obj_photo.transform.parent.gameObject.AddComponent<PhotoWatch>().m_task = task;
		game.Tap("Task/Popup/Photo ");
		string file = Path.Combine(game.m_data, "screenshot.jpeg");
		// The share log carries the full path and the byte length read back from disk, so the file
		// was written before it was shared.
		Assert.Contains("share " + file + " " + new FileInfo(file).Length + " bytes", game.Output);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(file).Take(4));
		// Both buttons were hidden together on at least one frame, and both are visible again
		// afterwards.
		Assert.True(PhotoWatch.s_hidden);
		Assert.NotNull(game.Line("Task/Popup/Photo "));
		Assert.NotNull(game.Line("Task/Popup/Close "));
		game.Run("key Escape");
		Assert.Null(game.Line("Task/Popup/"));
		Assert.Equal("index=2", game.Scene);
	}

	/// <summary>Sees, at the end of a frame, whether the popup's buttons were hidden.</summary>
	class PhotoWatch : MonoBehaviour
	{
		public Task m_task;
		public static bool s_hidden;
		/// <summary>
		/// |= latches the flag: once any frame sees both buttons inactive, later frames cannot
		/// clear it.
		/// </summary>
		void Update() { s_hidden |= !m_task.obj_photo.activeSelf && !m_task.obj_close.activeSelf; }
	}

	[Fact]
	public void Job11_Interstitial_At3rd8th13th21stSceneChangeThenEverySecond()
	{
		using var game = new Game();
		var view = game.Find<View>("View");
		var shown = new System.Collections.Generic.List<int>();
		// Changes alternate between the girl choice (even counts) and the main menu (odd counts),
		// with a short wait after each.
		for (int change = 2; change <= 25; change++)
		{
			// Splitting on the marker gives one more piece than there are occurrences, so a larger
			// count after the change means a new show.
			int before = game.Output.Split("Interstitial.show").Length;
			view.f_changeLocation(change % 2 == 0 ? View.m_scene_choose_girl : View.m_scene_mainMenu);
			game.Run("wait 0.1");
			if (game.Output.Split("Interstitial.show").Length > before) shown.Add(change);
		}
		// Shows fall on changes 3, 8, 13 and 21, then on every second change: 23 and 25.
		Assert.Equal(new[] { 3, 8, 13, 21, 23, 25 }, shown);
	}
}
