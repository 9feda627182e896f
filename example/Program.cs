// The start: plays the engine's part for the scripts. Reads one command a line from standard input,
// builds the scenes the scripts load (scenes.cs) and plays frames at 30 a second.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program {
	public const float FRAME = 1f / 30f;

	static int Main () {
		scenes.register ();
		Dictionary<string, object> at_start = manager_fields ().ToDictionary (f => f.Name, f => f.GetValue (null));
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			try {
				Console.Write (run (line));
			} catch (Exception e) {
				Console.WriteLine ("error: " + e);
			}
		}
		if (Host.quit) {
			Console.WriteLine ("Application.Quit: the player ended");
		}
		foreach (FieldInfo field in manager_fields ()) {
			if (!Equals (field.GetValue (null), at_start[field.Name])) {
				Console.WriteLine ("game_manager." + field.Name + " = " + field.GetValue (null));
			}
		}
		return 0;
	}

	static IEnumerable<FieldInfo> manager_fields () { return typeof (game_manager).GetFields (BindingFlags.Public | BindingFlags.Static); }

	// Runs one command and returns what it prints.
	public static string run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith ("#")) {
			return string.Empty;
		}
		string rest = string.Join (" ", words.Skip (1));
		switch (words[0]) {
		case "load":
			Application.LoadLevel (rest);
			return string.Empty;
		case "set":
			FieldInfo field = typeof (game_manager).GetField (words[1], BindingFlags.Public | BindingFlags.Static);
			field.SetValue (null, Convert.ChangeType (words[2], field.FieldType, CultureInfo.InvariantCulture));
			return string.Empty;
		case "axis":
			CrossPlatformInputManager.SetAxis (words[1], float.Parse (words[2], CultureInfo.InvariantCulture));
			return string.Empty;
		case "key":
			Host.HoldKey (words[1], words[2] == "1");
			return string.Empty;
		case "click":
			// click <object> <method> [int]; the object's name may hold spaces.
			bool with_value = words.Length > 3 && int.TryParse (words[^1], out int value);
			int method_at = with_value ? words.Length - 2 : words.Length - 1;
			GameObject target = GameObject.Find (string.Join (" ", words[1..method_at]));
			if (target == null) {
				return "no active object " + string.Join (" ", words[1..method_at]) + "\n";
			}
			if (with_value) {
				target.SendMessage (words[method_at], int.Parse (words[^1]));
			} else {
				target.SendMessage (words[method_at]);
			}
			return string.Empty;
		case "run":
			int frames = (int)Math.Round (float.Parse (words[1], CultureInfo.InvariantCulture) / FRAME);
			for (int i = 0; i < frames; i++) {
				Host.PlayFrame (FRAME);
			}
			return string.Empty;
		case "screen":
			return screen ();
		case "camera":
			Camera.main.GetComponent<TAK_CameraController.CameraControl> ().camera_mode = int.Parse (words[1]);
			Vector3 at = Camera.main.transform.position;
			Camera.main.transform.position = new Vector3 (at.x, float.Parse (words[2], CultureInfo.InvariantCulture), at.z);
			return string.Empty;
		case "ad":
			Advertisement.SetNextVideo (words[1] == "none" ? null : Enum.Parse<ShowResult> (words[1]));
			return string.Empty;
		case "seed":
			UnityEngine.Random.InitState (int.Parse (words[1]));
			return string.Empty;
		}
		return "unknown command: " + words[0] + "\n";
	}

	// What the screen shows: each active, enabled Text that holds words, each Slider's value, and
	// the enabled Images by name (with their sprite and their place where they have one), leaving
	// out what is parked off the canvas.
	public static string screen () {
		List<string> lines = new List<string> { "--- screen at " + Time.time.ToString ("F1") + " s" };
		List<string> images = new List<string> ();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform> ()) {
			GameObject g = t.gameObject;
			// The scripts park UI they hide 10000 units off the canvas.
			if (t is RectTransform && Mathf.Abs (t.position.x) >= 10000f) {
				continue;
			}
			Text text = g.GetComponent<Text> ();
			if (text != null && text.enabled && text.text.Trim ().Length > 0) {
				lines.Add (g.name + ": " + text.text.Replace ("\n", " | "));
			}
			Slider slider = g.GetComponent<Slider> ();
			if (slider != null && slider.enabled) {
				lines.Add (g.name + " = " + slider.value.ToString ("F2"));
			}
			Image image = g.GetComponent<Image> ();
			if (image != null && image.enabled) {
				Vector3 at = t.localPosition;
				string place = at.x == 0f && at.y == 0f ? string.Empty : "@" + at.x.ToString ("F0") + "," + at.y.ToString ("F0");
				images.Add (g.name + (image.sprite == null ? string.Empty : "[" + image.sprite.name + "]") + place);
			}
		}
		lines.Add ("images: " + string.Join (", ", images));
		return string.Join ("\n", lines) + "\n";
	}
}
