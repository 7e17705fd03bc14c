/*
 * Runs one dress-making scene as a chain of guided steps: the cloth is tinted with the chosen
 * colour, then ironed, chalked, cut, stitched, threaded and given buttons before the next scene
 * loads. Each step plays its effects, disables the control that started it, and enables the next
 * control and its pointer. The order of steps is therefore kept only by which tk2dButton
 * components are enabled at a given time. Update handles the back key and the ironing fade, which
 * is driven by iron_ch. The timed steps are coroutines that combine iTween moves with
 * WaitForSeconds. Objects are looked up with GameObject.Find each time they are used, so the
 * scene's object names must match these strings exactly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dress_stiching : MonoBehaviour {

	public bool ch = true;
	/// <summary>
	/// Set to true from outside this class to start the ironing fade in Update, and set back to
	/// false by Update when the fade finishes.
	/// </summary>
	public bool iron_ch = false;
	public GameObject white_circle;
	private bool click = false;
	/// <summary>
	/// Alpha of the shading sprite during ironing. It starts at 1 and drops by 0.01 each frame, and
	/// it is never reset, so after one full fade a later iron_ch run finishes on its first frame.
	/// </summary>
	private float reverse_am = 1f;
	public GameObject switch_on;
	public GameObject switch_off;
	public GameObject btn;
	private Animator anum;
	/// <summary>
	/// Thread colours, picked 1-based by the value passed to threadColor.
	/// </summary>
	public Color[] colr;
	/// <summary>
	/// Button sprites, picked 1-based by the value passed to chngeButton.
	/// </summary>
	public Sprite[] sprt;
	/// <summary>
	/// Hint objects. Each step turns its own pointer off and turns the next step's pointer on.
	/// </summary>
	public GameObject chalk_pointer;
	public GameObject chalk_pointer_1;
	public GameObject iron_pointer;
	public GameObject cissorbtn_pointer;
	public GameObject cissor;
	public GameObject thread_pointer;
	public GameObject switch_on_pointer;
	public GameObject switch_of_pointer;
	public GameObject button_pointer;
	/// <summary>
	/// Cloth tints indexed by GameManager.Instance.colr minus one, so a colr of 1 picks c_color[0].
	/// The value of colr must lie between 1 and the array length.
	/// </summary>
	public Color32[] c_color; 

	// Use this for initialization
	void Start () {
		// Fixes the camera to a 3:2 aspect whatever the screen shape, so the hard-coded world
		// positions used by the moves below frame the same way on every device.
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.Bottom);
		// Every cloth part gets the same tint, so the pieces cut later match the sample and the
		// whole dress.
		GameObject.Find ("sample-cloth").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("shading").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("dress1_piece1").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("dress1_piece2").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("dress1_piece3").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("dress1_piece4").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
		GameObject.Find ("dress1").GetComponent<SpriteRenderer> ().color = c_color [GameManager.Instance.colr-1];
	}
	
	// Update is called once per frame
	void Update () {
		// The back key, which Unity reports as Escape on Android, returns to scene index 2
		// straight away, even in the middle of a step.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel (2);
		}
		if (iron_ch) {
			Debug.Log ("Both");
			// Only the alpha changes while RGB keeps the chosen tint, so the shading layer fades
			// out over the cloth. Starting at 1 and stepping down by 0.01, it reaches zero after
			// about 100 frames, roughly 1.7 seconds at 60 fps.
			Color tint = c_color [GameManager.Instance.colr-1];
			GameObject.Find ("shading").GetComponent<SpriteRenderer> ().color = new Color (tint.r, tint.g, tint.b, reverse_am);
			reverse_am -= 0.01f;
			// Runs once at the end of the fade. It stops the steam and iron sound, clears iron_ch,
			// and unlocks the chalk button. It then removes the shading collider and the iron's
			// Drag so ironing cannot be repeated, shows the chalk hint, and slides the iron away.
			if (reverse_am <= 0f) {
				GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("iron").GetComponent<AudioSource> ().Stop ();
				iron_ch = false;
				GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = true;
				Destroy (GameObject.Find ("shading").GetComponent<BoxCollider> ());
				Destroy (GameObject.Find ("iron").GetComponent<Drag> ());
				white_circle.SetActive (true);
				chalk_pointer.SetActive (true);
				iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 3.17f, "y", -6.58f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
		}
	}
		
	/// <summary>
	/// Buttons step: raises the sewing machine to y 5.69 and locks both the thread and button tabs.
	/// It then swaps the panels, so the button panel lands at x 2.44 and the thread panel moves out
	/// to x 6.25.
	/// </summary>
	public IEnumerator showButtons(){
		GameObject.Find ("Hit_03_3").GetComponent<ParticleSystem> ().Play ();
		button_pointer.SetActive (false);
		iTween.MoveTo (GameObject.Find ("sewing-machine"), iTween.Hash ("y", 5.69, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("cloth_buttons").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 6.25, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("button_panel"), iTween.Hash ("x", 2.44, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
		// This last wait only delays a caller that yields on the coroutine, because the moves are
		// already running.
		yield return new WaitForSeconds (1f);
	}
	/// <summary>
	/// Mirrors showButtons by bringing the thread panel to x 2.44 and pushing the button panel to x
	/// 6.25. Only the thread tab is locked here.
	/// </summary>
	public IEnumerator showThreads(){
		GameObject.Find ("Hit_03_4").GetComponent<ParticleSystem> ().Play ();
		thread_pointer.SetActive (false);
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("button_panel"), iTween.Hash ("x", 6.25, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 2.44, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
	}
	/// <summary>
	/// Ironing step: press1 slides to local y 0.54, stays for four seconds, then returns to 4.54
	/// while the iron moves within reach. The actual ironing begins once iron_ch is set.
	/// </summary>
	public IEnumerator ironOnScreen(){
		GameObject.Find ("iron_btn").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("iron_btn").GetComponent<tk2dButton> ().enabled = false;
		iron_pointer.SetActive (false);
		iTween.MoveTo (GameObject.Find ("press1"), iTween.Hash ("y", 0.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (4f);
		iTween.MoveTo (GameObject.Find ("press1"), iTween.Hash ("y", 4.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 3.11f, "y", -4.56f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	/// <summary>
	/// Shows outline1 for four seconds in the same way as press1, then slides the chalk to x -2.17
	/// and swaps to the second chalk pointer.
	/// </summary>
	public IEnumerator chalkOnScreen(){
		GameObject.Find ("chalk_btn").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit_03_1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("outline1"), iTween.Hash ("y", 0.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (4f);
		iTween.MoveTo (GameObject.Find ("outline1"), iTween.Hash ("y", 4.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		chalk_pointer.SetActive (false);
		iTween.MoveTo (GameObject.Find ("chalk"), iTween.Hash ("x", -2.17f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		chalk_pointer_1.SetActive (true);
	}
	/// <summary>
	/// The scissors slide in over two seconds, matching the wait, and only then become clickable
	/// with their pointer, so cissorFlow is not offered while they are still moving.
	/// </summary>
	public IEnumerator cissorOnScreen(){
		GameObject.Find ("Hit_03_2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("cissor_btn").GetComponent<tk2dButton> ().enabled = false;
		cissor.SetActive (false);
		iTween.MoveTo (GameObject.Find ("cissor"), iTween.Hash ("x", -2.17f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2f);
		cissorbtn_pointer.SetActive (true);
		GameObject.Find ("cissor").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Starts stitching: hides the thread panel, starts the machine's sound and animation, enables
	/// the machine and dress colliders, and swaps the switch sprites so the off switch is shown.
	/// </summary>
	void switchOnMachine(){
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 6.25f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("sewing-machine").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("sewing-machine").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("dress1").GetComponent<BoxCollider> ().enabled = true;
		switch_on_pointer.SetActive (false);
		GameObject.Find ("switch-off").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("switch-on").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("sewing-machine").GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Undoes switchOnMachine and unlocks the button tab, which leads the player on to showButtons.
	/// </summary>
	void switchOffMachine(){
		GameObject.Find ("sewing-machine").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("cloth_buttons").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("sewing-machine").GetComponent<BoxCollider> ().enabled = false;
		button_pointer.SetActive (true);
		switch_of_pointer.SetActive (false);
		GameObject.Find ("switch-off").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("switch-on").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("sewing-machine").GetComponent<Animator> ().enabled = false;
	}
	/// <summary>
	/// Cutting: the scissors follow the path named cissorPath for 20 seconds while timed RotateTo
	/// calls turn them along the outline. The waits add up to about 20.9 seconds, so the last piece
	/// is hidden just after the path ends.
	/// </summary>
	public IEnumerator cissorFlow(){
		GameObject.Find ("cissor").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("cissor").GetComponent<tk2dButton> ().enabled = false;
		cissorbtn_pointer.SetActive (false);
		GameObject.Find ("cissor-right").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("cissor-left").GetComponent<Animator> ().enabled = true;
		// Raises the left blade's sorting order to 21 so it draws over sprites with a lower order.
		GameObject.Find ("cissor-left").GetComponent<SpriteRenderer> ().sortingOrder =21;
		iTween.MoveTo (GameObject.Find ("cissor"), iTween.Hash ("path", iTweenPath.GetPath("cissorPath"), "time", 20f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.3f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 30.09f, "time", 0.5, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 1.44f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.6f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -53.42f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.6f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 34.35f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 16.96f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.9f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -75.12f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -173f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -113f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		// Each cut piece drops with a bounce for 0.5 seconds and its sprite is then hidden. The
		// pieces go in the order piece1, piece2, piece4, piece3.
		iTween.MoveTo (GameObject.Find ("dress1_piece1"), iTween.Hash ("y", 1.36, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dress1_piece1").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -37.78f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 7.87f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.7f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -79.87f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -173.34f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -231.34f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 250f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.9f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -168.54f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -154f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("dress1_piece2"), iTween.Hash ("y", 1.36f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dress1_piece2").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.7f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -260f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (GameObject.Find ("dress1_piece4"), iTween.Hash ("y", -1.46f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dress1_piece4").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -19.18f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("dress1_piece3"), iTween.Hash ("y", -1.46f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (1.3f);
		GameObject.Find ("dress1_piece3").GetComponent<SpriteRenderer> ().enabled = false;
		// Cutting is finished: the scissors sound and blade animations stop, and the scissors drop
		// to y -5.6.
		GameObject.Find ("cissor").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("cissor-right").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("cissor-left").GetComponent<Animator> ().enabled = false;
		iTween.MoveTo (GameObject.Find("cissor"),iTween.Hash("y",-5.6f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Repeats the four-second show-and-hide used by press1 and outline1. Afterwards the
		// machine lowers to y 1.8 and the thread tab is unlocked.
		GameObject.Find ("dress_stitch").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find("dress_stitch"),iTween.Hash("y",0.54f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (4f);
		iTween.MoveTo (GameObject.Find("dress_stitch"),iTween.Hash("y",4.54f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo (GameObject.Find ("sewing-machine"), iTween.Hash ("y", 1.8f, "time", 1f, "easetype", iTween.EaseType.linear));
		thread_pointer.SetActive (true);
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Puts sprite a on all three button slots, so an a of 2 uses sprt[1]; a must lie between 1 and
	/// sprt.Length. Each slot moves to its own spot and the next button appears.
	/// </summary>
	void chngeButton(int a){
		GameObject.Find ("btn_1").GetComponent<SpriteRenderer> ().sprite = sprt [a - 1];
		iTween.MoveTo (GameObject.Find ("btn_1"), iTween.Hash ("x", 0.02f,"y",0.78f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("btn_2").GetComponent<SpriteRenderer> ().sprite = sprt [a - 1];
		iTween.MoveTo (GameObject.Find ("btn_2"), iTween.Hash ("x", 0.02f,"y",0.19f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("btn_3").GetComponent<SpriteRenderer> ().sprite = sprt [a - 1];
		iTween.MoveTo (GameObject.Find ("btn_3"), iTween.Hash ("x", 0.01f,"y",-0.35f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("next-button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("next-button").GetComponent<SpriteRenderer>().enabled = true;
	}
	/// <summary>
	/// Stores the choice b in GameManager.Instance.count, tints the sample thread with colr[b-1] (a
	/// b of 1 uses colr[0]), and unlocks the machine switch.
	/// </summary>
	void threadColor(int b){
		GameManager.Instance.count = b;
		GameObject.Find ("sample_thread").GetComponent<SpriteRenderer> ().color = colr [b-1];
		GameObject.Find ("switch-on").GetComponent<tk2dButton> ().enabled = true;
		switch_on_pointer.SetActive (true);
	}
	void next_scene(){
		// The static SceneNumber is set before the load, so it already holds 6 when LoadingScene
		// starts.
		LoadingScene.SceneNumber = 6;
		Application.LoadLevel ("LoadingScene");
	}
}
