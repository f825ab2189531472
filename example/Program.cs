using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: builds the scene of the level given on the command line, then reads commands,
/// one a line, from standard input, and prints what changed after each.
/// </summary>
public static class Program
{
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static int Main(string[] args)
	{
		int level;
		if (args.Length != 1 || !int.TryParse(args[0], out level))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL   (then commands on standard input)");
			return 2;
		}
		Scene.Build(level);
		shown = Scene.State();
		Console.WriteLine("level " + level + " set-up:");
		Engine.Begin();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try
			{
				Scene.Run(line);
			}
			catch (Exception e)
			{
				Engine.Write("error: " + e.Message);
			}
			Print();
		}
		return 0;
	}

	static void Print()
	{
		foreach (string l in Engine.Log)
			Console.WriteLine("  " + l);
		Engine.Log.Clear();
		Dictionary<string, string> now = Scene.State();
		foreach (KeyValuePair<string, string> kv in now)
		{
			string was;
			if (!shown.TryGetValue(kv.Key, out was) || was != kv.Value)
				Console.WriteLine("  " + kv.Key + ": " + kv.Value);
		}
		foreach (string key in shown.Keys)
			if (!now.ContainsKey(key))
				Console.WriteLine("  " + key + ": gone");
		shown = now;
	}
}
