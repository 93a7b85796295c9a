// Stand-ins for the game's Java plugins on the device (not the plugins themselves): app info read
// from ProjectSettings, the background services, sharing, analytics and the toast. Each prints
// what it is asked.
using System.IO;
using UnityEngine;

namespace com.dradetec.appInfo
{
	public class AppInfo
	{
		public static string getVersionName(object activity) => ProjectSettings.Get("bundleVersion");
		public static string getVersionCode(object activity) => ProjectSettings.Get("AndroidBundleVersionCode");
		public static string getPackageName(object activity) => ProjectSettings.Get("applicationIdentifier");
	}
}

namespace com.ralvoro.dressup
{
	public class StartService
	{
		public static void startServ(object activity) => Debug.Log("startServ");
	}
}

namespace com.ralvoro.service
{
	public class StartService
	{
		public static void registrationServ(object activity, string gameId) => Debug.Log("registrationServ " + gameId);
		public static void startServ(object activity) => Debug.Log("service startServ");
	}
}

namespace com.ex.sharepicture
{
	public class ShareP
	{
		public static void share(object activity, string path) => Debug.Log("share " + path + " " + File.ReadAllBytes(path).Length + " bytes");
	}
}

namespace com.ralvoro.google
{
	public class Analitics
	{
		public static void Init(object activity, string id, bool isTest, bool isRemarking, string fromMarket) =>
			Debug.Log("Analitics.Init " + id + " test=" + isTest + " remarking=" + isRemarking + " " + fromMarket);

		public static void SendEvent(string name, string value) => Debug.Log("Analitics.SendEvent " + name + " " + value);
	}
}

namespace com.ralvoro.notification
{
	public class Toast
	{
		public static void show(object activity, string text, int duration) => Debug.Log("toast: " + text);
	}
}
