// Stand-in for the Unity player loop, with UnityEngine's Time, Random, Debug, Application,
// SystemLanguage, Input and PlayerPrefs. Host holds the hooks a host program plays the engine
// through: play a frame, register a scene's builder, hold a key, tell whether the player quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal static List<(Object target, float due)> doomed = new List<(Object, float)> ();
		internal static List<Action> next_frame = new List<Action> ();
		internal static HashSet<string> held_keys = new HashSet<string> ();
		internal static string pending_level;
		static bool in_frame;

		// True once Application.Quit has been called.
		public static bool quit { get; internal set; }

		public static void RegisterScene (string name, Action build) { builders[name] = build; }

		public static void HoldKey (string name, bool held) {
			if (held) {
				held_keys.Add (name);
			} else {
				held_keys.Remove (name);
			}
		}

		// One frame: what was queued for it, Start for components not yet started, Update for
		// every enabled component on an active object, then the end of the frame.
		public static void PlayFrame (float step) {
			in_frame = true;
			Time.deltaTime = step;
			Time.clock += step;
			List<Action> queued = next_frame;
			next_frame = new List<Action> ();
			queued.ForEach (action => action ());
			List<Behaviour> behaviours = GameObject.scene.SelectMany (g => g.components).OfType<Behaviour> ().ToList ();
			foreach (Behaviour behaviour in behaviours) {
				if (!behaviour.started && live (behaviour)) {
					behaviour.started = true;
					send (behaviour, "Start");
				}
			}
			foreach (Behaviour behaviour in behaviours) {
				if (behaviour.started && live (behaviour)) {
					send (behaviour, "Update");
				}
			}
			in_frame = false;
			end_frame ();
		}

		static bool live (Behaviour behaviour) {
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void send (Component component, string message) {
			Type type = component.GetType ();
			if (!methods.TryGetValue ((type, message), out MethodInfo method)) {
				method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, message)] = method;
			}
			if (method != null) {
				try {
					method.Invoke (component, null);
				} catch (TargetInvocationException e) {
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
		}

		// Destroys what is due, then loads the level asked for; between frames a load happens at once.
		internal static void end_frame () {
			if (in_frame) {
				return;
			}
			List<(Object target, float due)> now = doomed.Where (d => d.due <= Time.time + 1e-4f).ToList ();
			doomed.RemoveAll (d => d.due <= Time.time + 1e-4f || d.target.destroyed);
			now.ForEach (d => remove (d.target));
			if (pending_level != null) {
				string level = pending_level;
				pending_level = null;
				foreach (GameObject g in GameObject.scene.ToList ()) {
					if (g.transform.parent == null && !g.kept) {
						remove (g);
					}
				}
				if (builders.TryGetValue (level, out Action build)) {
					build ();
				} else {
					Console.WriteLine ("scene \"" + level + "\" holds no script of this code");
				}
			}
		}

		static void remove (Object target) {
			if (target.destroyed) {
				return;
			}
			target.destroyed = true;
			if (target is GameObject g) {
				foreach (Transform child in g.transform.children.ToList ()) {
					remove (child.gameObject);
				}
				if (g.transform.parent != null) {
					g.transform.parent.children.Remove (g.transform);
				}
				g.components.ForEach (c => c.destroyed = true);
				GameObject.scene.Remove (g);
			} else if (target is Component c) {
				c.gameObject.components.Remove (c);
			}
		}
	}

	public static class Time {
		// The clock is kept in double so long runs do not drift, as Unity keeps it.
		internal static double clock;

		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)clock; } }
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		public static void InitState (int seed) { generator = new System.Random (seed); }

		public static float value { get { return (float)generator.NextDouble (); } }
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine (message); }
		public static void LogError (object message) { Console.Error.WriteLine ("Error: " + message); }
	}

	public enum SystemLanguage { English, Japanese }

	public static class Application {
		public static SystemLanguage systemLanguage {
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		// At the end of the frame every object not kept by DontDestroyOnLoad goes and the scene
		// is built.
		public static void LoadLevel (string name) {
			Host.pending_level = name;
			Host.end_frame ();
		}

		public static void Quit () { Host.quit = true; }
	}

	public static class Input {
		public static bool GetKey (string name) { return Host.held_keys.Contains (name); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) { ints[key] = value; }
	}
}
