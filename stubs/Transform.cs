// Stand-in for UnityEngine's Transform and RectTransform: position, rotation and scale, local and
// world, kept in step through the parent as in Unity.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		Transform parent_transform;
		internal List<Transform> children = new List<Transform> ();
		Vector3 local_position = Vector3.zero;
		Quaternion local_rotation = Quaternion.identity;
		Vector3 local_scale = Vector3.one;

		public Vector3 localPosition { get { return local_position; } set { local_position = value; } }
		public Quaternion localRotation { get { return local_rotation; } set { local_rotation = value; } }
		public Vector3 localScale { get { return local_scale; } set { local_scale = value; } }
		public Vector3 localEulerAngles { get { return local_rotation.eulerAngles; } set { local_rotation = Quaternion.Euler (value); } }

		/// <summary>
		/// World scale here is the product of the local scales up the parent chain, ignoring
		/// rotation; Unity's lossyScale and its point transforms give other results when a rotated
		/// child sits under a non-uniformly scaled parent.
		/// </summary>
		Vector3 lossy_scale { get { return parent_transform == null ? local_scale : Vector3.Scale (parent_transform.lossy_scale, local_scale); } }

		public Vector3 position {
			get { return parent_transform == null ? local_position : parent_transform.transform_point (local_position); }
			set { local_position = parent_transform == null ? value : parent_transform.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parent_transform == null ? local_rotation : parent_transform.rotation * local_rotation; }
			set { local_rotation = parent_transform == null ? value : Quaternion.Inverse (parent_transform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		internal Transform root { get { return parent_transform == null ? this : parent_transform.root; } }

		// Setting the parent keeps the world pose.
		public Transform parent {
			get { return parent_transform; }
			set {
				Vector3 world_position = position;
				Quaternion world_rotation = rotation;
				Vector3 world_scale = lossy_scale;
				set_parent_local (value, local_position, local_rotation);
				position = world_position;
				rotation = world_rotation;
				Vector3 parent_scale = value == null ? Vector3.one : value.lossy_scale;
				local_scale = new Vector3 (world_scale.x / parent_scale.x, world_scale.y / parent_scale.y, world_scale.z / parent_scale.z);
			}
		}

		internal void set_parent_local (Transform new_parent, Vector3 position_in_parent, Quaternion rotation_in_parent) {
			if (parent_transform != null) {
				parent_transform.children.Remove (this);
			}
			parent_transform = new_parent;
			if (new_parent != null) {
				new_parent.children.Add (this);
			}
			local_position = position_in_parent;
			local_rotation = rotation_in_parent;
		}

		// A RectTransform takes over the place of the plain transform it replaces.
		internal void take_place_of (Transform old) {
			local_position = old.local_position;
			local_rotation = old.local_rotation;
			local_scale = old.local_scale;
			children = old.children;
			parent_transform = old.parent_transform;
			if (parent_transform != null) {
				parent_transform.children[parent_transform.children.IndexOf (old)] = this;
			}
			foreach (Transform child in children) {
				child.parent_transform = this;
			}
		}

		Vector3 transform_point (Vector3 point) { return position + rotation * Vector3.Scale (lossy_scale, point); }

		public Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 local = Quaternion.Inverse (rotation) * (point - position);
			Vector3 scale = lossy_scale;
			return new Vector3 (local.x / scale.x, local.y / scale.y, local.z / scale.z);
		}

		// Turns about the object's own axes.
		public void Rotate (Vector3 eulers) { local_rotation = local_rotation * Quaternion.Euler (eulers); }

		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation (worldPosition - position); }

		/// <summary>
		/// Only direct children are matched by exact name here, while Unity's Find also follows a
		/// path such as "a/b" down the hierarchy.
		/// </summary>
		public Transform FindChild (string name) { return children.Find (child => child.name == name); }

		public int GetChildCount () { return children.Count; }
	}

	/// <summary>
	/// Empty in this stub, so none of Unity's RectTransform layout members, such as anchors, pivot
	/// or sizeDelta, exist.
	/// </summary>
	public class RectTransform : Transform {
	}
}
