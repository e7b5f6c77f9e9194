// The console host: builds each screen's objects in code, as Unity would load its scene, runs frames
// and presses buttons by typed commands, one a line, until the input ends.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Starts on the garage: Load sets level 1, builds it, runs a first frame so the scripts' Awake and
// Start have run, and prints the state.
Scenes.Load (1);
string line;
while ((line = Console.ReadLine ()) != null) {
	// Empty entries are dropped, so a blank or all-space line gives no words and is skipped.
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	int number = 0;
	// A numbered command needs exactly two words with a number second: "load 3" loads level 3, but
	// "load x" or "load 3 4" is unknown.
	bool numbered = words.Length == 2 && int.TryParse (words[1], out number);
	if (words.Length == 0)
		continue;
	// A lone integer runs that many frames; at timeScale 1 a frame is 1/60 s, so "60" is one
	// second, and 0 or less runs none.
	if (words.Length == 1 && int.TryParse (words[0], out int frames))
		Scenes.Run (frames);
	else if (words[0] == "touch" && words.Length == 2)
		Scenes.Touch (words[1]);
	else if (words[0] == "load" && numbered)
		Application.LoadLevel (number);
	else if (words[0] == "mode" && numbered)
		PlayerPrefs.SetInt ("Mode", number);
	else if (words.Length > 1 || !Scenes.Press (words[0]))
		Console.WriteLine ("unknown: " + line);
	// When no active object is left, as after "load" or a button that loads a level, the new level
	// is built here so its first frame runs before Show. Levels 0 and 2 build nothing, so the
	// message repeats after every command.
	if (GameObject.FindObjectsOfType<GameObject> ().Length == 0)
		Scenes.Build ();
	Scenes.Show ();
}

/// <summary>
/// The scenes of the garage (level 1) and of the play levels (3 and up), and the host's part in running them.
/// </summary>
public static class Scenes {

	/// <summary>
	/// LoadLevel clears every object and pending Invoke first, so nothing of the old scene reaches
	/// the new one.
	/// </summary>
	public static void Load (int level) {
		Application.LoadLevel (level);
		Build ();
		Show ();
	}

	/// <summary>
	/// Builds the level being loaded and runs its first frame.
	/// </summary>
	public static void Build () {
		int level = Application.loadedLevel;
		// Level 1 is the garage and 3 and up are play levels; 0, 2 and negatives get the message
		// and no frame.
		if (level == 1)
			Garage ();
		else if (level >= 3)
			Play ();
		else {
			Console.WriteLine ("level " + level + " is a menu of the game that is not in this code: type load N");
			return;
		}
		Engine.Frame ();
	}

