// Stand-in for the Unity engine: placeholder art and sound, animation, text, renderers and particles.
namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture() { }
		public Texture(string name) { this.name = name; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AnimationState
	{
		public string name;
		public float length = Animation.clipLength;
		public float speed = 1;
		public float time;
	}

	// Every clip is a placeholder of one fixed length, made when it is first named.
	public class Animation : Behaviour
	{
		public const float clipLength = 0.5f;

		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private readonly Queue<string> queued = new Queue<string>();
		private AnimationState current;

		public AnimationState this[string name]
		{
			get
			{
				// Unity's indexer gives null for a clip the component lacks; here any name makes a
				// state.
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool isPlaying { get { return current != null; } }
		public bool IsPlaying(string name) { return current != null && current.name == name; }

		public void Play(string name)
		{
			queued.Clear();
			current = this[name];
			current.time = 0;
		}

		public void PlayQueued(string name)
		{
			if (current == null)
				Play(name);
			else
				queued.Enqueue(name);
		}

		public void Stop()
		{
			queued.Clear();
			current = null;
		}

		internal void Advance(float deltaTime)
		{
			if (current == null)
				return;
			current.time += deltaTime * current.speed;
			if (current.time >= current.length)
			{
				current = null;
				if (queued.Count > 0)
				{
					current = this[queued.Dequeue()];
					current.time = 0;
				}
			}
		}
	}

	// Remembers what it played.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		/// <summary>
		/// It stays true until Stop here, whereas Unity sets it false once a clip that does not
		/// loop has finished.
		/// </summary>
		public bool isPlaying;
		public readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip?.name); }

		public void Play()
		{
			isPlaying = true;
			played.Add(clip?.name);
		}

		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		private Material _material;

		// Each renderer has its own material.
		public Material material { get { return _material ?? (_material = new Material()); } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public int particleCount;

		public void Emit(int count)
		{
			particleCount += count;
			isPlaying = true;
		}

		public void Stop() { isPlaying = false; }
		public void Clear() { particleCount = 0; }
	}
}
