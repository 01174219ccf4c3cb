// Stand-in for the Unity engine's built-in components (UnityEngine.dll), which are not rebuilt:
// cameras, sound, text meshes, renderers, colliders and bodies hold their state, and sound prints
// what it plays instead of playing it.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class AudioListener : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		float _volume = 1.0f;

		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public float volume
		{
			get { return _volume; }
			set
			{
				if (value != _volume)
					Console.WriteLine("[Audio] " + name + " volume " + value);
				_volume = value;
			}
		}

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("[Audio] " + name + " plays " + (clip ? clip.name : "nothing") + (loop ? " looping" : "") + " at volume " + _volume);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("[Audio] " + name + " plays " + (clip ? clip.name : "nothing") + " once at volume " + _volume);
		}

		public void Stop()
		{
			if (isPlaying)
				Console.WriteLine("[Audio] " + name + " stops");
			isPlaying = false;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		Material _material;

		public bool enabled = true;
		public Material sharedMaterial;

		// The renderer's own copy of its shared material, made at first use.
		public Material material
		{
			get
			{
				if (ReferenceEquals(_material, null) && sharedMaterial)
				{
					_material = new Material(sharedMaterial);
					_material.name = sharedMaterial.name + " (Instance)";
				}
				return _material;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Collider : Component
	{
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	// A box of size, centred on its object's position moved by center.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Animation : Behaviour
	{
	}

	public class ParticleEmitter : Component
	{
	}

	public class Collision
	{
	}
}
