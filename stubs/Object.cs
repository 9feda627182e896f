// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour and MonoBehaviour: objects in
// the scene, their components and their lifecycle (Awake, Start, Update, Instantiate, Destroy,
// Find, SendMessage), done the way the Unity engine does it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string object_name;
		internal bool destroyed;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool a_gone = ReferenceEquals (a, null) || a.destroyed;
			bool b_gone = ReferenceEquals (b, null) || b.destroyed;
			if (a_gone || b_gone) {
				return a_gone && b_gone;
			}
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o && this == o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		// Removes the object, and a GameObject's children, at the end of the frame t seconds on.
		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) {
			if (!ReferenceEquals (obj, null)) {
				Host.doomed.Add ((obj, Time.time + t));
			}
		}

		// Every enabled component of type T on an active object, in the order the objects were made.
		public static T[] FindObjectsOfType<T> () where T : Object {
			return GameObject.scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<T> ()
				.Where (c => !(c is Behaviour b) || b.enabled).ToArray ();
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).transform.root.gameObject.kept = true;
		}

		// Copies a GameObject with its children and components, names it "<name>(Clone)" and
		// places it at the root of the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			Dictionary<object, object> copies = new Dictionary<object, object> ();
			GameObject clone = GameObject.copy_tree (source, copies);
			clone.name = source.name + "(Clone)";
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			foreach (KeyValuePair<object, object> pair in copies) {
				if (pair.Key is Component from && !(from is Transform)) {
					copy_fields (from, (Component)pair.Value, copies);
				}
			}
			clone.wake_tree ();
			return clone;
		}

		// Public fields, and the stand-in's own, carry over; references into the copied tree
		// point at the copies.
		static void copy_fields (Component from, Component to, Dictionary<object, object> copies) {
			for (Type type = from.GetType (); type != typeof (Component); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (field.IsPublic || type.Assembly == typeof (Object).Assembly) {
						object value = field.GetValue (from);
						if (value != null && copies.TryGetValue (value, out object copy)) {
							value = copy;
						}
						field.SetValue (to, value);
					}
				}
			}
		}
	}

	public class GameObject : Object {
		// Every object in the scene, in the order it was made.
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool active_self = true;
		internal bool kept;
		Transform own_transform;

		public string tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			own_transform = new Transform ();
			attach (own_transform);
			scene.Add (this);
		}

		public Transform transform { get { return own_transform; } }
		public bool activeInHierarchy { get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			bool was_active = activeInHierarchy;
			active_self = value;
			if (!was_active && activeInHierarchy) {
				wake_tree ();
			}
		}

		// Awake runs at once when the object is active, else when it becomes active.
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			attach (component);
			if (activeInHierarchy) {
				Host.send (component, "Awake");
				component.awake = true;
			}
			return component;
		}

		void attach (Component component) {
			component.game_object = this;
			if (component is UI.Graphic || component is UI.Button || component is UI.Slider) {
				use_rect_transform ();
			}
			components.Add (component);
		}

		// A UI object's transform is a RectTransform, as Unity's UI components require.
		void use_rect_transform () {
			if (own_transform is RectTransform) {
				return;
			}
			RectTransform rect = new RectTransform ();
			rect.game_object = this;
			rect.take_place_of (own_transform);
			components[0] = rect;
			own_transform = rect;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		// Finds an active object by name.
		public static GameObject Find (string name) {
			return scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		// Calls the named method on every MonoBehaviour of this object.
		public void SendMessage (string methodName) { SendMessage (methodName, null); }
		public void SendMessage (string methodName, object value) {
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					received = true;
					method.Invoke (behaviour, method.GetParameters ().Length == 0 ? null : new object[] { value });
				}
			}
			if (!received) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void wake_tree () {
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component component in components.ToList ()) {
				if (!component.awake) {
					component.awake = true;
					Host.send (component, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToList ()) {
				child.gameObject.wake_tree ();
			}
		}

		internal static GameObject copy_tree (GameObject source, Dictionary<object, object> copies) {
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.active_self = source.active_self;
			copies[source] = copy;
			foreach (Component component in source.components.Skip (1)) {
				Component made = (Component)Activator.CreateInstance (component.GetType ());
				copy.attach (made);
				copies[component] = made;
			}
			copies[source.transform] = copy.transform;
			copy.transform.localScale = source.transform.localScale;
			foreach (Transform child in source.transform.children) {
				GameObject child_copy = copy_tree (child.gameObject, copies);
				child_copy.transform.set_parent_local (copy.transform, child.localPosition, child.localRotation);
			}
			return copy;
		}
	}

	public class Component : Object {
		internal GameObject game_object;
		internal bool awake;
		internal bool started;

		public GameObject gameObject { get { return game_object; } }
		public Transform transform { get { return game_object.transform; } }
		public override string name { get { return game_object.name; } set { game_object.name = value; } }
		public string tag { get { return game_object.tag; } }

		public T GetComponent<T> () { return game_object.GetComponent<T> (); }
		public T[] GetComponents<T> () { return game_object.GetComponents<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}
}
