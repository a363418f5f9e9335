// Test helper: a fresh run of the program in its own PlayerPrefs file, driven with the host's
// commands. Tests share the engine's statics, so they run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable
{
	public readonly List<string> Output = new List<string>();
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	public Play(int scene, Action<Play> before = null)
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Engine.Log = Output.Add;
		GameHost.Print = Output.Add;
		GameHost.Start(-1);
		before?.Invoke(this);
		Engine.LoadScene(scene);
		Engine.Step();
	}

	public Play Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			int before = Output.Count;
			GameHost.Run(line);
			Assert.DoesNotContain(Output.GetRange(before, Output.Count - before), o => o.StartsWith("error:"));
		}
		return this;
	}

	public static int Gold { get { return PlayerPrefs.GetInt("0000000x34"); } }
	public static T Get<T>(string path) { return Scenes.Find(path).GetComponent<T>(); }
	public static string Text(string path) { return Get<UILabel>(path).text; }
	public static bool Active(string path) { return Scenes.Find(path).activeInHierarchy; }

	/// <summary>A menu after the tutorial was skipped, in English, with some gold.</summary>
	public static Play Menu(int gold = 5000)
	{
		Play p = new Play(1, _ => { PlayerPrefs.SetInt("FIRSTTIMEPLAY", 1); PlayerPrefs.SetInt("0000000x33", 1); });
		p.Run("call NewTutorial.skip", "frames 2");
		PlayerPrefs.SetInt("0000000x34", gold);
		return p;
	}

	public void Dispose()
	{
		Assert.Empty(Engine.Errors);
		Engine.Reset();
		File.Delete(prefs);
	}
}
