// Stand-in for UnityEngine's Camera, ParticleSystem, Terrain and TerrainData, AudioSource and
// AudioClip, and Sprite: the members the scripts in src/ call. Nothing is drawn or played.
using System;
using System.Linq;

namespace UnityEngine {

	public class Camera : Behaviour {
		// The first camera on an active object tagged "MainCamera".
		public static Camera main {
			get { return GameObject.scene.Where (g => g.tag == "MainCamera" && g.activeInHierarchy).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}
	}

	public class ParticleSystem : Component {
		// How long one cycle plays: a value the prefab carries.
		public float duration;
	}

	public class Terrain : Behaviour {
		public TerrainData terrainData = new TerrainData ();

		public static Terrain activeTerrain {
			get { return GameObject.scene.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<Terrain> ()).FirstOrDefault (t => t != null && t.enabled); }
		}
	}

	public class TerrainData : Object {
		float[,] heights = new float[1, 1];

		// Width (x), height (y) and length (z) of the terrain.
		public Vector3 size = new Vector3 (1f, 1f, 1f);

		// Heights from 0 to 1 of size.y, rows along z and columns along x; this stand-in takes the
		// whole grid at its own resolution.
		public void SetHeights (int xBase, int yBase, float[,] heights) { this.heights = (float[,])heights.Clone (); }

		// The height at x and y from 0 to 1 across size.x and size.z, interpolated between the
		// four nearest samples and clamped at the edges.
		public float GetInterpolatedHeight (float x, float y) {
			int rows = heights.GetLength (0), columns = heights.GetLength (1);
			float column = Math.Clamp (x, 0f, 1f) * (columns - 1);
			float row = Math.Clamp (y, 0f, 1f) * (rows - 1);
			int c0 = (int)column, r0 = (int)row;
			int c1 = Math.Min (c0 + 1, columns - 1), r1 = Math.Min (r0 + 1, rows - 1);
			float u = column - c0, v = row - r0;
			float near = heights[r0, c0] * (1f - u) + heights[r0, c1] * u;
			float far = heights[r1, c0] * (1f - u) + heights[r1, c1] * u;
			return (near * (1f - v) + far * v) * size.y;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void PlayOneShot (AudioClip clip) { }
	}

	public class Sprite : Object {
	}
}
