// The example host: plays the engine's part for one scene. It builds the scene's objects, runs
// Awake, Start and the frames, and delivers a player's clicks and keys to GameManager.
//   dotnet run --project example -- [name=value ...] "<scene>" [action ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	// One frame's time, exact in a float so that frames add up to whole seconds.
	const float Frame = 1f / 64;

	static Host ()
	{
		List<string> scenes = new List<string> { "MainMenu", "Splash" };
		for (int level = 1; level <= 20; level++)
			scenes.Add ("Level " + level);
		Application.scenes = scenes.ToArray ();
	}

	public static void Main (string[] args)
	{
		int first = Array.FindIndex (args, arg => !arg.Contains ("="));
		if (first < 0) {
			Console.WriteLine ("usage: dotnet run --project example -- [name=value ...] \"<scene>\" [action ...]");
			return;
		}
		try {
			Console.WriteLine ("loading " + args [first]);
			Load (args [first], args [..first]);
			Print (new Dictionary<string, string> ());
			foreach (string action in args [(first + 1)..]) {
				Dictionary<string, string> before = State ();
				Console.WriteLine ("> " + action);
				Act (action);
				Print (before);
			}
		} catch (ArgumentException e) {
			Console.WriteLine (e.Message);
		}
	}

	// Loads the scene from no objects: the GameManager with its inspector's objects, the player and
	// the game's other scripts, then runs Awake, Start and a frame. Each value "name=value" is the
	// GameManager field of that name, or else a PlayerPref stored by an earlier run.
	public static GameManager Load (string scene, params string[] values)
	{
		SceneManager.LoadScene (scene);
		List<string> shown = new List<string> { "sound 1", "music 1" };
		shown.AddRange (scene == "MainMenu" ? new[] { "mainmenu", "main", "menupanel" } : new[] { "gameplay", "Timer" });
		Func<string, GameObject> make = name => {
			GameObject go = new GameObject (name);
			go.SetActive (shown.Contains (name));
			return go;
		};
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		foreach (FieldInfo field in typeof (GameManager).GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (field.FieldType == typeof (GameObject) && field.Name != "player") {
				GameObject go = make (field.Name);
				if (field.Name.Contains ("Container"))
					go.AddComponent<AudioSource> ();
				field.SetValue (manager, go);
			} else if (field.FieldType == typeof (GameObject[]) && field.Name != "LockLevelBtn") {
				field.SetValue (manager, new[] { make (field.Name + " 0"), make (field.Name + " 1") });
			} else if (field.FieldType == typeof (Camera[])) {
				Camera[] cameras = new Camera[3];
				for (int i = 0; i < 3; i++) {
					cameras [i] = new GameObject (field.Name + " " + i).AddComponent<Camera> ();
					cameras [i].enabled = i == 0;
				}
				field.SetValue (manager, cameras);
			} else if (field.FieldType == typeof (Text)) {
				field.SetValue (manager, new GameObject (field.Name).AddComponent<Text> ());
			}
		}
		new GameObject ("Player").tag = "Player";
		ramp spawnPoint = new GameObject ("ramp").AddComponent<ramp> ();
		spawnPoint.rampPrefab = make ("Ramp");
		DeadTrigger dead = new GameObject ("DeadTrigger").AddComponent<DeadTrigger> ();
		dead.ramptext = new GameObject ("ramptext").AddComponent<Text> ();
		dead.levelfailed = make ("levelfailed");
		new GameObject ("StoreManager").AddComponent<StoreManager> ().carSeletion = make ("carSeletion");
		new GameObject ("UIManager").AddComponent<UIManager> ();
		new GameObject ("BikeAnimation").AddComponent<BikeAnimation> ();

		foreach (string value in values) {
			string[] pair = value.Split ('=', 2);
			FieldInfo field = typeof (GameManager).GetField (pair [0]);
			if (field != null)
				field.SetValue (manager, Convert.ChangeType (pair [1], field.FieldType, CultureInfo.InvariantCulture));
			else if (int.TryParse (pair [1], out int number))
				PlayerPrefs.SetInt (pair [0], number);
			else
				PlayerPrefs.SetString (pair [0], pair [1]);
		}
		foreach (string message in new[] { "Awake", "Start" })
			foreach (GameObject go in GameObject.all.ToArray ())
				go.BroadcastMessage (message, SendMessageOptions.DontRequireReceiver);
		MonoBehaviour.RunFrame (Frame, KeyCode.None);
		return manager;
	}

	// A player's action, then a frame: a public GameManager method, with ":N" for its int argument;
	// "Escape", that key pressed; or "wait:S", S seconds of frames.
	public static void Act (string action)
	{
		string[] part = action.Split (':');
		float frames = 1;
		if (part [0] == "wait") {
			frames = float.Parse (part [1], CultureInfo.InvariantCulture) / Frame;
		} else if (action != "Escape") {
			MethodInfo method = typeof (GameManager).GetMethod (part [0]) ?? throw new ArgumentException ("GameManager has no method " + part [0]);
			method.Invoke (GameManager.instance, BindingFlags.DoNotWrapExceptions, null, part.Length > 1 ? new object[] { int.Parse (part [1]) } : null, null);
		}
		for (int i = 0; i < frames; i++)
			MonoBehaviour.RunFrame (Frame, action == "Escape" ? KeyCode.Escape : KeyCode.None);
	}

	// What a player could see or the game could store: objects shown, cameras, volumes, texts,
	// ramps made, PlayerPrefs, the scene asked for and the time scale.
	static Dictionary<string, string> State ()
	{
		Dictionary<string, string> state = new Dictionary<string, string> ();
		int ramps = 0;
		foreach (GameObject go in GameObject.all) {
			if (go.name.EndsWith ("(Clone)")) {
				ramps++;
				continue;
			}
			state [go.name] = go.activeInHierarchy ? "shown" : "hidden";
			if (go.GetComponent<Camera> () is Camera camera)
				state [go.name] = camera.enabled ? "camera on" : "camera off";
			if (go.GetComponent<AudioSource> () is AudioSource audio)
				state [go.name + " volume"] = audio.volume.ToString (CultureInfo.InvariantCulture);
			if (go.GetComponent<Text> () is Text text)
				state [go.name] = "\"" + text.text + "\"";
		}
		state ["ramps made"] = ramps.ToString ();
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.all)
			state ["PlayerPrefs " + pref.Key] = pref.Value.ToString ();
		state ["banner"] = AdsManager.Instance.bannerShown ? "shown" : "hidden";
		state ["scene asked for"] = Application.requestedLevel;
		state ["Time.timeScale"] = Time.timeScale.ToString (CultureInfo.InvariantCulture);
		return state;
	}

	// Prints what differs from before; from an empty before, as after loading, what is shown or on.
	static void Print (Dictionary<string, string> before)
	{
		List<string> changes = new List<string> ();
		foreach (KeyValuePair<string, string> now in State ())
			if (!before.TryGetValue (now.Key, out string was) ? now.Value != null && now.Value != "hidden" && now.Value != "camera off" : was != now.Value)
				changes.Add (now.Key + " " + now.Value);
		Console.WriteLine ("  " + (changes.Count > 0 ? string.Join (", ", changes) : "no change"));
	}
}
