using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is one per process, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine.</summary>
public abstract class HostTest
{
	protected HostTest ()
	{
		Host.Reset ();
	}
}

/// <summary>Builds the objects that a step looks up, by the names the scripts use.</summary>
static class Scene
{
	public static GameObject Make (string name, params Type[] components)
	{
		GameObject o = new GameObject (name);
		foreach (Type t in components)
			o.AddComponent (t);
		return o;
	}

	public static void Camera ()
	{
		Make ("Main Camera", typeof (Camera)).tag = "MainCamera";
	}

	/// <summary>Sets a field as a scene would, public or [SerializeField] private.</summary>
	public static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}

	public static SpriteRenderer Renderer (string name) => GameObject.Find (name).GetComponent<SpriteRenderer> ();

	public static bool ButtonOn (string name) => GameObject.Find (name).GetComponent<tk2dButton> ().enabled;

	public static Vector3 At (string name) => GameObject.Find (name).transform.position;

	/// <summary>The LoadingScene scene: one object with the LoadingScene behaviour.</summary>
	public static void AddLoadingScene ()
	{
		Host.AddScene ("LoadingScene", () => Make ("loading", typeof (LoadingScene)));
	}
}
