// Stands in for the Unity engine; it is not the engine. Transform: hierarchy, local and world
// position/rotation/scale (setting parent keeps the world position, as Unity's transform.parent =).
using System.Collections.Generic;

namespace UnityEngine {

public class Transform : Component {
	internal Transform parentT;
	internal List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;

	public Transform parent {
		get { return parentT; }
		set {
			Vector3 p = position, s = lossyScale;
			Quaternion r = rotation;
			if ((object)parentT != null) parentT.children.Remove(this);
			parentT = value;
			if (value != null) value.children.Add(this);
			position = p;
			rotation = r;
			localScale = value == null ? s : Div(s, value.lossyScale);
			Engine.AwakeTree(gameObject);
		}
	}
	static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z); }

	public Transform root { get { return parentT == null ? this : parentT.root; } }
	public int childCount { get { return children.Count; } }
	public Transform GetChild(int index) { return children[index]; }

	// a child by name, or by path "B/C" below this transform; inactive ones too
	public Transform Find(string name)
	{
		Transform t = this;
		foreach (string part in name.Split('/'))
		{
			t = t.children.Find(c => c.name == part && !c.gameObject.destroyed);
			if (t == null) return null;
		}
		return t;
	}
	public Transform FindChild(string name) { return Find(name); }

	/// <summary>
	/// Multiplies the local scales along the parent chain axis by axis and ignores rotation, so it
	/// matches Unity only while no rotated parent has a non-uniform scale; Unity takes rotation
	/// into account and gives an approximate value there.
	/// </summary>
	public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
	public Vector3 position {
		get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
		set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
	}
	public Quaternion rotation {
		get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
		set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
	}
	public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
	public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
	public Vector3 forward { get { return rotation * Vector3.forward; } }
	public Vector3 up { get { return rotation * Vector3.up; } }

	public Vector3 TransformPoint(Vector3 p)
	{
		Vector3 v = localRotation * Vector3.Scale(localScale, p) + localPosition;
		return parentT == null ? v : parentT.TransformPoint(v);
	}
	public Vector3 InverseTransformPoint(Vector3 p)
	{
		if (parentT != null) p = parentT.InverseTransformPoint(p);
		return Div(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
	}

	public void RotateAround(Vector3 point, Vector3 axis, float angle)
	{
		Quaternion q = Quaternion.AngleAxis(angle, axis);
		position = point + q * (position - point);
		rotation = q * rotation;
	}
	public void LookAt(Transform target) { if (target != null) LookAt(target.position); }
	public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
}

}