	static void Garage () {
		// Bike1 to Bike3 fill Bikes in order, so index 0 is Bike1; each carries seven mesh parts
		// as children.
		GameObject[] bikes = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			bikes[i] = new GameObject ("Bike" + (i + 1));
			bikes[i].AddComponent<BikeRotationScript> ().speed = 1;
			foreach (string part in new[] { "bikebox", "Cube1", "Cube2", "Cube3", "Cube4", "Cube5", "Cube6" })
				Make (part, bikes[i]).AddComponent<MeshRenderer> ();
		}
		Bikeselection garage = Make ("garage").AddComponent<Bikeselection> ();
		garage.Bikes = bikes;
		// The locks are only ever shown by the script, for a bike not bought, so the scene starts them hidden.
		garage.lock1 = Make ("lock1", null, false);
		garage.lock2 = Make ("lock2", null, false);
		garage.selectbuttton = Make ("selectbuttton");
		garage.money = Make ("money").AddComponent<Text> ();
	}

	/// <summary>
	/// The three bikes stay inactive, so Find, FindWithTag and the frame loop ignore them; only an
	/// active copy of one is found as the tagged Player.
	/// </summary>
	static void Play () {
		GUIManager gui = Make ("GUIManager").AddComponent<GUIManager> ();
		gui.Bikes = new Transform[3];
		for (int i = 0; i < 3; i++) {
			GameObject prefab = Make ("Bike" + (i + 1), null, false);
			prefab.tag = "Player";
			// Touch hands this Collider to OnTriggerEnter, and the scripts read the tag of its
			// object.
			prefab.AddComponent<Collider> ();
			BikeControl control = prefab.AddComponent<BikeControl> ();
			control.bikeSetting.bikerMan = Make ("BikerMan", prefab).transform;
			control.bikeSetting.cameraSwitchView = new[] { Make ("View", prefab).transform };
			gui.Bikes[i] = prefab.transform;
		}
		gui.BikePos = Make ("BikePos");
		gui.BikePos.transform.position = new Vector3 (5, 0, 2);
		gui.MyCamera = Make ("Camera").AddComponent<BikeCamera> ().transform;
		gui.loadingpanel = Make ("loadingpanel");
		gui.pausepanel = Make ("pausepanel");
		gui.offvolumebar = Make ("offvolumebar");
		gui.OnVolumebar = Make ("OnVolumebar");
		gui.left = Make ("left");
		gui.right = Make ("right");
		gui.ringbuttton = Make ("ringbuttton");
		gui.ringTilt = Make ("ringTilt");
		gui.controls = Make ("controls");
		gui.RingsCounter = Make ("RingsCounter").AddComponent<Text> ();
		gui.totalrings = Make ("totalrings").AddComponent<Text> ();
		Make ("CompletePanel");
		Make ("bikebox");
		for (int i = 1; i <= 3; i++)
			Make ("Ring" + i).AddComponent<RingScript> ();
		GameObject boxes = Make ("boxcontainer");
		CompleteScript delivery = boxes.AddComponent<CompleteScript> ();
		delivery.box1 = delivery.place1 = Make ("box1", boxes);
		delivery.box1.AddComponent<box1Collision> ();
		delivery.box2 = Make ("box2", boxes);
		delivery.place2 = Make ("drop", boxes);
		delivery.place2.AddComponent<Box2Collisiondetection> ();
		FailedScript fuel = Make ("fuel").AddComponent<FailedScript> ();
		// The failure panel is only ever shown by the script, so the scene starts it hidden.
		fuel.failpanel = Make ("failpanel", null, false);
		fuel.healthSlider = Make ("healthSlider").AddComponent<Slider> ();
		// Slider clamps its value, so the tank holds 0 to 30 and the refill bar 0 to 10.
		fuel.healthSlider.maxValue = 30;
		fuel.RefillingSlider = Make ("RefillingSlider").AddComponent<Slider> ();
		fuel.RefillingSlider.maxValue = 10;
		fuel.Refillingpanel = Make ("Refillingpanel");
		fuel.NoMoreRefilsYouHave = Make ("NoMoreRefilsYouHave");
		fuel.rifillbutton = Make ("rifillbutton");
		fuel.arrowfill = Make ("arrowfill");
		fuel.rokdoPanel = Make ("rokdoPanel");
		fuel.percent = Make ("percent").AddComponent<Text> ();
		fuel.refilltextcounter = Make ("refilltextcounter").AddComponent<Text> ();
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject made = new GameObject (name);
		made.transform.parent = parent == null ? null : parent.transform;
		made.SetActive (active);
		return made;
	}

	public static void Run (int frames) {
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
	}

	/// <summary>
	/// Presses a button: runs the public method of that name on the scene's scripts.
	/// </summary>
	public static bool Press (string button) {
		bool found = false;
		// Each active script declaring the method is called, not only the first; the scripts are
		// listed before any call, so one that loads a level does not stop the rest.
		foreach (MonoBehaviour script in GameObject.FindObjectsOfType<MonoBehaviour> ()) {
			// Only public parameterless methods declared on the script's own class count;
			// inherited ones are not pressed.
			MethodInfo method = script.GetType ().GetMethod (button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			found |= method != null;
			// DoNotWrapExceptions lets a button's exception reach the caller as itself, not as a
			// TargetInvocationException.
			method?.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
		return found;
	}

	/// <summary>
	/// The player's bike reaches the object of that name: each script on it gets OnTriggerEnter.
	/// </summary>
	public static void Touch (string name) {
		GameObject target = GameObject.Find (name);
		GameObject bike = GameObject.FindWithTag ("Player");
		if (target == null || bike == null) {
			Console.WriteLine ("nothing to touch: " + name);
			return;
		}
		// GetMethod with a name alone finds only public methods, so a private OnTriggerEnter is
		// skipped.
		foreach (MonoBehaviour script in GameObject.FindObjectsOfType<MonoBehaviour> ().Where (s => s.gameObject == target))
			script.GetType ().GetMethod ("OnTriggerEnter")?.Invoke (script, new object[] { bike.GetComponent<Collider> () });
	}

	public static void Show () {
		Console.WriteLine ("level " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", sound " + (AudioListener.pause ? "paused" : "on"));
		Console.WriteLine ("shown: " + string.Join (", ", GameObject.FindObjectsOfType<GameObject> ().Select (Label)));
		foreach (Text text in GameObject.FindObjectsOfType<Text> ())
			Console.WriteLine (text.gameObject.name + ": " + text.text);
		foreach (Slider slider in GameObject.FindObjectsOfType<Slider> ())
			Console.WriteLine (slider.gameObject.name + ": " + slider.value);
	}

	static string Label (GameObject shown) {
		MeshRenderer mesh = shown.GetComponent<MeshRenderer> ();
		Vector3 at = shown.transform.position;
		// The mesh note needs a MeshRenderer that is disabled; the position shows only when it is
		// not exactly zero, and the angle only on the garage's turning bikes.
		string label = shown.name + (mesh != null && !mesh.enabled ? " (mesh off)" : "");
		label += at.Equals (new Vector3 ()) ? "" : " (at " + at.x + " " + at.y + " " + at.z + ")";
		return shown.GetComponent<BikeRotationScript> () != null ? label + " (angle " + shown.transform.eulerAngles.y + ")" : label;
	}
}
