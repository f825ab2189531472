using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part, as a level's scene file and the engine would do it: builds the scene that
/// InGameUI's fields point at and runs the start's commands on it. The tests share it.
/// </summary>
public static class Scene
{
	public static InGameUI UI;
	/// <summary>Array sizes: each array reaches the highest index that InGameUI uses.</summary>
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int> {
		{ "Leveltexts", 12 }, { "Levelsdata", 12 }, { "spawns", 12 }, { "parkingCARS", 9 }, { "seconpark", 6 },
		{ "goodLevels", 8 }, { "listlevel1", 3 }, { "listlevel2", 4 }, { "listlevel3", 5 }, { "listlevel4", 6 },
		{ "listlevel5", 6 }, { "listlevel6", 7 }, { "listlevel7", 7 }, { "listlevel8", 8 }, { "parkingcameras", 1 },
		{ "UIExtras", 3 } };
	/// <summary>Single objects that the level switches on later; every other one starts on.</summary>
	static readonly string[] startOff = { "loading", "Tap", "charactervele", "charactervele2", "charactercamera", "charactercamera2" };
	/// <summary>Arrays whose objects start on; the others' objects wait for the level to show them.</summary>
	static readonly string[] startOn = { "UIExtras", "parkingcameras", "spawns" };
	static readonly string[] prefs = { "Level", "counter", "parking2", "parking3", "parking4", "parking5", "unlockLevel", "TotalEarning", "main_menu" };

	/// <summary>As the level menu does: sets "Level", builds that level's scene afresh and starts it.</summary>
	public static InGameUI Load(int level)
	{
		Build(level);
		Engine.Begin();
		return UI;
	}

	/// <summary>
	/// Builds the scene without starting it. Each InGameUI field gets an object named after it,
	/// e.g. "Levelsdata[1]", carrying the field's component.
	/// </summary>
	public static void Build(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		Engine.Clear();
		UI = new GameObject("InGameUI").AddComponent<InGameUI>();
		UI.gameObject.AddComponent<AudioSource>();
		foreach (FieldInfo f in typeof(InGameUI).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(type))
				continue;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(UI, Make(type, f.Name, Array.IndexOf(startOff, f.Name) < 0));
				continue;
			}
			int size;
			if (!sizes.TryGetValue(f.Name, out size))
				size = f.Name.EndsWith("Parkings") ? 2 : 0;
			Array items = Array.CreateInstance(type, size);
			for (int i = 0; i < size; i++)
				items.SetValue(Make(type, f.Name + "[" + i + "]", Array.IndexOf(startOn, f.Name) >= 0), i);
			f.SetValue(UI, items);
		}
		UI.rcccan.AddComponent<Canvas>();
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		player.AddComponent<ParkingScriptPrisnor>();
		player.AddComponent<ParkingScript>().objectiveanim = UI.startDiaanim;
		new GameObject("horn").AddComponent<AudioSource>();
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		for (int i = 0; i < 8; i++)
			new GameObject("item" + i) { tag = "char3" }.AddComponent<Collider>();
	}

	static object Make(Type type, string name, bool on)
	{
		if (type == typeof(AudioClip))
			return new AudioClip { name = name };
		GameObject o = new GameObject(name);
		o.SetActive(on);
		if (type == typeof(GameObject))
			return o;
		return type == typeof(Transform) ? o.transform : o.AddComponent(type);
	}

	/// <summary>The scene's object of that name, active or not.</summary>
	public static GameObject Find(string name)
	{
		return Engine.Objects.Find(o => o.name == name);
	}

	/// <summary>
	/// One command of the start: "wait S", "click [NAME]", "set KEY N", "load N", or the name of
	/// an InGameUI public method, called as its button or trigger calls it, then one frame.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
		case "wait":
			Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "click":
			Engine.Tap(words.Length > 1 ? Find(words[1]) : null);
			break;
		case "set":
			PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
			break;
		case "load":
			Load(int.Parse(words[1]));
			break;
		default:
			if (typeof(InGameUI).GetMethod(words[0], Type.EmptyTypes) == null)
				throw new ArgumentException("no such command or InGameUI public method: " + words[0]);
			Engine.Call(UI, words[0]);
			Engine.Step();
			break;
		}
	}

	/// <summary>What the start shows, as name and value.</summary>
	public static Dictionary<string, string> State()
	{
		Dictionary<string, string> s = new Dictionary<string, string>();
		foreach (GameObject o in Engine.Objects)
		{
			s[o.name] = o.activeSelf ? "on" : "off";
			Animator a = o.GetComponent<Animator>();
			if (a != null)
				s[o.name + " NoExit/Exit"] = a.GetBool("NoExit") + "/" + a.GetBool("Exit");
		}
		foreach (string key in prefs)
			s["PlayerPrefs " + key] = PlayerPrefs.GetInt(key).ToString();
		s["clock"] = UI.TimeRemaining.text;
		s["score"] = UI.LevelScore.text;
		s["time scale"] = Time.timeScale.ToString(CultureInfo.InvariantCulture);
		s["isGameStart/isGameOver/isGamePaused"] = InGameUI.isGameStart + "/" + InGameUI.isGameOver + "/" + InGameUI.isGamePaused;
		s["car canvas"] = UI.rcccan.GetComponent<Canvas>().enabled ? "shown" : "hidden";
		GameObject player = Find("Player");
		s["Player"] = player.transform.position + " " + player.transform.localRotation + (player.GetComponent<Rigidbody>().isKinematic ? " kinematic" : " free");
		Camera shop = UI.parkingcameras[0];
		s["shop camera"] = shop.transform.localPosition + " " + shop.transform.localRotation + " depth " + shop.depth;
		return s;
	}
}
