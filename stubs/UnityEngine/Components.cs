// Stand-in for the engine's built-in components: they hold the flags and fields the scripts set; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = Color.white;
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>Every clip given to PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip> ();

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;

		public void PlayOneShot (AudioClip clip) => oneShots.Add (clip);
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	public class Animator : Behaviour
	{
	}

	public class Light : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = Color.white;
	}
}
