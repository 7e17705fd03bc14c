// Stand-in for Unity's object model: GameObject, its components and the behaviours that scripts derive from.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>Removes a component or an object at once; null is ignored.</summary>
		public static void Destroy (Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				Host.objects.Remove (go);
				foreach (Component c in go.components)
					c.destroyed = true;
			} else {
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
		}

		public static void DontDestroyOnLoad (GameObject obj)
		{
			obj.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		/// <summary>Only active objects are found, as in Unity.</summary>
		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.activeSelf && o.name == name);
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>Deactivating stops the object's coroutines, as in Unity.</summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value)
				Host.StopRoutines (this);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each behaviour of this object; a method
		/// that returns IEnumerator runs as a coroutine. The host presses buttons and delivers
		/// triggers and pointer events this way.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				b.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Host.StartRoutine (this, routine);
		}

		internal void Call (string methodName, object value)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			object result = m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine)
				StartCoroutine (routine);
		}
	}
}
