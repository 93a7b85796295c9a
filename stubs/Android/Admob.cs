// Stand-ins for the ad plugins (no ads are served here): each call is printed, and init, load and
// show are answered with the On... messages that Inter and Banner handle, sent to ManagerGoogle.
using com.unity3d.player;
using UnityEngine;

namespace com.ralvoro.admob
{
	public class Interstitial
	{
		static void Answer(params string[] methods)
		{
			foreach (var method in methods) UnityPlayer.UnitySendMessage("ManagerGoogle", method, "");
		}

		public static void init(object activity, string id)
		{
			Debug.Log("Interstitial.init " + id);
			Answer("OnInterInited");
		}

		public static void load()
		{
			Debug.Log("Interstitial.load");
			Answer("OnInterLoaded");
		}

		public static void show()
		{
			Debug.Log("Interstitial.show");
			Answer("OnInterOpened", "OnInterClosed");
		}

		public static void loadAndShow()
		{
			Debug.Log("Interstitial.loadAndShow");
			Answer("OnInterLoaded", "OnInterOpened", "OnInterClosed");
		}
	}

	public class Banner
	{
		public static void init(int position, float offsetX, float offsetY, object activity, string id)
		{
			Debug.Log("Banner.init " + id + " position=" + position);
			UnityPlayer.UnitySendMessage("ManagerGoogle", "OnBannerInited", "");
			UnityPlayer.UnitySendMessage("ManagerGoogle", "OnBannerLoaded", "");
		}

		public static void show()
		{
			Debug.Log("Banner.show");
			UnityPlayer.UnitySendMessage("ManagerGoogle", "OnBannerOpened", "");
		}

		public static void hide() => Debug.Log("Banner.hide");
		public static void refresh() => Debug.Log("Banner.refresh");
		public static void position(int position, float offsetX, float offsetY) => Debug.Log("Banner.position " + position);
		public static int getBannerHeight() => 0;
	}
}
