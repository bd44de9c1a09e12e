// The console host: it plays the engine's part and no more. It builds a scene (the objects and prefabs
// the engine would load), runs frames, passes the lines typed on standard input to the game as taps and
// keys, and prints the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;

public static partial class Program
{
	// The build's scene list, as Application.LoadLevel numbers it.
	static readonly string[] Scenes = { "demo", "menu", "bttest", "bluetooth", "fight", "leaderboard" };

	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: SCENE [args]   scenes: " + string.Join(", ", Scenes) + ", editor ASSET [values.json]");
			return 2;
		}
		if (args[0] == "editor") return Editor(args);
		Engine.SceneLoader = level => BuildScene(Scenes[level], new string[0]);
		if (!BuildScene(args[0], args.Skip(1).ToArray())) return 2;
		Engine.Run(0.1f);
		if (LiveScene) RunLive();
		else
		{
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				if (!Command(line.Trim())) break;
			}
		}
		// The run ends as the application quits.
		Engine.Broadcast("OnApplicationQuit", null);
		Scenes_OnQuit();
		return 0;
	}

	/// <summary>Set by a scene whose game talks to another process: its frames run on the wall clock.</summary>
	static bool LiveScene;

	/// <summary>Runs a frame every 20 ms while taking the lines typed, until quit.</summary>
	static void RunLive()
	{
		System.Collections.Concurrent.BlockingCollection<string> lines = new System.Collections.Concurrent.BlockingCollection<string>();
		new System.Threading.Thread(() =>
		{
			string typed;
			while ((typed = Console.ReadLine()) != null) lines.Add(typed);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();
		while (!Engine.QuitRequested)
		{
			string line;
			if (lines.TryTake(out line, 20))
			{
				if (!Command(line.Trim())) break;
			}
			else if (lines.IsCompleted) break;
			Engine.Frame();
		}
	}

	public static bool BuildScene(string scene, string[] args)
	{
		switch (scene)
		{
			case "demo":
				GameObject demo = new GameObject("demo_object");
				demo.AddComponent<Spin>().t = Resources.Load<Texture>("demo_texture");
				demo.AddComponent<SwitchScene>().levelToLoad = 1;
				demo.AddComponent<CodeStage.AntiCheat.Examples.ActRotatorExample>();
				return true;
			case "menu":
				return Scenes_Menu(args);
			case "bttest":
				return Scenes_BTTest();
			case "bluetooth":
				return Scenes_Bluetooth(args);
			case "fight":
				return Scenes_Fight(args);
			case "leaderboard":
				return Scenes_Leaderboard(args);
		}
		Console.WriteLine("unknown scene " + scene);
		return false;
	}

	static bool Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "quit":
				return false;
			case "wait":
				Engine.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "back":
				Input.Key(KeyCode.Escape);
				Engine.Frame();
				break;
			case "pause":
				Engine.Broadcast("OnApplicationPause", true);
				Engine.Frame();
				break;
			case "touch":
				Input.Touch(float.Parse(words[1]), float.Parse(words[2]));
				Engine.Frame();
				break;
			case "type":
				GUI.Type(int.Parse(words[1]), line.Substring(line.IndexOf(words[1]) + words[1].Length).TrimStart());
				Engine.Frame();
				break;
			case "tap":
				Tap(rest);
				break;
			case "screen":
				Screen();
				break;
			default:
				if (!Scenes_Command(words, rest)) Console.WriteLine("unknown command " + words[0]);
				break;
		}
		return true;
	}

	/// <summary>A UI-kit control by its object's name, else an immediate-mode button by label; both with an optional number.</summary>
	static void Tap(string what)
	{
		int number = 1;
		string[] parts = what.Split(' ');
		if (parts.Length > 1 && int.TryParse(parts[parts.Length - 1], out number)) what = what.Substring(0, what.LastIndexOf(' '));
		else number = 1;
		if (UIKit.Click(what, number))
		{
			Engine.Frame();
			return;
		}
		GUI.Press(what, number);
		Engine.Frame();
		bool missed = GUI.PressPending;
		Engine.Frame();
		if (missed)
		{
			Console.WriteLine("nothing to tap named " + what);
			GUI.Reset();
		}
	}

	static void Screen()
	{
		foreach (GameObject go in Engine.AllObjects())
		{
			if (go.transform.parent != null || !go.activeInHierarchy) continue;
			Print(go, 0);
		}
		foreach (string drawn in GUI.Drawn) Console.WriteLine("gui: " + drawn);
	}

	static void Print(GameObject go, int depth)
	{
		string line = new string(' ', depth * 2) + go.name;
		Vector3 rot = go.transform.localEulerAngles;
		if (rot != Vector3.zero) line += " rot" + rot;
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			line += Describe(c);
		}
		Console.WriteLine(line);
		foreach (Transform child in go.transform)
			if (child.gameObject.activeSelf) Print(child.gameObject, depth + 1);
	}

	/// <summary>A component's text, value and enabled state, where it has them.</summary>
	static string Describe(Component c)
	{
		string s = string.Empty;
		Type t = c.GetType();
		object text = t.GetProperty("Text")?.GetValue(c);
		if (text is string && ((string)text).Trim().Length > 0) s += " \"" + text + "\"";
		PropertyInfo value = t.GetProperty("Value");
		if (value != null) s += " value=" + value.GetValue(c);
		object state = t.GetProperty("StateNum")?.GetValue(c);
		if (state != null) s += " state=" + state;
		object enabledControl = t.GetProperty("controlIsEnabled")?.GetValue(c);
		if (enabledControl is bool && !(bool)enabledControl) s += " (disabled)";
		FieldInfo enabled = t.GetField("enabled");
		if (enabled != null && !(bool)enabled.GetValue(c)) s += " [" + t.Name + " off]";
		return s;
	}

	/// <summary>As the editor does: creates the asset, fills its fields from JSON and runs its "Save to Json" command.</summary>
	static int Editor(string[] args)
	{
		Type type = typeof(Engine).Assembly.GetType(args[1]);
		if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type))
		{
			Console.WriteLine("no config asset named " + args[1]);
			return 2;
		}
		ScriptableObject asset = ScriptableObject.CreateInstance(type);
		if (args.Length > 2) JsonConvert.PopulateObject(File.ReadAllText(args[2]), asset);
		MethodInfo command = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.First(m => m.GetCustomAttribute<ContextMenu>()?.menuItem == "Save to Json");
		command.Invoke(asset, null);
		Console.WriteLine("ran " + type.Name + ".\"Save to Json\"");
		return 0;
	}
}
