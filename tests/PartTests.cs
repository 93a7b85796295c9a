// Jobs 12 to 15, and the rules and branches that the jobs rest on.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Ralvoro.Admob.Banner;
using Ralvoro.Admob.Inter;
using Ralvoro.AppInfo;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own Game, as in JobTests; Collector tests also point the game's analytics
/// at a local HTTP listener.
/// </summary>
public class PartTests
{
	/// <summary>A collect endpoint on this machine: each POST's body, in arrival order.</summary>
	sealed class Collector : IDisposable
	{
		readonly HttpListener m_listener = new HttpListener();
		public readonly ConcurrentQueue<string> m_bodies = new ConcurrentQueue<string>();
		public readonly string m_host;

		public Collector()
		{
			// Binding to port 0 lets the OS choose a free port; that port is read and the probe is
			// stopped so the HttpListener can take it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			m_host = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			m_listener.Prefixes.Add("http://" + m_host + "/");
			m_listener.Start();
			System.Threading.Tasks.Task.Run(async () =>
			{
				while (m_listener.IsListening)
				{
					var context = await m_listener.GetContextAsync();
					// Each entry is the request path, "?" and the raw POST body, so assertions can
					// match the form fields as one query-like string.
					m_bodies.Enqueue(context.Request.Url.AbsolutePath + "?" + new StreamReader(context.Request.InputStream).ReadToEnd());
					// Closing the response without setting it sends an empty 200 reply.
					context.Response.Close();
				}
			});
		}

		/// <summary>
		/// Closing the listener ends the IsListening loop in the background task.
		/// </summary>
		public void Dispose() => m_listener.Close();
	}

