// Stands in for the Unity engine; it is not the engine. The host's side (Engine: the frame loop,
// views, reset) and the static services the scripts call: Time, Screen, Application, Physics,
// Resources, PlayerPrefs, Debug, GUI, Gizmos.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {

public static class Engine {
	public static Action<string> Output = Console.WriteLine;  // Debug.Log lines
	public static List<string> Errors = new List<string>();    // exceptions of scripts, view errors
	public static Action<int> SceneBuilder;                    // builds scene i for Application.LoadLevel
	public static Func<Vector2, Collider> ColliderAt;          // the collider under a screen point
	public static bool QuitRequested;                          // set by Application.Quit
	public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");

	internal static List<GameObject> scene = new List<GameObject>();
	internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
	internal class Timer { public MonoBehaviour mb; public string method; public float at, repeat; }
	internal static List<Timer> timers = new List<Timer>();
	internal static int frameCount, levelToLoad = -1;

	// builds Resources/<path>.txt in the scene, root named as in the view, then Awake
	public static GameObject LoadView(string path)
	{
		View v = View.Get(path);
		if (v == null) throw new FileNotFoundException("no view " + path, Path.Combine(ResourcesRoot, path + ".txt"));
		return View.Build(v, null, true);
	}

	// one frame: Start of new scripts, Update, Invoke timers, LateUpdate, OnGUI, the frame's
	// destroys, a level load asked for; then input bookkeeping and Time.time += 0.02
	public static void Frame()
	{
		MonoBehaviour[] all = scene.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		foreach (MonoBehaviour mb in all)
			if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
		Run(all, "Update");
		float now = Time.time + 1e-4f;
		foreach (Timer t in timers.ToArray())
		{
			if (t.at > now || !timers.Contains(t)) continue;
			if (t.repeat > 0) t.at += t.repeat; else timers.Remove(t);
			if (!t.mb.destroyed) Call(t.mb, t.method);
		}
		Run(all, "LateUpdate");
		Run(all, "OnGUI");
		var due = destroys.Where(d => d.Value <= now).Select(d => d.Key).ToList();
		destroys.RemoveAll(d => d.Value <= now);
		foreach (Object o in due) DestroyNow(o);
		if (levelToLoad >= 0)
		{
			int level = levelToLoad;
			levelToLoad = -1;
			foreach (GameObject go in scene.ToArray())
				if ((object)go.transform.parentT == null && !go.keepOnLoad) DestroyNow(go);
			if (SceneBuilder != null) SceneBuilder(level);
		}
		Input.EndFrame();
		frameCount++;
	}

	// destroys every object at once (no OnDestroy) and clears timers, input, time, settings
	public static void Reset()
	{
		foreach (GameObject go in scene.ToArray())
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}
		scene.Clear();
		destroys.Clear();
		timers.Clear();
		Input.Reset();
		if (Errors == null) Errors = new List<string>(); else Errors.Clear();
		AudioSource.Played.Clear();
		frameCount = 0;
		levelToLoad = -1;
		QuitRequested = false;
		Time.timeScale = 1;
		Screen.width = 800;
		Screen.height = 480;
		Screen.dpi = 160;
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.internetReachability = NetworkReachability.NotReachable;
	}

	static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }
	static void Run(MonoBehaviour[] all, string method)
	{
		foreach (MonoBehaviour mb in all)
			if (mb.started && Live(mb)) Call(mb, method);
	}

	// Awake of every script of an active scene object and its children not yet awoken
	internal static void AwakeTree(GameObject go)
	{
		if (!go.inScene || go.destroyed || !go.activeInHierarchy) return;
		foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
		foreach (Transform child in go.transform.children.ToArray())
			AwakeTree(child.gameObject);
	}

	internal static void DestroyNow(Object o)
	{
		if (o.destroyed) return;
		GameObject go = o as GameObject;
		Component comp = o as Component;
		if (comp is Transform) go = comp.gameObject;
		if (go != null)
		{
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				if (mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			scene.RemoveAll(x => ReferenceEquals(x, go));
			if ((object)go.transform.parentT != null) go.transform.parentT.children.RemoveAll(x => ReferenceEquals(x, go.transform));
			timers.RemoveAll(t => t.mb.go == go);
		}
		else if (comp != null)
		{
			MonoBehaviour mb = comp as MonoBehaviour;
			if (mb != null && mb.awoken) Call(mb, "OnDestroy");
			comp.destroyed = true;
			comp.go.components.RemoveAll(x => ReferenceEquals(x, comp));
			timers.RemoveAll(t => ReferenceEquals(t.mb, comp));
		}
		else o.destroyed = true;
	}

	// calls a script's method by name (private and inherited too); false when it has none.
	// An exception is logged, as Unity's console does, and the caller goes on.
	static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
	internal static bool Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
	{
		string key = mb.GetType().FullName + "." + name + hasArg;
		MethodInfo m;
		if (!methods.TryGetValue(key, out m))
		{
			var found = new List<MethodInfo>();
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				found.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1));
			methods[key] = m = found.FirstOrDefault(x => (x.GetParameters().Length == 1) == hasArg) ?? found.FirstOrDefault();
		}
		if (m == null) return false;
		try
		{
			ParameterInfo[] ps = m.GetParameters();
			object a = arg == null && ps.Length == 1 && ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : arg;
			m.Invoke(mb, ps.Length == 1 ? new[] { a } : null);
		}
		catch (Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			LogError(e.GetType().Name + ": " + e.Message + " (in " + mb.GetType().Name + "." + name + " of " + mb.name + ")", e.StackTrace);
		}
		return true;
	}

	internal static void LogError(string line, string detail = null)
	{
		Errors.Add(detail == null ? line : line + "\n" + detail);
		Output(line);
	}
}

