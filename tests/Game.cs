// Test helper: the game started on the player stand-in in a fresh data folder, as a new process
// would start it, with what it prints captured.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	/// <summary>The game's statics as they are before any of its code runs (all plain values).</summary>
	static readonly (FieldInfo, object)[] s_statics = typeof(View).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
		.SelectMany(t => { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

	public readonly string m_data;
	readonly StringWriter m_out = new StringWriter();
	readonly TextWriter m_console = Console.Out;

	/// <param name="prefs">saved PlayerPrefs lines, "key type value", written before the start</param>
	public Game(string data = null, string language = "English", string host = null, params string[] prefs)
	{
		m_data = data ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(m_data);
		if (prefs.Length > 0) File.AppendAllLines(Path.Combine(m_data, "playerprefs.txt"), prefs.Select(p => p.Replace(' ', '\t')));
		Environment.SetEnvironmentVariable("GAME_DATA", m_data);
		Environment.SetEnvironmentVariable("GAME_LANGUAGE", language);
		Environment.SetEnvironmentVariable("GAME_WWW_HOST", host);
		Environment.SetEnvironmentVariable("GAME_SEED", "1");
		Console.SetOut(m_out);
		// A new process: the game's statics start again from their initial values.
		foreach (var (field, value) in s_statics) field.SetValue(null, value);
		Player.Start(typeof(View).Assembly);
	}

	public Game Restart() { Dispose(); return new Game(m_data); }

	public string Output => m_out.ToString();

	public string Show() => Player.Show();

	/// <summary>The last scene change printed, as "index=N".</summary>
	public string Scene => Output.Split('\n').Last(l => l.StartsWith("index="));

	public void Run(params string[] commands) { foreach (var c in commands) Player.Command(c); }

	/// <summary>The first line of `show` that contains the text.</summary>
	public string Line(string text) => Show().Split('\n').FirstOrDefault(l => l.Contains(text));

	/// <summary>Taps the screen where `show` puts the first object whose line contains the text.</summary>
	public void Tap(string text)
	{
		string line = Line(text) ?? throw new Exception("not on screen: " + text + "\n" + Show());
		string[] at = line.Split(' ').First(w => w.StartsWith("at=")).Substring(3).Split(',');
		Player.Tap(float.Parse(at[0]), float.Parse(at[1]));
	}

	public T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

	public Dictionary<string, string> Prefs =>
		File.ReadAllLines(Path.Combine(m_data, "playerprefs.txt")).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[2]);

	/// <summary>Play, the centred girl, the centred map: the dressing room of scene 2.</summary>
	public void EnterRoom()
	{
		Tap("MainMenu/Play ");
		Tap("sprite=GIRLS/card/0 ");
		Tap("sprite=MAPS/0 ");
	}

	public void Dispose() => Console.SetOut(m_console);
}
