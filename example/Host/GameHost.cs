/*
 * The example host: it does the part that the Unity player and the game's scenes do. It builds
 * scene 0 (the logo) and scene 1 (the camera, the managers, the covers and the title screen), plays
 * the logo's animation events, runs frames, and turns one-line commands into input. Tests boot the
 * game through it, the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class GameHost
{
	/// <summary>
	/// A fixed screen point that stands for "the object being clicked": PointAt maps this point to
	/// an object's name in pointed and moves the mouse here, so the collider found at the mouse is
	/// that object's, wherever it is drawn.
	/// </summary>
	static readonly Vector2 PointerSpot = new Vector2(799, 1);

	/// <summary>
	/// Every static field of the game's assembly that is neither const nor readonly, with the value
	/// it had when the first host in the process was built; every later host writes these values
	/// back.
	/// </summary>
	static List<KeyValuePair<FieldInfo, object>> gameStatics;

	/// <summary>
	/// Maps a screen position to the name of the object whose collider the Engine.ColliderAt lambda
	/// returns there. PointAt and "touch" add entries, "mouse" removes the PointerSpot entry and
	/// "release" clears them all.
	/// </summary>
	readonly Dictionary<Vector2, string> pointed = new Dictionary<Vector2, string>();
	/// <summary>
	/// Held fingers, keyed by the name given in "touch". After each frame, Frames turns a finger
	/// into Stationary or drops it once it has been Ended or Canceled.
	/// </summary>
	readonly Dictionary<string, Touch> touches = new Dictionary<string, Touch>();
	/// <summary>
	/// False when built for a touch device. It becomes GameManager.isPc in scene 1 and tells Frames
	/// whether to copy the first finger into the mouse.
	/// </summary>
	readonly bool isPc;

	//***********************************
	// BOOT: THE LOGO SCENE, ITS ANIMATION EVENTS, THEN SCENE 1
	public GameHost(string prefsFile, bool touchDevice = false)
	{
		isPc = !touchDevice;
		// The same en-US culture is set for this thread and for threads created later, so numbers
		// the game formats or parses come out the same on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
		// This runs before anything of the game, so a second host in the same process, as tests
		// make, starts from the first host's starting values and not from those the previous run
		// left behind.
		RestoreGameStatics();
		Engine.Reset();
		PlayerPrefs.FilePath = prefsFile;
		Application.platform = touchDevice ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
		// The constructor builds only scene 0 itself; scene 1 is left to this hook.
		Engine.SceneBuilder = BuildScene;
		// A point listed in pointed resolves to the last active collider with that name; any other
		// point gives null, which means nothing is under it.
		Engine.ColliderAt = point => pointed.TryGetValue(point, out string name) ? FindCollider(name) : null;
		BuildScene(0);
		// One frame runs before the logo receives any animation event.
		Engine.Frame();
		// These are sent one frame apart, with AnimationComplete last, so each event's effects run
		// before the next one arrives.
		foreach (string animationEvent in new[] { "PlaySound", "PlaySound1", "PlaySound2", "PlaySound3", "PlaySound4", "PlaySound5", "AnimationComplete" })
		{
			GameObject.Find("Logo").SendMessage(animationEvent);
			Engine.Frame();
		}
		Engine.Frame();
		Debug.Log("sounds played during boot: " + string.Join(", ", AudioSource.Played));
	}

	//***********************************
	// THE GAME'S STATIC FIELDS START AS THEY WOULD IN A NEW PROCESS
	static void RestoreGameStatics()
	{
		Assembly game = typeof(GameManager).Assembly;
		// The snapshot is taken only on the first call. Reading a field runs its type's static
		// initializer, so the stored values are the ones the initializers produce.
		if (gameStatics == null)
		{
			gameStatics = new List<KeyValuePair<FieldInfo, object>>();
			// Types with open generic parameters are skipped because their static fields cannot be
			// read without type arguments.
			foreach (Type type in game.GetTypes().Where(t => !t.ContainsGenericParameters))
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly)
						gameStatics.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
		}
		foreach (var saved in gameStatics)
			saved.Key.SetValue(null, saved.Value);
	}

	//***********************************
	// SCENES
	public void BuildScene(int index)
	{
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		AudioSource cameraAudio = mainCamera.AddComponent<AudioSource>();
		// Both scenes get a Main Camera with an AudioSource. Scene 0 adds only the Logo, with one
		// clip for all five of its sounds, and returns.
		if (index == 0)
		{
			cameraAudio.clip = Resources.Load("Sounds/LogoMusic", typeof(AudioClip)) as AudioClip;
			GameObject logo = new GameObject("Logo");
			logo.AddComponent<AudioSource>();
			LogoAnimation logoAnimation = logo.AddComponent<LogoAnimation>();
			logoAnimation.LogoSound1 = logoAnimation.LogoSound2 = logoAnimation.LogoSound3 = logoAnimation.LogoSound4 = logoAnimation.LogoSound5 = Resources.Load("Sounds/Logo", typeof(AudioClip)) as AudioClip;
			return;
		}
		// CameraManager, InputManager, AssetsLoader and UIManager start out disabled in scene 1.
		mainCamera.AddComponent<CameraManager>().enabled = false;
		mainCamera.AddComponent<HUDFPS>();

		GameObject managers = new GameObject("Managers");
		managers.AddComponent<GameManager>().isPc = isPc;
		managers.AddComponent<SaveManager>();
		managers.AddComponent<SoundManager>();
		managers.AddComponent<ClickManager>();
		managers.AddComponent<InputManager>().enabled = false;
		managers.AddComponent<CustomTween>();
		managers.AddComponent<TimeManager>();
		managers.AddComponent<ScriptsManager>();
		managers.AddComponent<AssetsLoader>().enabled = false;
		managers.AddComponent<BlockerManager>();
		managers.AddComponent<UIManager>().enabled = false;
		AdvertisementManager ads = managers.AddComponent<AdvertisementManager>();
		// One empty texture serves as every picture the ad manager draws.
		ads.progressBackground = ads.progressForground = ads.NoInternetPicture = ads.bgTexture = ads.ButonClose = new Texture2D();
		ads.buttonScale = 4;

		GameObject sceneCover = new GameObject("SceneCover");
		sceneCover.AddComponent<MeshRenderer>();
		sceneCover.transform.parent = mainCamera.transform;
		sceneCover.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		// BlockerManager finds this object by the name "AssetsBlocker" and calls SetActive on it,
		// so the name has to match.
		new GameObject("AssetsBlocker").AddComponent<MeshRenderer>();
		// The title screen is placed the same way AssetsLoader places an interface: a child of the
		// camera at z 1.2, turned 180 degrees.
		GameObject title = Engine.LoadView("Interfaces/TitleScreen");
		title.transform.parent = mainCamera.transform;
		title.transform.localPosition = new Vector3(0, 0, 1.2f);
		title.transform.localEulerAngles = new Vector3(0, 180, 0);

		// Added last, once the camera and every manager its Awake looks for already exist.
		managers.AddComponent<ProjectReferences>();
	} // end build scene

	//***********************************
	// INPUT
	static Collider FindCollider(string name)
	{
		Collider[] colliders = Object.FindObjectsOfType(typeof(Collider)) as Collider[];
		// Inactive objects are skipped. When several colliders share the name, the last one found
		// wins; when none is active, the result is null.
		return colliders.LastOrDefault(c => c.name == name && c.gameObject.activeInHierarchy);
	}

	public void Frames(int count)
	{
		// The loop stops early once quit is requested.
		for (int i = 0; i < count && !Engine.QuitRequested; i++)
		{
			Input.SetTouches(touches.Values.ToArray());
			// a touch device's first finger is also the mouse, as Unity simulates it for the GUI
			if (!isPc && touches.Count > 0)
			{
				Touch first = touches.Values.First();
				Input.mousePosition = first.position;
				// Fire1 stays down until the first finger the dictionary yields is Ended or
				// Canceled.
				Input.SetButton("Fire1", first.phase != TouchPhase.Ended && first.phase != TouchPhase.Canceled);
			}
			Engine.Frame();
			// A phase given by "touch" lasts exactly one frame. For example, "touch A 10 20 Began"
			// is seen as Began for one frame, then as Stationary on every later frame until "touch
			// A 10 20 Ended", which is seen once and then dropped.
			foreach (string finger in touches.Keys.ToList())
			{
				Touch touch = touches[finger];
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					touches.Remove(finger);
				else
					touches[finger] = new Touch(touch.fingerId, touch.position, TouchPhase.Stationary);
			}
		}
	}

	void PointAt(string name)
	{
		pointed[PointerSpot] = name;
		Input.mousePosition = new Vector3(PointerSpot.x, PointerSpot.y, 0);
	}

	//***********************************
	// ONE COMMAND A LINE; RETURNS WHAT IT PRINTS
	public string Run(string line)
	{
		// Split on single spaces with empty entries removed, so repeated spaces are harmless and a
		// blank line prints nothing and runs no frame.
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return string.Empty;
		switch (word[0])
		{
			case "click":
				// Without a name, the click lands where the last pointing left the mouse. The
				// button is down for one frame and up for one more.
				if (word.Length > 1)
					PointAt(word[1]);
				Input.SetButton("Fire1", true);
				Frames(1);
				Input.SetButton("Fire1", false);
				Frames(1);
				break;
			case "hold":
				PointAt(word[1]);
				Input.SetButton("Fire1", true);
				Frames(int.Parse(word[2]));
				Input.SetButton("Fire1", false);
				Frames(1);
				break;
			case "touch":
				Vector2 position = new Vector2(Parse(word[2]), Parse(word[3]));
				pointed[position] = word[1];
				// A name already held keeps its finger id; a new name takes the current count. For
				// example, the first finger gets 0 and a second one gets 1.
				int finger = touches.TryGetValue(word[1], out Touch held) ? held.fingerId : touches.Count;
				touches[word[1]] = new Touch(finger, position, (TouchPhase)Enum.Parse(typeof(TouchPhase), word[4]));
				Frames(1);
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), word[1]);
				Input.SetKey(key, true);
				// The key is released without running another frame, so the release is seen on the
				// next frame that runs.
				Frames(word.Length > 2 ? int.Parse(word[2]) : 1);
				Input.SetKey(key, false);
				break;
			case "mouse":
				// Dropping the PointerSpot entry makes the mouse stand on its raw position;
				// "mouse" and "tilt" run no frame.
				pointed.Remove(PointerSpot);
				Input.mousePosition = new Vector3(Parse(word[1]), Parse(word[2]), 0);
				break;
			case "tilt":
				Input.acceleration = new Vector3(Parse(word[1]), Parse(word[2]), Parse(word[3]));
				break;
			case "release":
				touches.Clear();
				pointed.Clear();
				Input.SetButton("Fire1", false);
				foreach (KeyCode code in Enum.GetValues(typeof(KeyCode)))
					Input.SetKey(code, false);
				Frames(1);
				break;
			case "send":
				Send(GameObject.Find(word[1]), word[2], word.Length > 3 ? word[3] : null);
				Frames(1);
				break;
			case "wait":
				Frames(int.Parse(word[1]));
				break;
			case "show":
				return Show();
			case "quit":
				Engine.QuitRequested = true;
				break;
			default:
				// An unknown command changes nothing and runs no frame.
				return "unknown command: " + word[0];
		}
		return string.Empty;
	} // end run

	static float Parse(string number)
	{
		// The invariant culture reads "0.5" the same whatever culture is current.
		return float.Parse(number, CultureInfo.InvariantCulture);
	}

	//***********************************
	// TRIGGERS TAKE THE NAMED OBJECT'S COLLIDER, COLLISIONS A RELATIVE SPEED, ANY OTHER A NUMBER OR TEXT
	static void Send(GameObject target, string message, string argument)
	{
		// With no argument the message is sent bare. "OnTrigger" messages get the named object's
		// collider, which may be null. "OnCollision" messages get a Collision around the target's
		// own first collider; for example, an argument of 12 gives relativeVelocity (0, 0, 12).
		// Any other argument that parses as a float goes as a float, so "3" arrives as 3f, and
		// anything else goes as text.
		if (argument == null)
			target.SendMessage(message);
		else if (message.StartsWith("OnTrigger"))
			target.SendMessage(message, FindCollider(argument));
		else if (message.StartsWith("OnCollision"))
		{
			Collider own = target.GetComponentInChildren<Collider>();
			ContactPoint contact = new ContactPoint { thisCollider = own, point = target.transform.position };
			target.SendMessage(message, new Collision { collider = own, contacts = new[] { contact }, relativeVelocity = new Vector3(0, 0, Parse(argument)) });
		}
		else if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
			target.SendMessage(message, number);
		else
			target.SendMessage(message, argument);
	}

	static object Private(object owner, string field)
	{
		// Reads a non-public instance field declared on the object's runtime type.
		return owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	//***********************************
	// THE LOADED INTERFACE, ACTIVE TEXTS, MUSIC, THE FULL-SCREEN AD, BANNERS
	public string Show()
	{
		StringBuilder text = new StringBuilder();
		GameObject screen = ProjectReferences.currentLoadedInterface;
		text.AppendLine("interface: " + (screen ? screen.name : "none"));
		if (ProjectReferences.currentLoadedCar)
			text.AppendLine("level: " + ProjectReferences.currentLoadedLevel + ", truck: " + ProjectReferences.currentLoadedCar.name + ", damage: " + ProjectReferences.damage);
		// Only texts on active objects are listed. Newlines are escaped so each text stays on one
		// output line.
		foreach (TextMesh mesh in Object.FindObjectsOfType(typeof(TextMesh)) as TextMesh[])
			if (mesh.gameObject.activeInHierarchy)
				text.AppendLine("text " + mesh.name + ": " + mesh.text.Replace("\n", "\\n"));
		AudioSource music = ProjectReferences.SoundManagerRef ? ProjectReferences.SoundManagerRef.loopAudioSource : null;
		text.AppendLine("music: " + (music && music.isPlaying ? music.clip.name : "none"));
		AdvertisementManager ads = ProjectReferences.AdvertismentManagerRef;
		// The full-screen ad line appears only while the ad manager's showFullScreenAdd is true.
		if (ads && (bool)Private(ads, "showFullScreenAdd"))
			text.AppendLine("full-screen ad: " + ((bool)Private(ads, "canBeClosed") ? "close button" : "locked"));
		text.AppendLine("banner: " + (AdmobAd.Instance().BannerShown ? AdmobAd.Instance().BannerType + " " + AdmobAd.Instance().BannerLayout : "none"));
		return text.ToString();
	}
} // end class
