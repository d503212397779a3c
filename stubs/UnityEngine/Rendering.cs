// Stand-in for the Unity engine (UnityEngine): renderers, materials, textures, cameras, lights, meshes,
// shaders, animators, sound and the immediate-mode GUI. Nothing is drawn or heard: each keeps the state
// the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RenderTexture : Texture { }
	public class Sprite : Object { }


	public class Shader : Object
	{
		internal static readonly HashSet<string> keywords = new HashSet<string>();
		public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
		public Vector2 mainTextureOffset { get { return offsets.TryGetValue("_MainTex", out Vector2 v) ? v : Vector2.zero; } }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public void CopyPropertiesFromMaterial(Material source)
		{
			color = source.color; mainTexture = source.mainTexture;
			offsets.Clear();
			foreach (var kv in source.offsets) offsets[kv.Key] = kv.Value;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] shared = new Material[1];
		bool instanced;
		/// <summary>The renderer's own copy of its first material (a default one where none is set), made on first use (as Unity does).</summary>
		public Material material
		{
			get { Instance(); return shared[0]; }
			set { shared[0] = value; instanced = true; }
		}
		public Material sharedMaterial { get { return shared[0]; } set { shared[0] = value; instanced = false; } }
		public Material[] materials { get { Instance(); return (Material[])shared.Clone(); } }
		public Material[] sharedMaterials { set { shared = (Material[])value.Clone(); instanced = false; } }
		void Instance()
		{
			if (instanced) return;
			shared = shared.Select(m => m == null ? new Material { name = "Default-Material (Instance)" } : new Material(m) { name = m.name + " (Instance)" }).ToArray();
			instanced = true;
		}
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;
	}

	public class Light : Behaviour { }

	public class Mesh : Object
	{
		Vector3[] vertexArray = new Vector3[0], normalArray = new Vector3[0];
		int[] triangleArray = new int[0];
		public Vector2[] uv;
		public Vector3[] vertices { get { return (Vector3[])vertexArray.Clone(); } set { vertexArray = (Vector3[])value.Clone(); } }
		public Vector3[] normals { get { return (Vector3[])normalArray.Clone(); } set { normalArray = (Vector3[])value.Clone(); } }
		public int[] triangles { set { triangleArray = (int[])value.Clone(); } }

		/// <summary>Each vertex's normal: the normalised sum of the normals of the triangles that use it.</summary>
		public void RecalculateNormals()
		{
			var n = new Vector3[vertexArray.Length];
			for (int i = 0; i + 2 < triangleArray.Length; i += 3)
			{
				int a = triangleArray[i], b = triangleArray[i + 1], c = triangleArray[i + 2];
				Vector3 face = Vector3.Cross(vertexArray[b] - vertexArray[a], vertexArray[c] - vertexArray[a]);
				n[a] += face; n[b] += face; n[c] += face;
			}
			normalArray = n.Select(v => v.normalized).ToArray();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;
		public int playCount;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		/// <summary>
		/// Only counts calls here; Unity's Play also switches the animator to the given state.
		/// </summary>
		public void Play(string state) { playCount++; }
		public void Play(int stateHash) { playCount++; }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float pitch = 1f;
		float startedAt = float.NaN;
		public int playCount;
		/// <summary>True from Play until the clip's length has passed (real time, as sound is not slowed by timeScale).</summary>
		public bool isPlaying
		{
			// pitch has no effect on this here, while in Unity a higher pitch plays the clip
			// faster and ends it sooner.
			get { return !float.IsNaN(startedAt) && (clip != null && Time.realtimeSinceStartup - startedAt < clip.length); }
		}
		public void Play() { startedAt = Time.realtimeSinceStartup; playCount++; }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class GUITexture : Behaviour { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		/// <summary>Turns the GUI by angle degrees around pivot (screen pixels).</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, angle), Vector3.one)
				* Matrix4x4.TRS(-(Vector3)pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}
}
