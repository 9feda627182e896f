// What the tests share: a new player's game state, the example's own commands and scenes, and
// look-ups of what the scripts show. The engine stand-in is one world, so tests run one at a time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class play {
	static readonly Dictionary<FieldInfo, object> manager_at_start = typeof (game_manager).GetFields (BindingFlags.Public | BindingFlags.Static)
		.Where (f => f.Name != "gamegod_doubledOBJ").ToDictionary (f => f, f => f.GetValue (null));

	static play () { scenes.register (); }

	// A new player's game_manager, input let go, no ad video, Random seeded; then the commands.
	public static string fresh (int seed, params string[] commands) {
		foreach (KeyValuePair<FieldInfo, object> field in manager_at_start) {
			field.Key.SetValue (null, field.Value);
		}
		foreach (string axis in new[] { "Horizontal", "Vertical", "Horizontal2", "Vertical2" }) {
			CrossPlatformInputManager.SetAxis (axis, 0f);
		}
		Host.HoldKey ("t", false);
		Advertisement.SetNextVideo (null);
		return run ("seed " + seed) + run (commands);
	}

	public static string run (params string[] commands) { return string.Concat (commands.Select (Program.run)); }

	public static T find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
	public static string text (string name) { return find<Text> (name).text; }
	public static ship_navigate ship (string name) { return find<ship_navigate> (name); }

	// A battle after its first frame: the choices are game_manager settings, "field value".
	public static void battle (int seed, params string[] settings) {
		fresh (seed, settings.Select (s => "set " + s).Concat (new[] { "load battle", "run 0.1" }).ToArray ());
	}

	// A shell as a turret fires it: the turret's shell prefab, from a point, flying toward another.
	public static void shell (Vector3 from, Vector3 toward) {
		GameObject prefab = find<houtou_control> ("houtou").prefab_enemy_houdan;
		Object.Instantiate (prefab, from, Quaternion.LookRotation (toward - from));
	}

	public static T field<T> (object component, string name) {
		return (T)component.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue (component);
	}
}
