// Stand-in for Unity's built-in components and assets (UnityEngine): plain data holders that keep what is set; no renderer, no physics, no audio output.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Material(Material source) { name = source.name; color = source.color; renderQueue = source.renderQueue; }

		public Material(string name) { this.name = name; }

		public Color color { get; set; } = Color.white;

		public int renderQueue { get; set; } = 2000;
	}

	public class Renderer : Component
	{
		Material shared;
		Material instance;

		public bool enabled { get; set; } = true;

		public bool receiveShadows { get; set; } = true;

		/// <summary>The material asset; setting it drops the renderer's own copy.</summary>
		public Material sharedMaterial { get { return instance ?? shared; } set { shared = value; instance = null; } }

		/// <summary>The renderer's own copy of its material, made on first use as Unity does.</summary>
		public Material material
		{
			get
			{
				if (instance == null && shared != null) instance = new Material(shared) { name = shared.name + " (Instance)" };
				return instance;
			}
			set { shared = value; instance = null; }
		}
	}

	public class MeshRenderer : Renderer { }

	public struct Bounds
	{
		public Vector3 size { get; set; }

		public Vector3 extents { get { return size * 0.5f; } }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public Bounds bounds { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public bool freezeRotation { get; set; }

		public float mass { get; set; } = 1f;

		/// <summary>No physics runs here: a force only adds to the velocity, scaled by mass.</summary>
		public void AddForce(Vector3 force) { velocity += force / mass; }
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float fieldOfView { get; set; } = 60f;

		public float nearClipPlane { get; set; } = 0.3f;

		public float farClipPlane { get; set; } = 1000f;

		Matrix4x4? projection;

		public Matrix4x4 projectionMatrix
		{
			get { return projection ?? Matrix4x4.Perspective(fieldOfView, (float)Screen.width / Screen.height, nearClipPlane, farClipPlane); }
			set { projection = value; }
		}

		/// <summary>World to camera space: the camera looks down its negative z, as in OpenGL.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 flip = Matrix4x4.identity;
				flip[2, 2] = -1f;
				return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector4 clip = projectionMatrix * (Vector4)worldToCameraMatrix.MultiplyPoint(position);
			float w = clip.w == 0f ? 1f : clip.w;
			return new Vector3((clip.x / w + 1f) * 0.5f * Screen.width, (clip.y / w + 1f) * 0.5f * Screen.height, clip.w);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float w = position.z;
			var clip = new Vector4((position.x / Screen.width * 2f - 1f) * w, (position.y / Screen.height * 2f - 1f) * w, 0f, w);
			Matrix4x4 p = projectionMatrix;
			clip.z = p[2, 2] * (-w) + p[2, 3];
			Vector4 view = p.inverse * clip;
			return worldToCameraMatrix.inverse.MultiplyPoint(new Vector3(view.x, view.y, view.z));
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length) { this.name = name; this.length = length; }

		public float length { get; private set; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Host side: the name of every clip asked to sound, in order.</summary>
		public static readonly List<string> played = new List<string>();

		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public float pitch { get; set; } = 1f;

		public bool loop { get; set; }

		public bool playOnAwake { get; set; } = true;

		public bool isPlaying { get; private set; }

		float position;

		/// <summary>Seconds into the clip; advances with frames while playing.</summary>
		public float time { get { return position; } set { position = value; } }

		bool paused;

		/// <summary>Starts the clip from its beginning, or resumes it where Pause left it.</summary>
		public void Play()
		{
			if (!paused) position = 0f;
			paused = false;
			isPlaying = clip != null;
			if (clip != null) played.Add(clip.name);
		}

		public void Pause() { paused |= isPlaying; isPlaying = false; }

		public void PlayOneShot(AudioClip oneShot) { if (oneShot != null) played.Add(oneShot.name); }

		public void PlayOneShot(AudioClip oneShot, float volumeScale) { PlayOneShot(oneShot); }

		internal void Advance(float seconds)
		{
			if (!isPlaying || clip == null) return;
			position += seconds * pitch;
			if (position < clip.length) return;
			if (loop) position %= Mathf.Max(clip.length, 0.0001f);
			else { position = 0f; isPlaying = false; }
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>Host side: the triggers set, by hash, in order.</summary>
		public readonly List<int> triggers = new List<int>();

		public static int StringToHash(string name)
		{
			unchecked
			{
				int hash = 17;
				foreach (char c in name) hash = hash * 31 + c;
				return hash;
			}
		}

		public void SetTrigger(int id) { triggers.Add(id); }
	}

	public class TextMesh : Component { }
}
