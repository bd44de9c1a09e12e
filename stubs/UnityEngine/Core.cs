// Stand-in for the game engine (UnityEngine): objects, components, the hierarchy and the frame loop.
// It is no rebuild of the engine: it holds the members the game's scripts call and runs them the way
// the engine does, frame by frame, without drawing anything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_bDestroyed;
		private string m_strName = string.Empty;

		public virtual string name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_bDestroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original)
		{
			if (original is GameObject) return Engine.Clone((GameObject)original);
			if (original is Component) return Engine.Clone(((Component)original).gameObject).GetComponent(original.GetType());
			// Any other Object comes back as itself rather than as a copy, whereas Unity's
			// Instantiate copies it.
			return original;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Instantiate(original);
			// Only a GameObject clone is moved here. A cloned component keeps the original's
			// place, whereas Unity puts it at the given position and rotation.
			if (clone is GameObject)
			{
				((GameObject)clone).transform.position = position;
				((GameObject)clone).transform.rotation = rotation;
			}
			return clone;
		}

		public static void Destroy(Object obj)
		{
			if (IsNull(obj)) return;
			// Destruction happens at once here, whereas Unity's Destroy waits until the end of the
			// current frame.
			if (obj is GameObject) Engine.DestroyObject((GameObject)obj);
			else if (obj is Component) ((Component)obj).gameObject.RemoveComponent((Component)obj);
			else obj.m_bDestroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
			if (go != null) go.transform.root.gameObject.m_bKeepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_listComponents = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bPlaceholder;
		internal bool m_bPrefab;
		internal bool m_bKeepOnLoad;
		private Transform m_transform;

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_listComponents.Add(m_transform);
			Engine.m_listRoots.Add(this);
		}

		public Transform transform { get { return m_transform; } }
		public int layer { get; set; }
		public bool activeSelf { get { return m_bActiveSelf; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get { return m_bActiveSelf && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool InScene
		{
			get { GameObject root = m_transform.root.gameObject; return !root.m_bPrefab && !root.m_bDestroyed; }
		}

		public void SetActive(bool value)
		{
			// Deactivating calls no OnDisable, and reactivating calls OnEnable only for scripts
			// never awoken; Unity calls OnDisable and OnEnable on every such change.
			if (m_bActiveSelf == value) return;
			m_bActiveSelf = value;
			if (value) Engine.WakeUp(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = this;
			m_listComponents.Add(c);
			if (activeInHierarchy && InScene) Engine.Awake(c);
			return c;
		}

		internal void RemoveComponent(Component c)
		{
			c.m_bDestroyed = true;
			m_listComponents.Remove(c);
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public Component GetComponent(Type type)
		{
			// On a placeholder, a component that is not found is created and added, where Unity
			// returns null.
			foreach (Component c in m_listComponents)
				if (type.IsInstanceOfType(c)) return c;
			// A blank placeholder stands for a missing prefab, which would hold the component asked for.
			if (m_bPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
				return AddComponent(type);
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach (Component c in m_listComponents)
				if (c is T) list.Add(c as T);
			return list.ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A method that no script has is skipped silently here, whereas Unity's SendMessage by
			// default logs an error when nothing receives it.
			foreach (Component c in m_listComponents.ToArray())
				if (c is MonoBehaviour) Engine.CallMethod(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject root in Engine.m_listRoots.ToArray())
			{
				if (!root.activeInHierarchy || !root.InScene) continue;
				// The whole name is matched against a single object here, whereas Unity also reads
				// a name with slashes as a path.
				Transform found = Engine.FindActive(root.transform, name);
				if (found != null) return found.gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public NetworkView networkView { get { return GetComponent(typeof(NetworkView)) as NetworkView; } }

		public T GetComponent<T>() where T : class { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so changing it calls neither OnEnable nor OnDisable, as Unity
		/// does when enabled changes.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bStarted;
		internal List<Engine.Routine> m_listRoutines = new List<Engine.Routine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return StartRoutine(null, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			return StartRoutine(methodName, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { null }));
		}

		/// <summary>Runs the routine to its first yield, then on the frame clock; a name lets StopCoroutine find it.</summary>
		private Coroutine StartRoutine(string methodName, IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine(this, methodName, routine, 0f);
			m_listRoutines.Add(r);
			r.Step();
			return new Coroutine();
		}

		public void StopCoroutine(string methodName)
		{
			// This also cancels a pending Invoke of the same name, which Unity's StopCoroutine
			// leaves alone.
			foreach (Engine.Routine r in m_listRoutines)
				if (r.m_strName == methodName) r.m_bDone = true;
		}

		public void Invoke(string methodName, float time)
		{
			m_listRoutines.Add(new Engine.Routine(this, methodName, null, Time.time + time));
		}

	}

	public sealed class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_fSeconds;
		public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal List<Transform> m_listChildren = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles = Vector3.zero;

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value); }
		}

		public void SetParent(Transform newParent)
		{
			if (m_parent != null) m_parent.m_listChildren.Remove(this);
			else Engine.m_listRoots.Remove(gameObject);
			// Local position, scale and angles are kept as they are, whereas Unity's parent setter
			// and SetParent by default keep the world position.
			m_parent = newParent;
			if (newParent != null) newParent.m_listChildren.Add(this);
			else Engine.m_listRoots.Add(gameObject);
			if (gameObject.activeInHierarchy && gameObject.InScene) Engine.WakeUp(gameObject);
		}

		public Transform root { get { return m_parent == null ? this : m_parent.root; } }
		public int childCount { get { return m_listChildren.Count; } }
		public Transform GetChild(int index)
		{
			// The missing prefab a placeholder stands for would hold the child asked for.
			while (gameObject.m_bPlaceholder && index >= m_listChildren.Count) Find("child_" + m_listChildren.Count);
			return m_listChildren[index];
		}

		public Vector3 position
		{
			// World position here only adds the parents' local positions and ignores their
			// rotation and scale, which Unity applies.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Quaternion rotation
		{
			// Local angles are returned as the world rotation here, whereas Unity combines them
			// with the parents' rotations.
			get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = new Vector3(Mathf.Repeat(localEulerAngles.x + xAngle, 360f), Mathf.Repeat(localEulerAngles.y + yAngle, 360f), Mathf.Repeat(localEulerAngles.z + zAngle, 360f));
		}

		public Transform Find(string name)
		{
			// Only direct children are matched, by exact name, whereas Unity's Find also takes a
			// slash-separated path.
			foreach (Transform child in m_listChildren)
				if (child.name == name) return child;
			// The missing prefab a placeholder stands for would hold the child asked for.
			return gameObject.m_bPlaceholder ? Engine.Placeholder(name, this).transform : null;
		}

		public Transform FindChild(string name) { return Find(name); }

		public IEnumerator GetEnumerator() { return m_listChildren.ToArray().GetEnumerator(); }
	}

	/// <summary>
	/// The host's side of the stand-in: the scene's root objects, the frame loop and the clock.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> m_listRoots = new List<GameObject>();
		static Dictionary<string, MethodInfo> m_dictMethods = new Dictionary<string, MethodInfo>();
		static List<Action> m_listPosted = new List<Action>();

		/// <summary>Seconds the clock moves each frame.</summary>
		public const float FrameTime = 0.02f;

		/// <summary>Builds a scene by its index; set by the host.</summary>
		public static Action<int> SceneLoader;

		/// <summary>Set once the game asked to quit.</summary>
		public static bool QuitRequested;

		/// <summary>Clears every object and the clock, for a new run in the same process.</summary>
		public static void Reset()
		{
			foreach (GameObject root in m_listRoots.ToArray()) DestroyObject(root);
			m_listRoots.Clear();
			lock (m_listPosted) m_listPosted.Clear();
			Time.time = 0f;
			QuitRequested = false;
			Input.Reset();
			GUI.Reset();
			Resources.Reset();
		}

		/// <summary>Host: a blank placeholder object under parent, as a missing prefab's part.</summary>
		public static GameObject Placeholder(string name, Transform parent)
		{
			GameObject blank = new GameObject(name);
			blank.m_bPlaceholder = true;
			blank.transform.SetParent(parent);
			return blank;
		}

		/// <summary>Hands work from another thread to the frame loop.</summary>
		public static void Post(Action action)
		{
			lock (m_listPosted) m_listPosted.Add(action);
		}

		/// <summary>Sends an engine message (OnApplicationQuit, OnApplicationPause, the network's) to the scripts of the active objects.</summary>
		public static void Broadcast(string message, object arg)
		{
			foreach (GameObject go in AllObjects())
				if (go.activeInHierarchy) go.SendMessage(message, arg);
		}

		/// <summary>All scene objects, depth first, active or not.</summary>
		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject root in m_listRoots.ToArray())
				if (root.InScene)
					foreach (GameObject go in Walk(root)) yield return go;
		}

		static IEnumerable<GameObject> Walk(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.m_listChildren.ToArray())
				foreach (GameObject sub in Walk(child.gameObject)) yield return sub;
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in AllObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_listComponents)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Runs one frame: Start, Update, coroutines and Invoke, LateUpdate, OnGUI.</summary>
		public static void Frame()
		{
			Action[] posted;
			lock (m_listPosted) { posted = m_listPosted.ToArray(); m_listPosted.Clear(); }
			foreach (Action a in posted) a();

			foreach (MonoBehaviour mb in LiveBehaviours())
				if (Live(mb) && !mb.m_bStarted) { mb.m_bStarted = true; CallMethod(mb, "Start", null); }
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (Live(mb)) CallMethod(mb, "Update", null);
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (!mb.m_bDestroyed && mb.gameObject.activeInHierarchy) RunRoutines(mb, false);
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (Live(mb)) CallMethod(mb, "LateUpdate", null);
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (Live(mb)) CallMethod(mb, "OnGUI", null);
			GUI.EndFrame();
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (!mb.m_bDestroyed && mb.gameObject.activeInHierarchy) RunRoutines(mb, true);
			Input.EndFrame();
			Time.time += FrameTime;
		}

		/// <summary>Runs frames until the given seconds have passed on the frame clock.</summary>
		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			do { Frame(); } while (Time.time < end - 0.0001f && !QuitRequested);
		}

		static bool Live(MonoBehaviour mb) { return !mb.m_bDestroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void RunRoutines(MonoBehaviour mb, bool endOfFrame)
		{
			foreach (Routine r in mb.m_listRoutines.ToArray())
			{
				if (r.m_bDone || r.m_bEndOfFrame != endOfFrame || Time.time + 0.0001f < r.m_fWakeTime) continue;
				if (r.m_enumerator == null) { r.m_bDone = true; CallMethod(mb, r.m_strName, null); }
				else r.Step();
			}
			mb.m_listRoutines.RemoveAll(r => r.m_bDone);
		}

		internal class Routine
		{
			public MonoBehaviour m_owner;
			public string m_strName;
			public IEnumerator m_enumerator;
			public float m_fWakeTime;
			public bool m_bEndOfFrame;
			public bool m_bDone;

			public Routine(MonoBehaviour owner, string name, IEnumerator enumerator, float wakeTime)
			{
				m_owner = owner; m_strName = name; m_enumerator = enumerator; m_fWakeTime = wakeTime;
			}

			public void Step()
			{
				m_bEndOfFrame = false;
				if (m_bDone || !m_enumerator.MoveNext()) { m_bDone = true; return; }
				object current = m_enumerator.Current;
				if (current is WaitForSeconds) m_fWakeTime = Time.time + ((WaitForSeconds)current).m_fSeconds;
				else if (current is WaitForEndOfFrame) { m_bEndOfFrame = true; m_fWakeTime = Time.time; }
				else m_fWakeTime = Time.time + FrameTime;
			}
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!m_dictMethods.TryGetValue(key, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
				m_dictMethods[key] = m;
			}
			return m;
		}

		internal static void CallMethod(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return;
			CatchAndLog(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value }), c.GetType().Name + "." + name);
		}

		/// <summary>Runs a script's code as the engine does: an exception is logged and the frame goes on.</summary>
		internal static void CatchAndLog(Action action, string where)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException) e = e.InnerException;
				Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + where + "\n" + e.StackTrace);
			}
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.m_bAwoken) return;
			mb.m_bAwoken = true;
			CallMethod(mb, "Awake", null);
			if (mb.enabled && mb.gameObject.activeInHierarchy) CallMethod(mb, "OnEnable", null);
		}

		internal static void WakeUp(GameObject go)
		{
			if (!go.activeInHierarchy || !go.InScene) return;
			foreach (Component c in go.m_listComponents.ToArray()) Awake(c);
			foreach (Transform child in go.transform.m_listChildren.ToArray()) WakeUp(child.gameObject);
		}

		internal static Transform FindActive(Transform t, string name)
		{
			if (!t.gameObject.activeSelf) return null;
			if (t.name == name) return t;
			foreach (Transform child in t.m_listChildren.ToArray())
			{
				Transform found = FindActive(child, name);
				if (found != null) return found;
			}
			return null;
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.m_bDestroyed) return;
			foreach (Transform child in go.transform.m_listChildren.ToArray()) DestroyObject(child.gameObject);
			foreach (Component c in go.m_listComponents.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).m_bAwoken) CallMethod(c, "OnDestroy", null);
			foreach (Component c in go.m_listComponents) { c.m_bDestroyed = true; if (c is MonoBehaviour) ((MonoBehaviour)c).m_listRoutines.Clear(); }
			if (go.transform.m_parent != null) go.transform.m_parent.m_listChildren.Remove(go.transform);
			m_listRoots.Remove(go);
			go.m_bDestroyed = true;
		}

		/// <summary>Destroys every scene object not kept by DontDestroyOnLoad, as loading a level does.</summary>
		internal static void UnloadScene()
		{
			foreach (GameObject root in m_listRoots.ToArray())
				if (root.InScene && !root.m_bKeepOnLoad) DestroyObject(root);
		}

		/// <summary>
		/// Copies an object and its children as the engine does: each component anew, with its public and
		/// serialized fields copied and references inside the copied hierarchy pointed at the copies.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(original, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			clone.name = original.name + "(Clone)";
			WakeUp(clone);
			return clone;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(original.name);
			map[original] = go;
			map[original.transform] = go.transform;
			go.m_bActiveSelf = original.m_bActiveSelf;
			go.m_bPlaceholder = original.m_bPlaceholder;
			go.layer = original.layer;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localScale = original.transform.localScale;
			go.transform.localEulerAngles = original.transform.localEulerAngles;
			if (parent != null)
			{
				m_listRoots.Remove(go);
				go.transform.m_parent = parent;
				parent.m_listChildren.Add(go.transform);
			}
			foreach (Component c in original.m_listComponents)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.m_gameObject = go;
				go.m_listComponents.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform.m_listChildren) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					object value = f.GetValue(from);
					Object mapped;
					if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
					// Values that are not Objects are shared by reference, so a cloned list or
					// array is the same one the original holds, whereas Unity's Instantiate gives
					// the copy its own serialized data.
					f.SetValue(to, value);
				}
			}
		}
	}
}