public static class Time {
	public static float deltaTime { get { return 0.02f; } }
	public static float time { get { return Engine.frameCount * 0.02f; } }
	public static float timeScale = 1;
}

public static class Screen {
	public static int width { get; set; } = 800;
	public static int height { get; set; } = 480;
	public static float dpi { get; set; } = 160;
	public static int sleepTimeout { get; set; }
}
public static class SleepTimeout {
	public const int NeverSleep = -1;
}

public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

public static class Application {
	public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
	public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;
	// at the end of the frame: destroys what DontDestroyOnLoad did not keep, then Engine.SceneBuilder(index)
	public static void LoadLevel(int index) { Engine.levelToLoad = index; }
	public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	public static void Quit() { Engine.QuitRequested = true; }
}

// No physics: a ray from Camera.ScreenPointToRay hits the collider the host puts under its screen point.
public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
	{
		hitInfo = new RaycastHit();
		Collider c = ray.fromScreen && Engine.ColliderAt != null ? Engine.ColliderAt(ray.screenPoint) : null;
		if (!c || !c.enabled || !c.gameObject.activeInHierarchy) return false;
		hitInfo.collider = c;
		hitInfo.point = c.transform.position;
		return true;
	}
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, -1); }
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { hitInfo = new RaycastHit(); return false; }
}

// Resources/<path>.txt is a view: a prefab GameObject; anything else a blank placeholder asset
public static class Resources {
	static Dictionary<string, Object> assets = new Dictionary<string, Object>();
	public static Object Load(string path) { return Load(path, typeof(Object)); }
	public static Object Load(string path, Type systemTypeInstance)
	{
		View v = View.Get(path);
		if (v != null) return v.prefab ?? (v.prefab = View.Build(v, null, false));
		if (systemTypeInstance == typeof(GameObject)) return null;
		bool audio = systemTypeInstance == typeof(AudioClip);
		string key = (audio ? "a:" : "t:") + path;
		Object a;
		if (!assets.TryGetValue(key, out a) || !a)
			assets[key] = a = audio ? (Object)new AudioClip { name = path } : new Texture2D { name = path };
		return a;
	}
	public static void UnloadUnusedAssets() { }
}

// kept in the file at FilePath: one "type<TAB>key<TAB>value" line a key, escaped so that
// every string round-trips; each change writes the file
public static class PlayerPrefs {
	static Dictionary<string, object> prefs = new Dictionary<string, object>();
	static string filePath;
	static readonly IFormatProvider Inv = System.Globalization.CultureInfo.InvariantCulture;

	public static string FilePath {
		get { return filePath; }
		set {
			filePath = value;
			prefs.Clear();
			if (value == null || !File.Exists(value)) return;
			foreach (string line in File.ReadAllLines(value))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string k = Unescape(p[1]), v = Unescape(p[2]);
				prefs[k] = p[0] == "i" ? int.Parse(v, Inv) : p[0] == "f" ? float.Parse(v, Inv) : (object)v;
			}
		}
	}

	public static int GetInt(string key, int defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
	public static float GetFloat(string key, float defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
	public static string GetString(string key, string defaultValue = "") { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
	public static void SetInt(string key, int value) { prefs[key] = value; Save(); }
	public static void SetFloat(string key, float value) { prefs[key] = value; Save(); }
	public static void SetString(string key, string value) { prefs[key] = value ?? ""; Save(); }
	public static bool HasKey(string key) { return prefs.ContainsKey(key); }
	public static void DeleteKey(string key) { prefs.Remove(key); Save(); }
	public static void DeleteAll() { prefs.Clear(); Save(); }

	public static void Save()
	{
		if (filePath == null) return;
		File.WriteAllLines(filePath, prefs.Select(kv =>
			(kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape(kv.Key) + "\t"
			+ Escape(kv.Value is float ? ((float)kv.Value).ToString("R", Inv) : Convert.ToString(kv.Value, Inv))));
	}

	// backslash, control characters and lone surrogate halves become escapes
	static string Escape(string s)
	{
		var b = new StringBuilder();
		foreach (char c in s)
			if (c == '\\') b.Append("\\\\");
			else if (c < ' ' || char.IsSurrogate(c)) b.Append("\\u").Append(((int)c).ToString("x4"));
			else b.Append(c);
		return b.ToString();
	}
	static string Unescape(string s)
	{
		var b = new StringBuilder();
		for (int i = 0; i < s.Length; i++)
			if (s[i] != '\\') b.Append(s[i]);
			else if (s[i + 1] == '\\') { b.Append('\\'); i++; }
			else { b.Append((char)Convert.ToInt32(s.Substring(i + 2, 4), 16)); i += 5; }
		return b.ToString();
	}
}

public static class Debug {
	public static void Log(object message) { Engine.Output(message == null ? "Null" : Convert.ToString(message, Mathf.Inv)); }
	public static void LogError(object message) { Log(message); }
}

// draws nothing; Button is true when Fire1 is released this frame over the rect (y from the top)
public static class GUI {
	public static bool Button(Rect position, string text)
	{
		Vector3 m = Input.mousePosition;
		return Input.GetButtonUp("Fire1") && position.Contains(new Vector2(m.x, Screen.height - m.y));
	}
	public static void DrawTexture(Rect position, Texture image) { }
	public static void Label(Rect position, string text) { }
}

public static class Gizmos {
	public static void DrawCube(Vector3 center, Vector3 size) { }
}

}
