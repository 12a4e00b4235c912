// Stands in for the Unity engine; it is not the engine. Object (fake null of destroyed objects,
// Destroy, Instantiate, FindObjectsOfType), Component, Behaviour, MonoBehaviour (Invoke timers)
// and the two attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	internal bool destroyed;
	string objName;
	public virtual string name { get { return objName; } set { objName = value; } }

	// a destroyed object compares equal to null and converts to false, as in Unity
	static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
	public static implicit operator bool(Object o) { return Alive(o); }
	public static bool operator ==(Object a, Object b)
	{
		if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
		return ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) { return !(a == b); }
	public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && !Alive(this); }
	public override int GetHashCode() { return base.GetHashCode(); }
	public override string ToString() { return name + " (" + GetType().FullName + ")"; }

	// takes effect at the end of the frame (or after t seconds), children and OnDestroy included
	public static void Destroy(Object obj, float t) { if (obj) Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
	public static void Destroy(Object obj) { Destroy(obj, 0f); }

	public static void DontDestroyOnLoad(Object target)
	{
		GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
		if (go) go.transform.root.gameObject.keepOnLoad = true;
	}

	// only prefabs loaded from views can be instantiated: a fresh tree is built from the view
	public static Object Instantiate(Object original)
	{
		GameObject go = original as GameObject;
		if (!go || go.view == null)
			throw new NotSupportedException("Instantiate: only prefabs loaded with Resources.Load can be instantiated");
		return View.Build(go.view, go.name + "(Clone)", true);
	}

	public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

	// the array's element type is the type asked for, so "as AudioSource[]" works
	public static Object[] FindObjectsOfType(Type type)
	{
		var found = new List<Object>();
		foreach (GameObject go in Engine.scene.ToArray())
		{
			if (!go.activeInHierarchy) continue;
			if (type.IsInstanceOfType(go)) found.Add(go);
			found.AddRange(go.components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
		}
		Array a = Array.CreateInstance(type, found.Count);
		for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
		return (Object[])a;
	}
}

public class Component : Object {
	internal GameObject go;
	public GameObject gameObject { get { return go; } }
	public Transform transform { get { return go.transform; } }
	public override string name { get { return go.name; } set { go.name = value; } }
	public string tag { get { return go.tag; } set { go.tag = value; } }
	public Renderer renderer { get { return go.renderer; } }
	public Collider collider { get { return go.collider; } }
	public Camera camera { get { return go.camera; } }
	public AudioSource audio { get { return go.audio; } }
	public Rigidbody rigidbody { get { return go.rigidbody; } }
	public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
}

public class Behaviour : Component {
	public bool enabled = true;
}

// Awake/Start/Update... are found by name (private too) and called by Engine.
public class MonoBehaviour : Behaviour {
	internal bool awoken, started;

	public void Invoke(string methodName, float time) { Engine.timers.Add(new Engine.Timer { mb = this, method = methodName, at = Time.time + time, repeat = -1 }); }
	public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.timers.Add(new Engine.Timer { mb = this, method = methodName, at = Time.time + time, repeat = repeatRate }); }
	public void CancelInvoke() { Engine.timers.RemoveAll(t => ReferenceEquals(t.mb, this)); }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	public Type m_Type0;
	public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
}

public class AddComponentMenu : Attribute {
	public AddComponentMenu(string menuName) { }
}

}
