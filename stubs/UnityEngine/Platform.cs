// Stand-in for the Unity engine (not Unity itself): the Android player's application, input,
// PlayerPrefs, WWW and the Java bridge. Settings come from environment variables (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { Android = 11 }
	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Indonesian = 20, Italian = 21, Japanese = 22, Portuguese = 28, Russian = 30, Spanish = 34, Unknown = 42 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		/// <summary>
		/// Only button 0 is ever down in this stub. Unity reports the other buttons too.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && Player.s_mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && Player.s_mouseUp;
		public static Vector3 mousePosition => Player.s_mousePosition;
		public static int touchCount => Player.s_touches.Length;
		public static Touch[] touches => Player.s_touches;
		public static bool GetKeyDown(KeyCode key) => Player.s_keys.Contains(key);
	}

	/// <summary>The player settings that Unity keeps in ProjectSettings/ProjectSettings.asset.</summary>
	public static class ProjectSettings
	{
		public static string Get(string key)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "ProjectSettings.asset");
			string line = File.ReadLines(file).Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(key + ":"));
			return line?.Substring(key.Length + 1).Trim();
		}
	}

	public static class Application
	{
		/// <summary>
		/// This stub always reports Android. Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string persistentDataPath => Player.s_dataPath;
		public static SystemLanguage systemLanguage => Player.s_language;
		public static string productName => ProjectSettings.Get("productName");

		/// <summary>Ends the run: the player takes no more commands.</summary>
		public static void Quit()
		{
			Player.m_quit = true;
			Debug.Log("Application.Quit");
		}

		/// <summary>No browser or store here: the address is printed.</summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	/// <summary>Kept in a plain text file in the persistent data folder, one "key type value" line
	/// each, read back on the next start.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> s_values = new Dictionary<string, object>();
		static string file => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

		internal static void Load()
		{
			s_values = new Dictionary<string, object>();
			if (!File.Exists(file)) return;
			foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				s_values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
		}

		public static bool HasKey(string key) => s_values.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => s_values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => s_values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => s_values[key] = value;
		public static void SetString(string key, string value) => s_values[key] = value;

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, s_values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public class YieldInstruction {}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction {}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal string m_name;
		internal readonly Stack<System.Collections.IEnumerator> m_stack = new Stack<System.Collections.IEnumerator>();
		internal object m_wait;
		internal float m_resumeAt;
		internal int m_steppedAt;
		internal bool m_done;
	}

	public class WWWForm
	{
		readonly List<string> m_fields = new List<string>();
		public void AddField(string fieldName, string value) => m_fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value ?? ""));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
		public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", m_fields));
	}

	/// <summary>A real HTTP POST of the form, ended before the constructor returns. The host of the
	/// address is replaced by the setting GAME_WWW_HOST (this machine); without it nothing is sent
	/// and `error` says so.</summary>
	public class WWW
	{
		static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string error { get; private set; }

		public WWW(string url, WWWForm form)
		{
			string host = Environment.GetEnvironmentVariable("GAME_WWW_HOST");
			if (string.IsNullOrEmpty(host))
			{
				error = "no network here: GAME_WWW_HOST is not set";
				return;
			}
			var target = new Uri("http://" + host + new Uri(url).PathAndQuery);
			var content = new ByteArrayContent(form.data);
			content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
			try
			{
				var response = s_http.Send(new HttpRequestMessage(HttpMethod.Post, target) { Content = content });
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
		}
	}

	/// <summary>Reaches the stand-in class of that Java name in stubs/Android; a name with none
	/// throws, as a missing Java class does.</summary>
	public class AndroidJavaObject
	{
		internal object m_instance;
		internal Type m_type;

		protected AndroidJavaObject() {}
		internal AndroidJavaObject(object instance) { m_instance = instance; m_type = instance.GetType(); }

		public T Call<T>(string methodName, params object[] args) => Wrap<T>(Invoke(m_instance, methodName, args));
		public void CallStatic(string methodName, params object[] args) => Invoke(null, methodName, args);
		public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(null, methodName, args));

		public T GetStatic<T>(string fieldName)
		{
			var flags = BindingFlags.Public | BindingFlags.Static;
			object value = m_type.GetField(fieldName, flags)?.GetValue(null) ?? m_type.GetProperty(fieldName, flags)?.GetValue(null)
				?? throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
			return Wrap<T>(value);
		}

		object Invoke(object target, string methodName, object[] args)
		{
			MethodInfo method = m_type.GetMethods(BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance))
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
				?? throw new Exception("java.lang.NoSuchMethodError: " + m_type.FullName + "." + methodName);
			return method.Invoke(target, args.Select(a => a is AndroidJavaObject j ? j.m_instance : a).ToArray());
		}

		static T Wrap<T>(object value) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			m_type = typeof(AndroidJavaClass).Assembly.GetType(className.Replace('$', '+'))
				?? throw new Exception("java.lang.ClassNotFoundException: " + className);
		}
	}
}
