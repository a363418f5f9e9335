// The start: plays the engine's part. It loads scene 0 and reads commands, one a line, from
// standard input; `help` lists them.
using System;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		using SyncServer sync = new SyncServer();
		sync.UseAsProxy();
		Console.WriteLine("Save-sync server stand-in on " + sync.Url + "; PlayerPrefs in " + System.IO.Path.GetFullPath(Settings.Get("UNITY_PLAYERPREFS", "playerprefs.json")));
		GameHost.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "help")
			{
				Console.WriteLine("frames N | wait SECONDS | press | release | key K | steer V | call [PATH/]Component.method [args] | open PATH | close PATH | show [PATH] | prefs | scene N | quit");
				continue;
			}
			if (!GameHost.Run(line)) break;
			Console.WriteLine("> scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00"));
		}
		return 0;
	}
}
