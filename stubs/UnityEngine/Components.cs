// Stands in for the Unity engine; it is not the engine. The components and assets the scripts
// touch. No rendering, no physics, no sound: they hold values only (AudioSource records what it
// played in AudioSource.Played, for the host to show).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

// a blank placeholder: Resources.Load makes one for any art
public class Texture : Object {
	public int width = 64, height = 64;
}
public class Texture2D : Texture { }
public class AudioClip : Object { }

public class Material : Object {
	public Texture mainTexture;
	public Color color = Color.white;
	public int renderQueue = 2000;
}

// A TextMesh's bounds grow with its longest line: 0.1 per character times the world x scale.
public class Renderer : Component {
	public bool enabled = true;
	Material[] mats;
	public Material[] materials { get { return mats ?? (mats = new[] { new Material { name = name } }); } set { mats = value; } }
	public Material material { get { return materials[0]; } set { materials[0] = value; } }
	public Bounds bounds {
		get {
			TextMesh tm = GetComponent<TextMesh>();
			int chars = tm == null || tm.text == null ? 0 : tm.text.Split('\n').Max(l => l.Length);
			Vector3 s = transform.lossyScale;
			return new Bounds(transform.position, new Vector3(0.1f * chars * s.x, chars > 0 ? 0.1f * s.y : 0, 0));
		}
	}
}
public class MeshRenderer : Renderer { }

[RequireComponent(typeof(MeshRenderer))]
public class TextMesh : Component {
	public string text = "";
}

public class Collider : Component {
	public bool enabled = true;
	public bool isTrigger;
}
public class BoxCollider : Collider { }
public class WheelCollider : Collider {
	public Vector3 center;
	public float radius = 0.5f, suspensionDistance = 0.1f;
	public float motorTorque, brakeTorque, steerAngle, rpm;
}

public class Rigidbody : Component {
	public Vector3 centerOfMass;
}

public class HingeJoint : Component {
	public float angle;
	public Rigidbody connectedBody;
}

public class Camera : Behaviour {
	public float fieldOfView = 60;
	// the ray remembers its screen point, for Physics.Raycast
	public Ray ScreenPointToRay(Vector3 position)
	{
		Ray r = new Ray(transform.position, transform.forward);
		r.fromScreen = true;
		r.screenPoint = position;
		return r;
	}
}

public class Animation : Behaviour { }

public class AudioSource : Behaviour {
	// the names of the clips played (Play, PlayOneShot), oldest first; Engine.Reset clears it
	public static List<string> Played = new List<string>();
	AudioClip clipValue;
	bool playing;
	public float volume = 1, pitch = 1;
	public bool loop, playOnAwake = true;
	public AudioClip clip { get { return clipValue; } set { clipValue = value; if (value == null) playing = false; } }
	public bool isPlaying { get { return playing && clipValue != null; } }
	public void Play() { if (clipValue != null) { playing = true; Played.Add(clipValue.name); } }
	public void Stop() { playing = false; }
	public void Pause() { playing = false; }
	public void PlayOneShot(AudioClip clip) { if (clip != null) Played.Add(clip.name); }
	public void PlayOneShot(AudioClip clip, float volumeScale) { PlayOneShot(clip); }
}

public struct ContactPoint {
	public Vector3 point;
	public Collider thisCollider;
}

// built by the host when it sends OnCollisionEnter
public class Collision {
	public Vector3 relativeVelocity;
	public Collider collider;
	public ContactPoint[] contacts = new ContactPoint[0];
}

}
