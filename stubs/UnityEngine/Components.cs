// Stand-in for the Unity engine: built-in components (Camera, audio, Animator, renderers, colliders, ParticleSystem); display only, values kept.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// no projection: screen and world coordinates coincide
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public void SetTrigger(string name) { }
		public void StopPlayback() { }
	}

	public class Renderer : Component
	{
		Material mat;
		public Material material { get { return mat ?? (mat = new Material((Shader)null)); } set { mat = value; } }
		public Material sharedMaterial { get { return material; } set { mat = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider { }

	// no particles are simulated; a non-looping system is alive for `duration` after it starts playing
	public class ParticleSystem : Component
	{
		public struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
		}

		internal double startTime = Engine.now;
		bool stopped;
		public float duration { get; set; } = 5f;
		public bool loop { get; set; }
		public bool enableEmission { get; set; } = true;
		public float gravityModifier { get; set; }
		public int particleCount { get { return 0; } }

		public void Play() { startTime = Engine.now; stopped = false; }
		public void Stop() { stopped = true; }
		public bool IsAlive() { return !stopped && (loop || Engine.now < startTime + duration); }
		public void Emit(int count) { }
		public int GetParticles(Particle[] particles) { return 0; }
		public void SetParticles(Particle[] particles, int size) { }
	}
}
