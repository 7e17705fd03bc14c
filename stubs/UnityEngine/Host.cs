// Stand-in for the engine's player loop and build settings: the calls a host (a test or the example) makes in place of Unity's runtime.
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		/// <summary>Every scene asked for by LoadLevel, by name or build index, in order.</summary>
		public static readonly List<string> Loads = new List<string> ();
		/// <summary>Every line given to Debug.Log.</summary>
		public static readonly List<string> Log = new List<string> ();

		/// <summary>Registers a scene builder by name and, when given, build index.</summary>
		public static void AddScene (string name, Action build, int index = -1)
		{
			scenes [name] = build;
			if (index >= 0)
				scenes [index.ToString ()] = build;
		}

		/// <summary>Forgets every object, scene, coroutine, key, log line and load, and sets the clock to 0.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			scenes.Clear ();
			Loads.Clear ();
			Log.Clear ();
			Time.now = 0;
			Input.Clear ();
			Application.quit = false;
			Application.openedURL = null;
		}

		/// <summary>
		/// One frame: the clock moves on, then Start runs once on each new enabled behaviour of an
		/// active object, then Update, then the coroutines whose wait has run out.
		/// </summary>
		public static void Frame ()
		{
			Time.now += Time.deltaTime;
			List<MonoBehaviour> all = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in all) {
				if (!b.started && b.enabled && Live (b)) {
					b.started = true;
					b.Call ("Start", null);
				}
			}
			foreach (MonoBehaviour b in all) {
				if (b.started && b.enabled && Live (b))
					b.Call ("Update", null);
			}
			foreach (Routine r in routines.ToList ()) {
				if (!Live (r.owner))
					routines.Remove (r);
				else if (routines.Contains (r) && Time.now >= r.at - 1e-6)
					Step (r);
			}
			Input.EndFrame ();
		}

		/// <summary>Runs frames for the given number of seconds.</summary>
		public static void Run (float seconds)
		{
			for (double end = Time.now + seconds - 1e-6; Time.now < end;)
				Frame ();
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Step (r);
		}

		internal static void StopRoutines (GameObject obj)
		{
			routines.RemoveAll (r => r.owner.gameObject == obj);
		}

		internal static void Load (string scene)
		{
			Loads.Add (scene);
			if (!scenes.TryGetValue (scene, out Action build)) {
				Debug.Log ("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject o in objects.ToList ()) {
				if (!o.kept)
					Object.Destroy (o);
			}
			build ();
		}

		static bool Live (MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeSelf;
		}

		static void Step (Routine r)
		{
			if (!r.body.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			// yield null (or anything else) resumes on the next frame.
			r.at = Time.now + (r.body.Current is WaitForSeconds w ? w.seconds : Time.deltaTime / 2);
		}
	}
}
