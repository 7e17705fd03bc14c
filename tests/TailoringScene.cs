/*
 * Builds the scene one tailoring test starts from, for dress 1, 2 or 3. It creates every named
 * object a step looks up, with its components, then adds the dress's controller, iron,
 * sewing-machine and chalk behaviours, picked from parallel type arrays by index dress - 1. Their
 * fields are filled by reflection through Scene.Set, and the hand pointers are kept in a
 * dictionary for the tests to check. Every step's button after the first is switched off, and only
 * then is one Host.Frame run, so that first frame already sees the fields filled and the buttons
 * off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tailoring scene for dress 1, 2 or 3 as its scene file would join it: the controller
/// "Dress_Stichin" with its fields set and the objects that its steps look up, blank sprites.
/// Building it runs the first frame.
/// </summary>
class TailoringScene
{
	/// <summary>
	/// These arrays, and paths below, are indexed by dress - 1, so any dress outside 1 to 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	static readonly Type[] controllers = { typeof (dress_stiching), typeof (dress_stiching1), typeof (dress_stiching2) };
	static readonly Type[] irons = { typeof (pressCloth), typeof (pressCloth1), typeof (pressCloth2) };
	static readonly Type[] machines = { typeof (dress_stitch), typeof (dress_stitch1), typeof (dress_stitch2) };
	/// <summary>
	/// Dress 1 has no entry here, so its chalk gets no tracing behaviour, and that dress has no
	/// chalkp objects.
	/// </summary>
	static readonly Type[] chalks = { null, typeof (dotAppear1), typeof (dotAppear2) };
	static readonly string[] paths = { "cissorPath", "cissorPath_2", "cissorPath_3" };
	/// <summary>
	/// Each name is a field on the controller that is set to a new pointer object; "cissor" is the
	/// one whose object is named differently.
	/// </summary>
	static readonly string[] pointerFields = { "white_circle", "chalk_pointer", "chalk_pointer_1", "iron_pointer", "cissorbtn_pointer", "cissor", "thread_pointer", "switch_on_pointer", "switch_of_pointer", "button_pointer" };

	public readonly int dress;
	public readonly string cloth;
	public readonly GameObject controller;
	/// <summary>
	/// Tests pick the expected cloth colour as clothColours[GameManager.Instance.colr - 1].
	/// </summary>
	public readonly Color32[] clothColours = { new Color32 (230, 80, 120, 255), new Color32 (90, 160, 230, 255) };
	public readonly Color[] threadColours = { new Color (1, 0, 0, 1), new Color (0, 0.5f, 0, 1), new Color (0, 0, 1, 1) };
	public readonly Sprite[] buttons = { new Sprite (), new Sprite () };
	public readonly Vector3[] cissorPath = { new Vector3 (0, 2, 0), new Vector3 (4, 2, 0) };

	/// <summary>
	/// The dot count per dress, e.g. dress 2 gives 132 dots and so 132 dot objects.
	/// </summary>
	public int dots => new[] { 109, 132, 94 } [dress - 1];

	/// <summary>
	/// Dot(5) is "cloth_dot (5)" for dress 3 and "dot (5)" for dresses 1 and 2.
	/// </summary>
	public string Dot (int n) => (dress == 3 ? "cloth_dot (" : "dot (") + n + ")";

	readonly Dictionary<string, GameObject> pointers = new Dictionary<string, GameObject> ();

	/// <summary>The hand pointer that the controller's field of that name holds.</summary>
	public GameObject Pointer (string field) => pointers [field];

	public TailoringScene (int dress)
	{
		this.dress = dress;
		cloth = "dress" + dress;
		Scene.Camera ();
		foreach (string name in new[] { "sample-cloth", cloth + "_piece1", cloth + "_piece2", cloth + "_piece3", cloth + "_piece4", "sample_thread", "btn_1", "btn_2", "btn_3" })
			Scene.Make (name, typeof (SpriteRenderer));
		foreach (string name in new[] { "Steam", "Hit_03", "Hit_03_1", "Hit_03_2", "Hit_03_3", "Hit_03_4" })
			Scene.Make (name, typeof (ParticleSystem));
		foreach (string name in new[] { "press" + dress, "outline" + dress, "thread_panel", "button_panel" })
			Scene.Make (name);
		foreach (string name in new[] { "iron_btn", "chalk_btn", "cissor_btn", "cloth_threads", "cloth_buttons" })
			Scene.Make (name, typeof (AudioSource), typeof (tk2dButton));
		foreach (string name in new[] { "switch-on", "switch-off", "next-button" })
			Scene.Make (name, typeof (SpriteRenderer), typeof (tk2dButton));
		Scene.Make ("shading", typeof (SpriteRenderer), typeof (BoxCollider));
		Scene.Make (cloth, typeof (SpriteRenderer), typeof (BoxCollider), typeof (Drag));
		Scene.Make ("iron", typeof (AudioSource), typeof (BoxCollider), typeof (Drag), irons [dress - 1]);
		Scene.Make ("cissor", typeof (AudioSource), typeof (tk2dButton));
		Scene.Make ("cissor-right", typeof (Animator));
		Scene.Make ("cissor-left", typeof (Animator), typeof (SpriteRenderer));
		Scene.Make ("dress_stitch", typeof (AudioSource));
		// The path's name is the one for this dress, and its nodes are cissorPath, whose first
		// node the scissors test checks the scissors reach.
		iTweenPath path = Scene.Make ("path", typeof (iTweenPath)).GetComponent<iTweenPath> ();
		path.pathName = paths [dress - 1];
		path.nodes = cissorPath;
		for (int i = 1; i <= 8; i++)
			Scene.Make ("White_circle_" + i, typeof (BoxCollider));
		// Dots are tagged "dots" and start with their renderer off, so the tracing test can count
		// revealed dots up from 0.
		for (int i = 1; i <= dots; i++) {
			Scene.Make (Dot (i), typeof (SpriteRenderer), typeof (BoxCollider)).tag = "dots";
			Scene.Renderer (Dot (i)).enabled = false;
		}

		controller = Scene.Make ("Dress_Stichin", controllers [dress - 1]);
		// The controller is the object's only MonoBehaviour, since Transform is not one, so this
		// returns it.
		Component script = controller.GetComponent<MonoBehaviour> ();
		Scene.Set (script, "c_color", clothColours);
		Scene.Set (script, "colr", threadColours);
		Scene.Set (script, "sprt", buttons);
		foreach (string field in pointerFields) {
			// The scissors already own the name "cissor", so the pointer for the "cissor" field is
			// named "cissor_pointer" to keep GameObject.Find("cissor") pointing at the scissors.
			GameObject pointer = Scene.Make (field == "cissor" ? "cissor_pointer" : field, typeof (SpriteRenderer));
			Scene.Set (script, field, pointer);
			pointers [field] = pointer;
			// Dress 3 finds switch_of_pointer by name, so that one stays active and only its sprite is off.
			pointer.SetActive (dress == 3 && field == "switch_of_pointer");
			pointer.GetComponent<SpriteRenderer> ().enabled = false;
		}

		GameObject machine = Scene.Make ("sewing-machine", typeof (AudioSource), typeof (BoxCollider), typeof (Animator), machines [dress - 1]);
		Scene.Set (machine.GetComponent<MonoBehaviour> (), "col", threadColours);
		Scene.Set (machine.GetComponent<MonoBehaviour> (), "switch_of_pointer", Pointer ("switch_of_pointer"));
		// The machine's collider starts off.
		machine.GetComponent<BoxCollider> ().enabled = false;

		GameObject chalk = Scene.Make ("chalk", typeof (AudioSource), typeof (BoxCollider), typeof (Drag));
		if (chalks [dress - 1] != null) {
			Component tracing = chalk.AddComponent (chalks [dress - 1]);
			// Fills the nine fields chalkp2 to chalkp10, each with a new empty object of the same
			// name.
			for (int i = 2; i <= 10; i++)
				Scene.Set (tracing, "chalkp" + i, Scene.Make ("chalkp" + i));
			Scene.Set (tracing, "cissor", Pointer ("cissor"));
		}

		// Every step's button but the first starts off.
		foreach (string name in new[] { "chalk_btn", "cissor_btn", "cloth_threads", "cloth_buttons", "switch-on", "switch-off", "next-button", "cissor" })
			GameObject.Find (name).GetComponent<tk2dButton> ().enabled = false;
		// Switch-off and next are also hidden; the other buttons stay visible while disabled.
		Scene.Renderer ("switch-off").enabled = false;
		Scene.Renderer ("next-button").enabled = false;
		Host.Frame ();
	}
}
