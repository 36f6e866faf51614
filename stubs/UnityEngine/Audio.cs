// Stand-ins for Unity's AudioClip, AudioSource and Time: they keep the playing state and make no
// sound. Not the engine.
namespace UnityEngine
{
	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		float _Volume = 1f;

		public AudioClip clip;

		/// <summary>
		/// Kept within 0..1, as Unity does.
		/// </summary>
		public float volume
		{
			get { return _Volume; }
			set { _Volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity's default fixed step.
		/// </summary>
		public static float fixedDeltaTime = 0.02f;
	}
}