	[Fact]
	public void Job12_Analytics_EachHitPostsItsFieldsToTheCollectUrl()
	{
		using var collector = new Collector();
		// The variable is set only while the game is built, so the start hit takes cid=a1b2 and
		// later tests see no id.
		Environment.SetEnvironmentVariable("GAME_ANDROID_ID", "a1b2");
		using var game = new Game(host: collector.m_host);
		Environment.SetEnvironmentVariable("GAME_ANDROID_ID", null);
		// Single checks that launch sent exactly one hit, the session start (sc=start).
		string start = collector.m_bodies.Single();
		Assert.StartsWith("/collect?v=1&tid=UA-00000000-1&cid=a1b2&an=dressup&av=dressup_Google_Dress%20Up&sr=960x640&vp=960x640&ul=English&sc=start", start);
		Assert.Contains("Analitics.Init UA-00000000-3", game.Output);
		Assert.Contains("Analitics.SendEvent FromMarket Google", game.Output);
		Assert.Contains("Analitics.SendEvent goalGame enter", game.Output);
		GAB.f_Track_ScreenMain();
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GameScena, GAB_Event.ActionGS.Fruits, "menu", 3.5f));
		GAB.f_Track_Timing(new GAB_Timing(GAB_Timing.Category.GoTo, "open", 0.25f, "menu"));
		GAB.f_Track_Purchase(new GAB_Purchase(new GAB_Transaction("t-1", "shop", "19.99", "0", "0", "RUB"), new GAB_Item("t-1", "dress", "1234", "clothes", "19.99", "1", "RUB")));
		GAB.f_Track_SessionStop();
		ManagerGoogle.f_AssessYourGoogle();
		// The bodies are joined, so each hit is checked by content and arrival order is not
		// tested.
		string hits = string.Join("\n", collector.m_bodies);
		Assert.Contains("t=appview&cd=dressup.Default", hits);
		Assert.Contains("t=event&ec=GameScena&ea=Fruits&el=menu&ev=3", hits);
		// The timing's 0.25 is reported as utt=250, in milliseconds.
		Assert.Contains("t=timing&utc=GoTo&utv=open&utt=250&utl=menu", hits);
		Assert.Contains("t=transaction&ti=t-1&ta=shop&tr=19.99&tt=0&ts=0&cu=RUB", hits);
		Assert.Contains("t=item&ti=t-1&in=dress&ic=1234&iv=clothes&ip=19.99&iq=1&cu=RUB", hits);
		Assert.Contains("sc=end", hits);
		Assert.Contains("t=event&ec=GoTo&ea=AssessGoogle&el=ManagerGoogle", hits);
	}

	[Fact]
	public void Analytics_WithoutAnAndroidIdKeepsOneRandomClientIdAndReportsAFailedHit()
	{
		using var first = new Game();
		first.Tap("MainMenu/Play ");
		// No host is given, so the hit fails and "WWW Error: " is logged while a random client id
		// is still saved.
		Assert.Contains("WWW Error: ", first.Output);
		string id = first.Prefs["ID_PLAYER_ANALITICKS"];
		Assert.StartsWith("rnd.", id);
		using var collector = new Collector();
		first.Dispose();
		// The second game reuses the first game's data folder, so it reads the saved id; the id
		// appears URL-escaped in the posted body.
		using var game = new Game(first.m_data, host: collector.m_host);
		Assert.Contains("&cid=" + Uri.EscapeDataString(id) + "&", collector.m_bodies.Single());
	}

	[Fact]
	public void AnalyticsValues_EventSecondsAtLeastOneAndTimingMilliseconds()
	{
		// The expected values assume each constructor measures from the static time and then moves
		// it to its own time: 13.7−10 = 3.7 gives 3; then 13.9−13.7 = 0.2 is raised to 1; then
		// 5−13.9 is negative and also gives 1.
		GAB_Event.m_timeInput = 10f;
		Assert.Equal(3, new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessGoogle, "", 13.7f).m_value);
		Assert.Equal(1, new GAB_Event(GAB_Event.Category.Buy, "buy", "", 13.9f).m_value);
		var goTo = new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessSite, "site", 5f);
		Assert.Equal(new[] { "GoTo", "AssessSite", "site" }, new[] { goTo.m_category, goTo.m_action, goTo.m_label });
		Assert.Equal(1, goTo.m_value);
		// Timing follows the same chain in milliseconds: (2.375−2)×1000 = 375; then 2−2.375 gives
		// −375.
		GAB_Timing.m_timeInput = 2f;
		Assert.Equal(375, new GAB_Timing(GAB_Timing.Category.GameScena, "scene", 2.375f, "").m_timeInMS);
		Assert.Equal(-375, new GAB_Timing(GAB_Timing.Category.GameScena, "scene", 2f, "").m_timeInMS);
	}

	[Fact]
	public void Job13_Ads_IgnoredBeforeInitQuitAdThenToastAndBannerHidden()
	{
		// Without any wait, show and hide are ignored and no load is started, but InterQuit still
		// quits.
		using (var early = new Game())
		{
			Inter.f_Show();
			Banner.f_Hide();
			Assert.DoesNotContain("Interstitial.show", early.Output);
			Assert.DoesNotContain("Interstitial.load", early.Output);
			Assert.DoesNotContain("Banner.hide", early.Output);
			Inter.f_InterQuit();
			Assert.True(Player.m_quit);
		}
		using (var failed = new Game())
		{
			failed.Run("wait 0.2");
			var inter = failed.Find<Inter>("ManagerGoogle");
			// After a failed load, InterQuit quits at once; the second failure report does not
			// undo that.
			inter.OnInterFailedToLoad("no fill");
			Inter.f_InterQuit();
			inter.OnInterFailedToLoad("no fill");
			Assert.True(Player.m_quit);
		}
		using var game = new Game();
		game.Run("wait 0.2");
		game.Find<View>("View").f_Buy_Admob();
		// GetInt defaults to 1, so reading 0 shows that buying ad removal wrote the pref.
		Assert.Equal(0, PlayerPrefs.GetInt("admob", 1));
		Assert.Contains("Banner.hide", game.Output);
		Inter.f_InterQuit();
		// With an ad loaded, quitting shows it with a toast first; m_quit is false after 1 s and
		// true by 1.5 s.
		game.Run("wait 1");
		Assert.Contains("Interstitial.show", game.Output);
		Assert.Contains("toast: Please wait, the application is closed !!!", game.Output);
		Assert.False(Player.m_quit);
		game.Run("wait 0.5");
		Assert.True(Player.m_quit);
	}

	[Fact]
	public void Job14_AppInfoFromPlayerSettingsAndTheService()
	{
		using var game = new Game();
		Assert.Equal("1.0", AppInfo.f_GetVersionName());
		Assert.Equal("1", AppInfo.f_GetVersionCode());
		Assert.Equal("com.ralvoro.dressup", AppInfo.f_GetPackageName());
		// The service id passed to init appears in the registration log line.
		Ralvoro.Service.Service.f_ServiceInit("game-7");
		Ralvoro.Service.Service.f_ServiceStart();
		Assert.Contains("registrationServ game-7", game.Output);
		Assert.Contains("service startServ", game.Output);
	}

	[Fact]
	public void Job15_ComponentsPublicCalls()
	{
		using var game = new Game();
		var ads = game.Find<C_Ads_Bg_AutoSize>("Ads background");
		ads.f_SetHeight_bg_for_ads(100);
		// A height of 100 gives a y scale of 1.62, and 0 falls back to Screen.dpi / 160.
		Assert.Equal(1.62f, ads.transform.localScale.y, 3);
		ads.f_SetHeight_bg_for_ads(0);
		Assert.Equal(Screen.dpi / 160, ads.transform.localScale.y, 3);

		var right = new GameObject("Right edge").AddComponent<Autoborder>();
		right.me_autoborder = Autoborder.Border.Right;
		game.Run("wait 0.1");
		// The border component is placed on the next frame, so a wait passes before its x is read.
		Assert.Equal(1.5f, right.transform.position.x, 3);

		var button = new GameObject("Button").AddComponent<Button_Item>();
		button.f_buttonDown();
		Assert.Equal(0.93f, button.transform.localScale.z, 3);
		button.f_buttonUp();
		var menuItem = new GameObject("Menu item").AddComponent<MainMenu_Item>();
		menuItem.f_buttonDown();
		Assert.Equal(0.93f, menuItem.transform.localScale.x, 3);
		var board = new GameObject("Board").AddComponent<Board_item>();
		board.pushDown();
		Assert.Equal(new Vector3(0.97f, 0.97f, 1f).ToString(), board.transform.localScale.ToString());
		var boardMenu = new GameObject("Board menu").AddComponent<Board_Menu_Item>();
		boardMenu.pushDown();
		Assert.Equal(new Vector3(0.97f, 0.97f, 1f).ToString(), boardMenu.transform.localScale.ToString());
		boardMenu.pushUp();
		Assert.Equal(Vector3.one.ToString(), boardMenu.transform.localScale.ToString());

		var stars = game.Find<StarsAnime>("StarsAnime");
		// Stars are capped at 40: asking for 41 shows 40.
		stars.f_leftVisibleStars(3);
		Assert.Equal(3, game.Show().Split('\n').Count(l => l.StartsWith("Star(Clone)/Sprite ")));
		stars.f_leftVisibleStars(41);
		Assert.Equal(40, game.Show().Split('\n').Count(l => l.StartsWith("Star(Clone)/Sprite ")));

		var menu = game.Find<MainMenu>("MainMenu");
		menu.f_changeStatusFB(true);
		Assert.True(menu.obj_fbExit.activeSelf && menu.obj_WallPost.activeSelf && !menu.obj_fbInit.activeSelf);
		var task = game.Find<Task>("Task");
		task.f_changeStatusFB(false);
		Assert.True(!task.obj_photo.activeSelf && task.obj_facebook.activeSelf);

		var view = game.Find<View>("View");
		// A culling mask of -1 means every layer, so the reset is seen to restore full rendering
		// from 0.
		view.mc_camera_sec.cullingMask = 0;
		view.f_fb_CameraReset();
		Assert.Equal(-1, view.mc_camera_sec.cullingMask);

		var fader = view.mc_girl.mc_fader;
		// The fader calls the named method on the menu object partway through: the task is on
		// after 0.7 s and the fader is gone after 1.4 s.
		fader.f_Start(menu.gameObject, "f_turnOnTask");
		Assert.NotNull(game.Line("Game/Fader "));
		game.Run("wait 0.7");
		Assert.True(task.obj_task.activeSelf);
		game.Run("wait 0.7");
		Assert.Null(game.Line("Game/Fader "));
	}

	[Theory]
	[InlineData(0, "UI/1_day UI/2_days")]
	[InlineData(7, "UI/1_day")]
	[InlineData(13, "")]
	public void LocationLocks_ByDaysSinceFirstPlay(int days, string locks)
	{
		// 0 days keeps both day locks, 7 keeps only 1_day and 13 removes both.
		using var game = new Game(prefs: "DayTodayY2 int " + (View.f_GetDayNow() - days));
		game.Tap("MainMenu/Play ");
		game.Tap("sprite=GIRLS/card/0 ");
		// Only Untagged lock lines are counted, which leaves out the rating lock (tagged rating);
		// Substring(7) cuts the 7-character "sprite=" prefix.
		var shown = game.Show().Split('\n').Where(l => l.Contains("Map card(Clone)/Lock tag=Untagged"))
			.Select(l => l.Split(' ').First(w => w.StartsWith("sprite=")).Substring(7));
		Assert.Equal(locks, string.Join(" ", shown));
	}

	[Fact]
	public void TaskTarget_AnUnlockedItemPastTheFirstAndNotTheWornOne()
	{
		// All hair, earrings 0 to 2 and all shoes of room 2 unlocked.
		using var game = new Game(prefs: new[] { "hair string " + new string('1', 22),
			"dom_clothes string 1110000011111111111111100001111000001111000000" });
		game.EnterRoom();
		game.Tap("Category 1 ");
		// Wearing earrings 2 leaves earrings 1 as the only unlocked choice past the first item
		// that is not already worn, so all 30 targets must pick 1.
		game.Tap("tag=obj_cupboard_item sprite=0_DOM/earrings_necklaces/2 ");
		var girl = game.Find<Girl>("Girl");
		var items = girl.ml_girl_items;
		// Thirty draws make it very likely that hair and shoes land above 1 at least once.
		var targets = Enumerable.Range(0, 30).Select(_ => { girl.f_dressOnForTask();
			return (hair: items[Girl.b_hair_back].m_generatedNum, earrings: items[1].m_generatedNum, shoes: items[2].m_generatedNum); }).ToList();
		Assert.Contains(targets, t => t.hair > 1);
		Assert.Contains(targets, t => t.shoes > 1);
		Assert.All(targets, t => Assert.Equal(1, t.earrings));
	}

	[Fact]
	public void Catalogue_EachRoomsItemsMatchItsSavedFlagsInOrder()
	{
		using var game = new Game();
		var db = game.Find<DB>("DB");
		// Range(2, 6) covers scenes 2 to 7; each count adds up the item lists of one room.
		int[] counts = Enumerable.Range(2, 6).Select(s => db.md_girls_scenes[s].Values.Sum(l => l.Count)).ToArray();
		Assert.Equal(new[] { 46, 31, 33, 54, 48, 43 }, counts);
		Assert.Equal(22, db.ml_hair.Count);
		Assert.Equal("0_DOM/dress/4", db.md_girls_scenes[2][Girl.d_dress][4].f_getSpriteForGirl().name);
		db.md_girls_scenes[5][6][9].setUnlocked();
		db.saveStartData();
		// Each flag string is one character per item: 54 for scene 5, whose item 9 in list 6 was
		// just unlocked, 46 for room 2, and 22 for hair.
		Assert.Equal("111100000001111000000011110000000011110000001111000001", game.Prefs["kladovka_clothes"]);
		Assert.Equal("1111000011110000000111100001111000001111000000", game.Prefs["dom_clothes"]);
		Assert.Equal("1111100000000000000000", game.Prefs["hair"]);
	}
}
