/*
 * Builds a dress-up scene in a fixed order: first every object the controller looks up by name,
 * then the controller for scene 1, 2 or 3 with its arrays and hand pointers filled in by field
 * name, then everything but the first step switched off. Only after that does one frame run, so
 * the controller's Start sees the finished scene. The public fields let tests compare the sprites,
 * colours, patterns and pointers with what the controller did.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// A dress-up scene (1, 2 or 3) as its scene file would join it: the controller with its fields
/// set and the objects that its steps look up, blank sprites. Building it runs the first frame.
/// </summary>
class DressUpScene
{
	/// <summary>
	/// Indexed by scene - 1, so scene 1 gets DressUp1; any value outside 1 to 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	static readonly Type[] controllers = { typeof (DressUp1), typeof (DressUp2), typeof (DressUp3) };

	public readonly GameObject controller;
	public readonly GameObject[] patterns;
	public readonly GameObject[] pointers;
	/// <summary>
	/// Two choices each, so a test that chooses 2 expects element [1].
	/// </summary>
	public readonly Sprite[] shoes = { new Sprite (), new Sprite () };
	public readonly Sprite[] caps = { new Sprite (), new Sprite () };
	public readonly Sprite[] glasses = { new Sprite (), new Sprite () };
	public readonly Color32[] dressColours = { new Color32 (250, 200, 60, 255), new Color32 (120, 60, 200, 255) };

	/// <summary>The indices of the patterns on show.</summary>
	public int[] Shown () => Enumerable.Range (0, patterns.Length).Where (i => patterns [i].GetComponent<SpriteRenderer> ().enabled).ToArray ();

	public DressUpScene (int scene)
	{
		Scene.Camera ();
		foreach (string name in new[] { "shape_1", "default_skirt", "default_shirt", "default-shoes", "sample_cap", "hair-with-cap", "hair1", "sample_glasses" })
			Scene.Make (name, typeof (SpriteRenderer));
		foreach (string name in new[] { "move_right", "move_left", "Finish" })
			Scene.Make (name, typeof (SpriteRenderer), typeof (tk2dButton));
		Scene.Make ("ok_button", typeof (SpriteRenderer), typeof (tk2dButton), typeof (Animator));
		foreach (string name in new[] { "Hit_03", "Hit_03_1", "Hit_03_2", "Hit_03_3" })
			Scene.Make (name, typeof (ParticleSystem));
		foreach (string name in new[] { "dressUp", "dress_panel", "shoes_panel", "caps_panel", "glasses_panel", "left_grid" })
			Scene.Make (name);
		foreach (string name in new[] { "dress_button", "shoes_button", "cap_button", "galsses_button", "ok_shoes", "ok_caps" })
			Scene.Make (name, typeof (tk2dButton));
		// Nine patterns, dress1_texture1 to dress1_texture9, which Shown reports as indices 0 to
		// 8.
		patterns = Enumerable.Range (1, 9).Select (i => Scene.Make ("dress1_texture" + i, typeof (SpriteRenderer))).ToArray ();
		// Named hand_pointer, hand_pointer2 and so on up to hand_pointer6: the first has no
		// number.
		pointers = Enumerable.Range (1, 6).Select (i => Scene.Make ("hand_pointer" + (i > 1 ? i.ToString () : ""))).ToArray ();

		controller = Scene.Make ("controller", controllers [scene - 1]);
		Component script = controller.GetComponent<MonoBehaviour> ();
		Scene.Set (script, "dress_texture", patterns);
		Scene.Set (script, "shoes", shoes);
		Scene.Set (script, "caps", caps);
		Scene.Set (script, "glasses", glasses);
		Scene.Set (script, "dress_color", dressColours);
		for (int i = 0; i < 6; i++) {
			// Each pointer goes into the controller field that bears its object's name, and only
			// the first starts active.
			Scene.Set (script, pointers [i].name, pointers [i]);
			pointers [i].SetActive (i == 0);
		}

		// Only the first step's button starts on; the pattern, arrows and accessories start hidden.
		foreach (string name in new[] { "shoes_button", "cap_button", "galsses_button" })
			GameObject.Find (name).GetComponent<tk2dButton> ().enabled = false;
		foreach (GameObject pattern in patterns)
			pattern.GetComponent<SpriteRenderer> ().enabled = false;
		foreach (string name in new[] { "move_right", "move_left", "ok_button", "sample_cap", "hair-with-cap", "sample_glasses" })
			Scene.Renderer (name).enabled = false;
		Host.Frame ();
	}
}
