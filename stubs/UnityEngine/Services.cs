// Stand-in for the game engine (UnityEngine): input, the immediate-mode GUI, the application, resources
// and PlayerPrefs. The host (example/ or a test) feeds input through the Press, Type, Touch and Key calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static List<Touch> m_listTouches = new List<Touch>();
		static HashSet<KeyCode> m_setKeysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return m_listTouches.Count; } }
		public static Touch GetTouch(int index) { return m_listTouches[index]; }
		public static bool GetKeyDown(KeyCode key) { return m_setKeysDown.Contains(key); }

		/// <summary>Host: a finger on the screen for the next frame.</summary>
		public static void Touch(float x, float y)
		{
			Touch t = new Touch();
			t.position = new Vector2(x, y);
			t.phase = TouchPhase.Began;
			m_listTouches.Add(t);
		}

		/// <summary>Host: a key pressed for the next frame.</summary>
		public static void Key(KeyCode key) { m_setKeysDown.Add(key); }

		internal static void EndFrame() { m_listTouches.Clear(); m_setKeysDown.Clear(); }
		internal static void Reset() { EndFrame(); }
	}

	/// <summary>Immediate-mode GUI: buttons answer the host's presses by label and number among equal labels.</summary>
	public static class GUI
	{
		struct PendingPress { public string label; public int number; }
		static List<PendingPress> m_listPresses = new List<PendingPress>();
		static Dictionary<int, string> m_dictTyped = new Dictionary<int, string>();
		static Dictionary<string, int> m_dictSeen = new Dictionary<string, int>();
		static int m_iFieldCount;

		/// <summary>What the last frame drew: controls and textures, one line each.</summary>
		public static List<string> Drawn = new List<string>();
		static List<string> m_listDrawing = new List<string>();

		/// <summary>Host: presses the Nth button (from 1) with this label in the next GUI pass.</summary>
		public static void Press(string label, int number = 1)
		{
			PendingPress p = new PendingPress();
			p.label = label;
			p.number = number;
			m_listPresses.Add(p);
		}

		/// <summary>Host: types text into the Nth text field (from 1) in the next GUI pass.</summary>
		public static void Type(int number, string text) { m_dictTyped[number] = text; }

		/// <summary>Host: whether a press is still waiting for its button.</summary>
		public static bool PressPending { get { return m_listPresses.Count > 0; } }

		internal static void BeginFrame() { m_dictSeen.Clear(); m_iFieldCount = 0; m_listDrawing = new List<string>(); }

		internal static void EndFrame()
		{
			Drawn = m_listDrawing;
			m_dictTyped.Clear();
		}

		public static void Reset() { m_listPresses.Clear(); m_dictTyped.Clear(); Drawn = new List<string>(); }

		internal static bool Button(string label)
		{
			int seen;
			m_dictSeen.TryGetValue(label, out seen);
			m_dictSeen[label] = ++seen;
			m_listDrawing.Add("[" + label + "]" + (seen > 1 ? " " + seen : string.Empty));
			int index = m_listPresses.FindIndex(p => p.label == label && p.number == seen);
			if (index < 0) return false;
			m_listPresses.RemoveAt(index);
			return true;
		}

		internal static string TextField(string text)
		{
			m_iFieldCount++;
			string typed;
			if (m_dictTyped.TryGetValue(m_iFieldCount, out typed)) text = typed;
			m_listDrawing.Add("text field " + m_iFieldCount + ": " + text);
			return text;
		}

		internal static void Label(string text) { m_listDrawing.Add(text); }

		public static bool Button(Rect position, string text) { return Button(text); }

		public static void DrawTexture(Rect position, Texture image)
		{
			m_listDrawing.Add("texture " + image.name + " at " + position);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static bool Button(string text) { return GUI.Button(text); }
		public static void Label(string text) { GUI.Label(text); }
		public static string TextField(string text) { return GUI.TextField(text); }
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		/// <summary>The folder of saved data: the GAME_DATA_PATH environment variable, else "prefs" here.</summary>
		public static string persistentDataPath
		{
			get { return Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? "prefs"); }
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.QuitRequested = true;
		}

		public static void LoadLevel(int index)
		{
			Debug.Log("Loading level " + index);
			Engine.UnloadScene();
			if (Engine.SceneLoader != null) Engine.SceneLoader(index);
			loadedLevel = index;
		}
	}

	/// <summary>
	/// Assets: text files shipped in the Resources folder beside the program, prefabs the host registers,
	/// and for anything else a blank placeholder object that stands for the missing art.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Object> m_dictLoaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type type)
		{
			Object asset;
			if (m_dictLoaded.TryGetValue(path, out asset) && asset) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (File.Exists(file))
			{
				TextAsset text = new TextAsset();
				text.name = Path.GetFileName(path);
				text.text = File.ReadAllText(file);
				asset = text;
			}
			else if (type != null && typeof(Texture).IsAssignableFrom(type))
			{
				asset = new Texture2D(0, 0);
				asset.name = Path.GetFileName(path);
			}
			else
			{
				GameObject blank = new GameObject(Path.GetFileName(path));
				blank.m_bPlaceholder = true;
				blank.m_bPrefab = true;
				Engine.m_listRoots.Remove(blank);
				asset = blank;
			}
			m_dictLoaded[path] = asset;
			return asset;
		}

		/// <summary>Drops the loaded text and textures; prefabs stay, as the scene still holds them.</summary>
		public static void UnloadUnusedAssets()
		{
			foreach (string path in new List<string>(m_dictLoaded.Keys))
				if (!(m_dictLoaded[path] is GameObject)) m_dictLoaded.Remove(path);
		}

		internal static void Reset() { m_dictLoaded.Clear(); }
	}

	/// <summary>Player preferences kept as plain key=value lines in a file under persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> m_dictValues;
		static string m_strFile;

		static Dictionary<string, string> Values
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
				if (m_dictValues == null || file != m_strFile)
				{
					m_strFile = file;
					m_dictValues = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) m_dictValues[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return m_dictValues;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static string GetString(string key, string defaultValue = "") { string v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { int v; return int.TryParse(GetString(key), out v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { float v; return float.TryParse(GetString(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetFloat(string key, float value) { SetString(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_strFile));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(m_strFile, lines);
		}
	}
}
