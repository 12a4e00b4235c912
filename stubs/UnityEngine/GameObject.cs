// Stands in for the Unity engine; it is not the engine. GameObject: components, active state
// (Awake of an inactive object waits for its activation), Find by name or "A/B/C" path,
// GetComponent finding subclasses, AddComponent, SendMessage to private methods too.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public sealed class GameObject : Object {
	internal List<Component> components = new List<Component>();
	internal bool activeSelfFlag = true, inScene, keepOnLoad;
	internal View view;          // set on a prefab root loaded from a view
	public string tag = "Untagged";
	public Transform transform { get; private set; }

	public GameObject(string name) : this(name, true) { }
	internal GameObject(string name, bool inScene)
	{
		this.name = name;
		this.inScene = inScene;
		transform = (Transform)AddInternal(typeof(Transform));
		if (inScene) Engine.scene.Add(this);
	}

	public bool activeSelf { get { return activeSelfFlag; } }
	public bool activeInHierarchy { get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
	public void SetActive(bool value)
	{
		activeSelfFlag = value;
		if (value) Engine.AwakeTree(this);
	}

	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
	public Camera camera { get { return GetComponent<Camera>(); } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

	public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
	public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

	// this object and its descendants that are active
	public T[] GetComponentsInChildren<T>() where T : Component
	{
		var list = new List<T>();
		if (activeInHierarchy) list.AddRange(components.OfType<T>().Where(c => !c.destroyed));
		foreach (Transform child in transform.children.ToArray())
			list.AddRange(child.gameObject.GetComponentsInChildren<T>());
		return list.ToArray();
	}

	public T GetComponentInChildren<T>() where T : Component { return GetComponentsInChildren<T>().FirstOrDefault(); }

	// Awake at once (if the object is active), Start before the component's first Update
	public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
	public Component AddComponent(Type type)
	{
		Component c = AddInternal(type);
		Engine.AwakeTree(this);
		return c;
	}

	internal Component AddInternal(Type type)
	{
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (GetComponent(r.m_Type0) == null) AddInternal(r.m_Type0);
		Component c = (Component)Activator.CreateInstance(type);
		c.go = this;
		components.Add(c);
		return c;
	}

	// calls the method (private too) on every script of an active object, enabled or not
	public void SendMessage(string methodName) { Send(methodName, null, false); }
	public void SendMessage(string methodName, object value) { Send(methodName, value, true); }
	void Send(string methodName, object value, bool hasValue)
	{
		if (!activeInHierarchy) return;
		bool received = false;
		foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
			if (!mb.destroyed) received |= Engine.Call(mb, methodName, value, hasValue);
		if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
	}

	// an active object by name, or by path "A/B/C" (C whose parent is B whose parent is A)
	public static GameObject Find(string name)
	{
		string[] parts = name.Trim('/').Split('/');
		foreach (GameObject go in Engine.scene)
		{
			if (!go.activeInHierarchy || go.destroyed) continue;
			Transform t = go.transform;
			int i = parts.Length - 1;
			while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
			if (i < 0 && (!name.StartsWith("/") || t == null)) return go;
		}
		return null;
	}
}

}
