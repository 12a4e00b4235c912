// Stands in for the Unity engine; it is not the engine. The view loader: Resources/<path>.txt
// holds one object a line (two spaces of indent a level, "!" = starts inactive, then component
// class names with optional "(field=value, ...)"); it replaces Unity's prefabs and scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine {

internal class View {
	internal class Node {
		public string name;
		public bool active = true;
		public List<KeyValuePair<string, string>> comps = new List<KeyValuePair<string, string>>(); // type, field list
		public List<Node> children = new List<Node>();
	}
	internal string path;
	internal Node root;
	internal GameObject prefab;

	static Dictionary<string, View> cache = new Dictionary<string, View>();
	static Dictionary<string, Type> types = new Dictionary<string, Type>();
	static HashSet<string> reported = new HashSet<string>();

	internal static View Get(string path)
	{
		string file = Path.Combine(Engine.ResourcesRoot, path + ".txt");
		View v;
		if (!cache.TryGetValue(file, out v))
			cache[file] = v = File.Exists(file) ? Parse(path, File.ReadAllLines(file)) : null;
		return v;
	}

	static View Parse(string path, string[] lines)
	{
		View v = new View { path = path };
		var stack = new List<Node>();
		foreach (string raw in lines)
		{
			string line = raw.TrimEnd();
			string text = line.TrimStart();
			if (text.Length == 0 || text.StartsWith("#")) continue;
			int depth = (line.Length - text.Length) / 2;
			Node n = new Node();
			int i = text.IndexOf(' ');
			n.name = i < 0 ? text : text.Substring(0, i);
			if (n.name.StartsWith("!")) { n.active = false; n.name = n.name.Substring(1); }
			for (i = i < 0 ? text.Length : i; i < text.Length; )
			{
				if (text[i] == ' ') { i++; continue; }
				int start = i;
				while (i < text.Length && text[i] != ' ' && text[i] != '(') i++;
				string type = text.Substring(start, i - start), args = null;
				if (i < text.Length && text[i] == '(')
				{
					int level = 0, open = i;
					for (; i < text.Length; i++)
						if (text[i] == '(') level++;
						else if (text[i] == ')' && --level == 0) break;
					args = text.Substring(open + 1, Math.Min(i, text.Length) - open - 1);
					i++;
				}
				n.comps.Add(new KeyValuePair<string, string>(type, args));
			}
			if (depth == 0 && v.root == null) v.root = n;
			else if (depth == 0 || depth > stack.Count) { Error(path, "bad indent: " + text); continue; }
			else stack[depth - 1].children.Add(n);
			stack.RemoveRange(depth, stack.Count - depth);
			stack.Add(n);
		}
		return v;
	}

	// a new tree from the view; fields set once the whole tree is there; then Awake (scene only)
	internal static GameObject Build(View v, string rootName, bool inScene)
	{
		var made = new List<KeyValuePair<GameObject, Node>>();
		GameObject root = Make(v, v.root, null, inScene, made);
		foreach (var pair in made)
			foreach (var spec in pair.Value.comps)
			{
				Type t = FindType(spec.Key);
				if (t == null) continue;
				Component c = pair.Key.GetComponent(t);
				if (spec.Value != null)
					foreach (string assignment in Regex.Split(spec.Value, @",\s*(?=[A-Za-z_]\w*\s*=)"))
						Assign(v, c, assignment, made);
			}
		if (rootName != null) root.name = rootName;
		root.view = v;
		Engine.AwakeTree(root);
		return root;
	}

	static GameObject Make(View v, Node n, GameObject parent, bool inScene, List<KeyValuePair<GameObject, Node>> made)
	{
		GameObject go = new GameObject(n.name, inScene);
		go.activeSelfFlag = n.active;
		if (parent != null)
		{
			go.transform.parentT = parent.transform;
			parent.transform.children.Add(go.transform);
		}
		made.Add(new KeyValuePair<GameObject, Node>(go, n));
		foreach (var spec in n.comps)
		{
			// Unity lets one GameObject hold several components of the same class, but here a
			// class listed twice on a line adds only one component, and Build then applies both
			// field lists to that one.
			Type t = FindType(spec.Key);
			if (t == null) Error(v.path, "no component class " + spec.Key);
			else if (!go.components.Any(c => c.GetType() == t)) go.AddInternal(t);
		}
		foreach (Node child in n.children)
			Make(v, child, go, inScene, made);
		return go;
	}

	static void Assign(View v, Component c, string assignment, List<KeyValuePair<GameObject, Node>> made)
	{
		int eq = assignment.IndexOf('=');
		string key = eq < 0 ? assignment.Trim() : assignment.Substring(0, eq).Trim();
		string value = eq < 0 ? "" : assignment.Substring(eq + 1).Trim();
		if (c is Transform && (key == "position" || key == "scale" || key == "euler"))
			key = key == "position" ? "localPosition" : key == "scale" ? "localScale" : "localEulerAngles";
		Type t = c.GetType();
		FieldInfo f = t.GetField(key, BindingFlags.Public | BindingFlags.Instance);
		PropertyInfo p = f == null ? t.GetProperty(key, BindingFlags.Public | BindingFlags.Instance) : null;
		if (f == null && (p == null || !p.CanWrite)) { Error(v.path, t.Name + " has no field " + key); return; }
		try
		{
			object o = Convert(value, f != null ? f.FieldType : p.PropertyType, made);
			if (f != null) f.SetValue(c, o); else p.SetValue(c, o);
		}
		catch (Exception e) { Error(v.path, t.Name + "." + key + "=" + value + ": " + e.Message); }
	}

	static readonly IFormatProvider Inv = System.Globalization.CultureInfo.InvariantCulture;
	static object Convert(string value, Type type, List<KeyValuePair<GameObject, Node>> made)
	{
		if (type == typeof(string)) return value;
		if (type.IsEnum) return Enum.Parse(type, value);
		if (type.IsPrimitive) return System.Convert.ChangeType(value, type, Inv);
		if (type == typeof(Vector3))
		{
			float[] n = value.Split(';').Select(s => float.Parse(s, Inv)).ToArray();
			return new Vector3(n[0], n[1], n[2]);
		}
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			// A reference goes by name, unlike Unity's serialized references, which point at one
			// object. If a view has two objects with that name, the first one built is taken
			// (parents before children, in file order).
			GameObject go = made.Select(m => m.Key).FirstOrDefault(g => g.name == value);
			if (go == null) throw new ArgumentException("no object " + value + " in the view");
			object o = type == typeof(GameObject) ? go : (object)go.GetComponent(type);
			if (o == null) throw new ArgumentException(value + " has no " + type.Name);
			return o;
		}
		if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(value, type);
		throw new ArgumentException("cannot set a " + type.Name);
	}

	// a component class by name: UnityEngine's, then the game's and any loaded assembly's
	internal static Type FindType(string name)
	{
		Type t;
		if (types.TryGetValue(name, out t)) return t;
		t = typeof(Component).Assembly.GetType("UnityEngine." + name);
		for (int pass = 0; t == null && pass < 2; pass++)
		{
			if (pass == 1) try { Assembly.Load(new AssemblyName("Game")); } catch { }
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
				try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)); } catch { }
				if (t != null) break;
			}
		}
		if (t != null && typeof(Component).IsAssignableFrom(t)) types[name] = t; else t = null;
		return t;
	}

	static void Error(string path, string message)
	{
		if (reported.Add(path + ": " + message)) Engine.LogError("View " + path + ": " + message);
	}
}

}
