// Stand-in for the Android device (not Android itself): the Unity player activity, its content
// resolver and the secure settings that hold the device's android_id (setting GAME_ANDROID_ID).
using System;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static android.app.Activity currentActivity { get; } = new android.app.Activity();

		/// <summary>Delivered to the named object on the next frame.</summary>
		public static void UnitySendMessage(string gameObject, string methodName, string message) =>
			Player.s_messages.Add(() => GameObject.Find(gameObject)?.SendMessage(methodName, message));
	}
}

namespace android.app
{
	public class Activity
	{
		public android.content.ContentResolver getContentResolver() => new android.content.ContentResolver();
	}
}

namespace android.content
{
	public class ContentResolver {}
}

namespace android.provider
{
	public class Settings
	{
		public class Secure
		{
			public static string getString(android.content.ContentResolver resolver, string name) =>
				name == "android_id" ? Environment.GetEnvironmentVariable("GAME_ANDROID_ID") ?? "" : null;
		}
	}
}
