// Stand-in for the host engine (Unity): the frame loop, messages, copying and destroying objects,
// and the static services that the scripts read (Time, Screen, Application, Input, PlayerPrefs,
// Resources, Debug). EngineHost is the host's side: it steps frames and stores resources.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		// The scene's top objects.
		public static IEnumerable<GameObject> rootObjects {
			get { foreach(Transform t in new List<Transform>(roots)) if(t.gameObject.inScene) yield return t.gameObject; }
		}

		// Empties the scene and every service, for a new run.
		public static void Reset() {
			roots.Clear();
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
			Screen.width = 960; Screen.height = 640;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.systemLanguage = SystemLanguage.English;
			Application.logMessageReceived = null;
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Resources.store.Clear();
			Gesture.Reset();
		}

		// One frame: Start for scripts that have not started, then Update for every active, enabled one.
		public static void Step(float dt) {
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach(Transform r in new List<Transform>(roots)) Collect(r, live);
			foreach(MonoBehaviour m in live) {
				if(!m.started && Runs(m)) { m.started = true; Send(m, "Start"); }
			}
			// Only Start and Update are sent; Unity also calls FixedUpdate and LateUpdate each
			// frame, and this loop sends neither.
			foreach(MonoBehaviour m in live) {
				if(m.started && Runs(m)) Send(m, "Update");
			}
			Input.EndFrame();
		}

		static bool Runs(MonoBehaviour m) { return !m.destroyed && m.enabled && m.awoken && m.gameObject.activeInHierarchy && m.gameObject.inScene; }

		static void Collect(Transform t, List<MonoBehaviour> list) {
			if(!t.gameObject.activeInHierarchy || !t.gameObject.inScene) return;
			foreach(Component c in t.gameObject.components) if(c is MonoBehaviour) list.Add((MonoBehaviour)c);
			foreach(Transform ch in t.children) Collect(ch, list);
		}

		// Found on the most derived class that declares it; MonoBehaviour declares none.
		internal static void Send(Component c, string message) {
			if(!(c is MonoBehaviour)) return;
			Type type = c.GetType();
			string key = type.FullName + "." + message;
			MethodInfo mi;
			if(!messages.TryGetValue(key, out mi)) {
				for(Type t = type; mi == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					mi = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[key] = mi;
			}
			if(mi == null) return;
			try { mi.Invoke(c, null); }
			catch(TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Awake(Component c) {
			if(c.awoken) return;
			c.awoken = true;
			Send(c, "Awake");
		}

		internal static void AwakeTree(Transform t) {
			if(!t.gameObject.activeSelf) return;
			foreach(Component c in new List<Component>(t.gameObject.components)) Awake(c);
			foreach(Transform ch in new List<Transform>(t.children)) AwakeTree(ch);
		}

		/// <summary>
		/// Takes effect at once, whereas Unity delays a Destroy until the current Update loop ends.
		/// </summary>
		internal static void Destroy(Object obj) {
			if(obj == null) return;
			GameObject go = obj as GameObject;
			if(go != null) {
				foreach(Transform ch in new List<Transform>(go.transform.children)) Destroy(ch.gameObject);
				foreach(Component c in new List<Component>(go.components)) Destroy(c);
				if(go.transform.parent != null) go.transform.parent.children.Remove(go.transform); else roots.Remove(go.transform);
				go.destroyed = true;
				return;
			}
			Component comp = obj as Component;
			if(comp != null) {
				if(comp.awoken) Send(comp, "OnDestroy");
				comp.gameObject.components.Remove(comp);
				comp.destroyed = true;
			}
		}

		// Copies a tree with its components; references that pointed inside the original point at the copy.
		internal static GameObject Copy(GameObject original) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> sources = new List<Component>();
			GameObject copy = CopyTree(original, null, map, sources);
			foreach(Component src in sources) {
				for(Type t = src.GetType(); t != typeof(Component); t = t.BaseType) {
					// Only public fields are copied, while Unity's Instantiate also copies private
					// fields marked SerializeField, List<T> fields and serializable classes.
					foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
						if(!f.IsInitOnly && Serialized(f.FieldType)) f.SetValue(map[src], Remap(f.GetValue(src), map));
					}
				}
			}
			copy.active = original.active;
			if(copy.activeInHierarchy) AwakeTree(copy.transform);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> sources) {
			GameObject go = new GameObject(src.name);
			go.active = false;
			map[src] = go;
			map[src.transform] = go.transform;
			if(parent != null) go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localScale = src.transform.localScale;
			go.transform.localEulerAngles = src.transform.localEulerAngles;
			foreach(Component c in src.components) {
				if(c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = go;
				go.components.Add(n);
				map[c] = n;
				sources.Add(c);
			}
			foreach(Transform ch in src.transform.children) CopyTree(ch.gameObject, go.transform, map, sources).active = ch.gameObject.active;
			return go;
		}

		// What the engine saves of a script: values, engine structs, object references and arrays of them.
		static bool Serialized(Type t) {
			if(t.IsArray) return Serialized(t.GetElementType());
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Namespace == "UnityEngine");
		}

		static object Remap(object v, Dictionary<Object, Object> map) {
			Object o = v as Object;
			if(!ReferenceEquals(o, null)) { Object to; return map.TryGetValue(o, out to) ? to : o; }
			Array a = v as Array;
			if(a != null) {
				Array n = (Array)a.Clone();
				for(int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			return v;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsEditor, OSXEditor, IPhonePlayer, Android }

	public enum SystemLanguage { English, Japanese, Thai }

	public enum LogType { Error, Log }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static LogCallback logMessageReceived;
	}

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogError(object message) { Write(message, LogType.Error); }

		static void Write(object message, LogType type) {
			Console.Error.WriteLine(type + ": " + message);
			if(Application.logMessageReceived != null) Application.logMessageReceived(message.ToString(), "", type);
		}
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets the pointer; button edges are seen for the one frame after a change.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly List<Touch> touches = new List<Touch>();
		static readonly bool[] buttons = new bool[3];
		static readonly bool[] before = new bool[3];

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetMouseButton(int b) { return buttons[b]; }
		public static bool GetMouseButtonDown(int b) { return buttons[b] && !before[b]; }
		public static bool GetMouseButtonUp(int b) { return !buttons[b] && before[b]; }

		public static void SetMouseButton(int b, bool down) { buttons[b] = down; }

		internal static void EndFrame() { Array.Copy(buttons, before, buttons.Length); }

		internal static void Reset() {
			mousePosition = Vector3.zero;
			touches.Clear();
			Array.Clear(buttons, 0, buttons.Length);
			Array.Clear(before, 0, before.Length);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> store = new Dictionary<string, Object>();

		public static Object Load(string path) { Object o; return store.TryGetValue(path, out o) ? o : null; }

		// Host side: a stored game object leaves the scene, as a saved prefab; build it inactive so
		// that its scripts are not woken.
		public static void Store(string path, Object asset) {
			GameObject go = asset as GameObject;
			if(go != null) { go.isAsset = true; go.active = true; }
			store[path] = asset;
		}
	}
}
