// Stand-in for Unity's static services: clock, input, cursor, log, random numbers, application and the main camera.
// Camera.ScreenToWorldPoint maps plainly: 100 screen pixels make one world unit, and z is kept.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float time => (float)now;
		internal static float deltaTime => 1f / 60;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; set; }

		public static bool GetKey (KeyCode key) => held.Contains (key);

		/// <summary>True only in the frame in which the key went down.</summary>
		public static bool GetKeyDown (KeyCode key) => down.Contains (key);

		/// <summary>The host presses (true) or releases (false) a key before the next frame.</summary>
		public static void SetKey (KeyCode key, bool pressed)
		{
			if (!pressed)
				held.Remove (key);
			else if (held.Add (key))
				down.Add (key);
		}

		internal static void EndFrame () => down.Clear ();

		internal static void Clear ()
		{
			held.Clear ();
			down.Clear ();
			mousePosition = Vector3.zero;
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.Log.Add (message.ToString ());
			System.Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random ();

		/// <summary>The upper bound is left out.</summary>
		public static int Range (int min, int max) => numbers.Next (min, max);
	}

	public static class Application
	{
		/// <summary>Set by Quit and OpenURL for the host to read.</summary>
		public static bool quit;
		public static string openedURL;

		public static void Quit () => quit = true;

		public static void OpenURL (string url) => openedURL = url;

		public static void LoadLevel (string name) => Host.Load (name);

		public static void LoadLevel (int index) => Host.Load (index.ToString ());
	}

	public class Camera : Component
	{
		public float aspect;

		/// <summary>The camera of the active object tagged MainCamera.</summary>
		public static Camera main => Host.objects.Find (o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera> ();

		public Vector3 ScreenToWorldPoint (Vector3 position) => new Vector3 (position.x / 100, position.y / 100, position.z);
	}
}
