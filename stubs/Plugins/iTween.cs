// Stands in for the iTween plugin (tweens of position, scale, rotation and colour).
// A replacement written from its callers in src/ (CustomTween.cs), not the original plugin:
// each tween is an iTween component on the tweened object; its Update moves the value from start
// to end by Time.deltaTime after the delay, eased as named, then sends "oncomplete" to
// "oncompletetarget" and removes itself. A new tween of the same kind on an object replaces the old.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInExpo, easeInOutExpo, easeInBack }

	enum Kind { Move, Scale, Rotate, Color }

	// the tweens now running, to find the one a new tween replaces
	static List<iTween> running = new List<iTween>();

	public string tweenName;
	Kind kind;
	Hashtable args;
	bool isFrom, isBy, isLocal, started, done;
	float delay, time, elapsed;
	EaseType ease;
	Vector3 startV, endV;
	Vector3[] path;
	Color startC, endC;

	//*****
	// THE PLUGIN'S CALLS
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true, false); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false, false); }
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, true, false); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, false, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, true, false); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, false, false); }
	public static void ColorFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, true, false); }

	static void Launch(GameObject target, Hashtable args, Kind kind, bool from, bool by)
	{
		if (target == null)
			return;

		running.RemoveAll(t => t == null || t.done);
		foreach (iTween old in running)
			if (old.gameObject == target && old.kind == kind)
				old.Stop();

		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = args;
		tw.isFrom = from;
		tw.isBy = by;
		tw.isLocal = args["islocal"] is bool && (bool)args["islocal"];
		tw.delay = Number(args, "delay", 0f);
		tw.time = Number(args, "time", 1f);
		tw.tweenName = args["name"] as string;
		tw.ease = EaseType.linear;
		if (args["easetype"] is EaseType)
			tw.ease = (EaseType)args["easetype"];
		else if (args["easetype"] is string)
			System.Enum.TryParse<EaseType>((string)args["easetype"], out tw.ease);
		running.Add(tw);

		// a From tween puts the object at the given value now and goes back to where it was
		if (from)
		{
			if (kind == Kind.Color)
			{
				tw.endC = tw.GetColor();
				tw.SetColor(tw.Given(tw.endC));
			}
			else
			{
				tw.endV = tw.GetVector();
				tw.SetVector(tw.Given(tw.endV));
			}
		}
	} // end launch

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args[key] == null ? otherwise : System.Convert.ToSingle(args[key]);
	}

	// Update is called once per frame
	void Update () {
		if (done)
			return;

		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}

		if (!started)
			Begin();

		elapsed += Time.deltaTime;
		float t = time <= 0f || elapsed >= time ? 1f : Ease(ease, elapsed / time);

		if (kind == Kind.Color)
			SetColor(new Color(Lerp(startC.r, endC.r, t), Lerp(startC.g, endC.g, t), Lerp(startC.b, endC.b, t), Lerp(startC.a, endC.a, t)));
		else if (path != null)
			SetVector(OnPath(t));
		else
			SetVector(startV + (endV - startV) * t);

		if (time <= 0f || elapsed >= time)
			Complete();
	} // end update

	//*****
	// START VALUES, TAKEN WHEN THE TWEEN BEGINS
	void Begin()
	{
		started = true;
		if (kind == Kind.Color)
		{
			startC = GetColor();
			if (!isFrom)
				endC = Given(startC);
			return;
		}

		startV = GetVector();
		if (isFrom)
			return;

		if (isBy)
			endV = startV + new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f)) * 360f;
		else if (kind == Kind.Move && args["path"] is Vector3[])
		{
			path = new Vector3[((Vector3[])args["path"]).Length + 1];
			path[0] = startV;
			((Vector3[])args["path"]).CopyTo(path, 1);
		}
		else
			endV = Given(startV);

		// RotateTo turns the short way round
		if (kind == Kind.Rotate && !isBy)
			endV = new Vector3(Near(startV.x, endV.x), Near(startV.y, endV.y), Near(startV.z, endV.z));
	} // end begin

	static float Near(float from, float to)
	{
		return from + ((to - from) % 360f + 540f) % 360f - 180f;
	}

	static float Lerp(float a, float b, float t)
	{
		return a + (b - a) * t;
	}

	// the value named in the arguments; a missing x, y or z keeps that component of current
	Vector3 Given(Vector3 current)
	{
		if (args["position"] is Vector3[])
			return ((Vector3[])args["position"])[0];
		if (args["position"] is Vector3)
			return (Vector3)args["position"];
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	Color Given(Color current)
	{
		Color c = args["color"] is Color ? (Color)args["color"] : current;
		c.a = Number(args, "alpha", c.a);
		return c;
	}

	// a point along the path, by distance travelled
	Vector3 OnPath(float t)
	{
		float total = 0f;
		for (int i = 1; i < path.Length; i++)
			total += (path[i] - path[i - 1]).magnitude;
		float left = total * t;
		for (int i = 1; i < path.Length; i++)
		{
			float d = (path[i] - path[i - 1]).magnitude;
			if (left <= d && d > 0f)
				return path[i - 1] + (path[i] - path[i - 1]) * (left / d);
			left -= d;
		}
		return path[path.Length - 1];
	}

	//*****
	// READ AND WRITE THE TWEENED VALUE
	Vector3 GetVector()
	{
		if (kind == Kind.Scale)
			return transform.localScale;
		if (kind == Kind.Rotate)
			return isLocal ? transform.localEulerAngles : transform.eulerAngles;
		return isLocal ? transform.localPosition : transform.position;
	}

	void SetVector(Vector3 v)
	{
		if (kind == Kind.Scale)
			transform.localScale = v;
		else if (kind == Kind.Rotate && isLocal)
			transform.localEulerAngles = v;
		else if (kind == Kind.Rotate)
			transform.eulerAngles = v;
		else if (isLocal)
			transform.localPosition = v;
		else
			transform.position = v;
	}

	Color GetColor()
	{
		return renderer != null ? renderer.material.color : new Color(1f, 1f, 1f, 1f);
	}

	void SetColor(Color c)
	{
		if (renderer != null)
			renderer.material.color = c;
	}

	//*****
	// EASING, t from 0 to 1
	static float Ease(EaseType e, float t)
	{
		switch (e)
		{
			case EaseType.easeInExpo:
				return t == 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
			case EaseType.easeInOutExpo:
				if (t == 0f) return 0f;
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, 10f - 20f * t);
			case EaseType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			default:
				return t;
		}
	}

	//*****
	// END
	void Complete()
	{
		Stop();
		string method = args["oncomplete"] as string;
		GameObject target = args["oncompletetarget"] == null ? gameObject : args["oncompletetarget"] as GameObject;
		if (!string.IsNullOrEmpty(method) && target != null)
			target.SendMessage(method);
	}

	void Stop()
	{
		done = true;
		Destroy(this);
	}

} // end class
