/*
 * Tints the cloth with the colour held in GameManager.Instance.colr, then runs the scene's steps
 * in turn: ironing, chalk outline, cutting with scissors, thread choice, sewing, button choice,
 * and finally loading the next scene. Each coroutine or handler disables the control that started
 * it and plays its tweens, sounds and particles. It then enables the tk2dButton, collider or
 * pointer for the following step, so the step order depends on which controls are enabled. Ironing
 * progress lives in Update, which fades the shading while iron_ch is true and then opens the chalk
 * step. GameManager.Instance is the shared state: colr picks the cloth tint and count receives the
 * chosen thread colour.
 */
using UnityEngine;
using System.Collections;

public class dress_stiching2 : MonoBehaviour {
	public bool ch = true;									//For determining which button was selected
	/// <summary>
	/// While true, Update fades the shading a little each frame; Update clears it once the fade
	/// reaches zero.
	/// </summary>
	public bool iron_ch;									//For iron object checking
	/// <summary>
	/// Alpha applied to the shading. It starts at 1, drops by 0.01 per frame during ironing and is
	/// never reset, so if iron_ch were set again the finishing branch would run on the very next
	/// frame.
	/// </summary>
	private float reverse_am = 1f;							//T decrease the color of shadow
	public GameObject white_circle;							//After iron this obj will enable
	private bool click;
	public GameObject switch_on;
	public GameObject switch_off;
	public GameObject btn;
	Animator anum;
	/// <summary>
	/// Indexed by the 1-based choice passed to threadColor, so b = 1 uses colr[0].
	/// </summary>
	public Color[] colr;									//For thread color
	/// <summary>
	/// Cloth tints indexed by GameManager.Instance.colr - 1, so colr must lie between 1 and the
	/// array length or every lookup throws.
	/// </summary>
	public Color32[] c_color;
	/// <summary>
	/// Indexed by a - 1 in chngeButton.
	/// </summary>
	public Sprite[] sprt;									//For buttons
	public GameObject chalk_pointer;							// For pointer
	public GameObject chalk_pointer_1;							// For pointer
	public GameObject iron_pointer;							// For pointer
	public GameObject cissorbtn_pointer;							// For pointer
	public GameObject cissor;								// For pointer
	public GameObject thread_pointer;							// For pointer
	public GameObject switch_on_pointer;							// For pointer
	public GameObject switch_of_pointer;							// For pointer
	public GameObject button_pointer;								// For pointer

	// Use this for initialization
	void Start () {
		// Forces a 3:2 aspect ratio on the main camera whatever the screen shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// All seven cloth sprites get the same tint; with colr = 2 each uses c_color[1]. Every
		// name must match an active object with a SpriteRenderer, because GameObject.Find returns
		// null otherwise and the call throws.
		GameObject.Find ("sample-cloth").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("shading").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("dress3_piece1").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("dress3_piece2").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("dress3_piece3").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("dress3_piece4").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
		GameObject.Find ("dress3").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
	}
	
	// Update is called once per frame
	void Update () {
		// Escape returns to the scene at build index 2.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(2);
		}

		// Each frame while ironing, the cloth tint is re-applied to the shading with alpha
		// reverse_am, which is then lowered by 0.01. The shading therefore vanishes after about a
		// hundred frames, so its duration depends on frame rate.
		if (iron_ch) {
						Debug.Log ("Both");
						Color tint = c_color[GameManager.Instance.colr - 1];
						GameObject.Find ("shading").GetComponent<SpriteRenderer> ().color = new Color (tint.r, tint.g, tint.b, reverse_am);
						reverse_am -= 0.01f;
			// Finishes ironing once. Clearing iron_ch stops further fading, destroying the shading
			// collider and the iron's Drag ends interaction with them, and enabling chalk_btn and
			// chalk_pointer opens the chalk step.
			if (reverse_am <= 0) {
				GameObject.Find ("iron").GetComponent<AudioSource>().Stop();							// stop sound
				GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop();							// Stop Particle
				iron_ch = false;
				GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled=true;
				Destroy(GameObject.Find ("shading").GetComponent<BoxCollider>());
				Destroy(GameObject.Find ("iron").GetComponent<Drag>());
				white_circle.SetActive(true);
				chalk_pointer.SetActive(true);
				iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 3.17f, "y", -6.58f, "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
				}
	}

	/// <summary>
	/// Slides the sewing machine up to y 5.69 and swaps the panels: thread panel out to x 6.25,
	/// button panel in to x 2.44. Both cloth panel buttons are disabled so neither step can be
	/// started again.
	/// </summary>
	public IEnumerator showButtons(){																						// puts the buttons panel up clears the thread panel
		GameObject.Find ("Hit_03_3").GetComponent<ParticleSystem>().Play();
		button_pointer.SetActive(false);
		iTween.MoveTo (GameObject.Find ("sewing-machine"), iTween.Hash ( "y", 5.69, "time", 1.0f, "easetype", iTween.EaseType.linear));		
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("cloth_buttons").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 6.25, "y", 0.02, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		iTween.MoveTo (GameObject.Find ("button_panel"), iTween.Hash ("x", 2.44, "y", 0.02, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.0f);	
	}

	/// <summary>
	/// The reverse of showButtons: the button panel goes out to x 6.25 and the thread panel comes
	/// in to x 2.44. Only cloth_threads is disabled, and cissorFlow enables it at its end.
	/// </summary>
	public IEnumerator showThreads(){																							// same till buttons
		GameObject.Find ("Hit_03_4").GetComponent<ParticleSystem>().Play();
		thread_pointer.SetActive(false);
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("button_panel"), iTween.Hash ("x", 6.25, "y", 0.02, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 2.44, "y", 0.02, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.0f);
	}

	/// <summary>
	/// Shows press3 for four seconds by moving it to local y 0.54 and back to 4.54, then brings the
	/// iron in. The iron's collider is enabled only after its one-second move ends, so it reacts
	/// only once it is in place.
	/// </summary>
	public IEnumerator ironOnScreen(){																							// resposible for making iron appear screen
		GameObject.Find ("iron_btn").GetComponent<AudioSource>().Play();
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("iron_btn").GetComponent<tk2dButton> ().enabled = false;
		iron_pointer.SetActive(false);
		iTween.MoveTo (GameObject.Find ("press3"), iTween.Hash ("y", 0.54f, "time", 1.0f, "easetype", iTween.EaseType.linear,"islocal", true));
		yield return new WaitForSeconds (4.0f);	
		iTween.MoveTo (GameObject.Find ("press3"), iTween.Hash ("y", 4.54f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("iron"), iTween.Hash ("x", 3.11f, "y", -4.56f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));	
		yield return new WaitForSeconds (1.0f);	
		GameObject.Find("iron").GetComponent<BoxCollider>().enabled=true;	
	}

	/// <summary>
	/// Same pattern as ironOnScreen for outline3. The chalk_pointer that Update showed is hidden,
	/// and chalk_pointer_1 appears only after the chalk's collider is enabled.
	/// </summary>
	public IEnumerator chalkOnScreen(){																						// resposible for making chalk appear on the screen
		GameObject.Find ("chalk_btn").GetComponent<AudioSource>().Play();
		GameObject.Find ("Hit_03_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("outline3"), iTween.Hash ("y", 0.54f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (4.0f);
		iTween.MoveTo (GameObject.Find ("outline3"), iTween.Hash ("y", 4.54f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		chalk_pointer.SetActive(false);
		iTween.MoveTo (GameObject.Find ("chalk"), iTween.Hash ("x", -2.17f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));	
		yield return new WaitForSeconds (1.0f);	
		GameObject.Find("chalk").GetComponent<BoxCollider>().enabled=true;	
		chalk_pointer_1.SetActive(true);	
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so the move below works only if the object named
	/// cissor is not the one the cissor field deactivates.
	/// </summary>
	public IEnumerator cissorOnScreen(){																						// For appearing scissors on screen
		GameObject.Find ("Hit_03_2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cissor_btn").GetComponent<tk2dButton>().enabled=false;
		cissor.SetActive(false);
		iTween.MoveTo (GameObject.Find ("cissor"), iTween.Hash ("x", -2.17f, "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));	
		// Waits the full two-second move before enabling the scissors' button, so cutting cannot
		// begin mid-move.
		yield return new WaitForSeconds (2.0f);	
		cissorbtn_pointer.SetActive(true);
		GameObject.Find("cissor").GetComponent<tk2dButton>().enabled=true;
	}

	/// <summary>
	/// Hides the thread panel and starts the machine. Enabling the sewing-machine and dress3
	/// colliders lets the machine's OnTriggerEnter in the dress_stitch scripts colour and count
	/// dots, and the switch sprites swap to show the off switch.
	/// </summary>
	void switchOnMachine () {
		iTween.MoveTo (GameObject.Find ("thread_panel"), iTween.Hash ("x", 6.25f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("sewing-machine").GetComponent<AudioSource>().Play();
		GameObject.Find ("sewing-machine").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("dress3").GetComponent<BoxCollider>().enabled = true;
		switch_on_pointer.SetActive(false);
		GameObject.Find("switch-off").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("switch-on").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("sewing-machine").GetComponent<Animator>().enabled=true;
	}

	/// <summary>
	/// Reverses switchOnMachine except that the sewing-machine collider stays enabled. Disabling
	/// dress3's collider ends stitching, the switch_of_pointer sprite shown by dress_stitch2 is
	/// hidden, and enabling cloth_buttons opens the button step.
	/// </summary>
	void switchOffMachine () {
		GameObject.Find ("sewing-machine").GetComponent<AudioSource>().Stop();
		GameObject.Find ("switch_of_pointer").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("cloth_buttons").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("dress3").GetComponent<BoxCollider>().enabled = false;
		button_pointer.SetActive(true);
		GameObject.Find("switch-off").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("switch-on").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("sewing-machine").GetComponent<Animator>().enabled=false;
	}

	/// <summary>
	/// Runs the cutting on one clock: the scissors follow the path cissorPath_3 for 20 seconds
	/// while the waits below time each rotation and each piece drop. Summing the waits, piece1 is
	/// hidden at 6.2 s, piece2 at 11.5 s, piece3 at 15.3 s and piece4 at 19.1 s, just before the
	/// path ends. Changing any wait shifts every later cut along the path.
	/// </summary>
	public IEnumerator cissorFlow(){																							// for cutting segments one by one through cissors
		GameObject.Find("cissor").GetComponent<AudioSource>().Play();
		GameObject.Find("cissor").GetComponent<tk2dButton>().enabled = false;
		Debug.Log ("enter cissor");
		cissorbtn_pointer.SetActive(false);
		GameObject.Find("cissor-right").GetComponent<Animator>().enabled=true;
		GameObject.Find("cissor-left").GetComponent<Animator>().enabled=true;
		// Sorting order 9 draws the left blade above sprites with lower orders in the same layer.
		GameObject.Find("cissor-left").GetComponent<SpriteRenderer>().sortingOrder = 9;
		iTween.MoveTo (GameObject.Find ("cissor"), iTween.Hash ("path", iTweenPath.GetPath ("cissorPath_3"), "time", 20f, "easetype", iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 38.16f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -31.31f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -91.48f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -74.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		// Each piece bounces to x 1.92 or -1.92 over one second and is hidden after the following
		// one-second wait, when its tween has ended.
		iTween.MoveTo (GameObject.Find ("dress3_piece1"), iTween.Hash ("x", -1.92, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));	
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("dress3_piece1").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -73.38f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -109.97f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -142.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -206f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.3f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 205f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("dress3_piece2"), iTween.Hash ("x", 1.92, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));	
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("dress3_piece2").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 126.91f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 161.8f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 106f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 86.73f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 113.76f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 79f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.MoveTo (GameObject.Find ("dress3_piece3"), iTween.Hash ("x", 1.92, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));	
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("dress3_piece3").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 95.88f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 49.83f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", 72.84f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("cissor"), iTween.Hash ("z", -12.54f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("dress3_piece4"), iTween.Hash ("x", -1.92, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));	
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("dress3_piece4").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("cissor").GetComponent<AudioSource>().Stop();
		GameObject.Find("cissor-right").GetComponent<Animator>().enabled=false;
		GameObject.Find("cissor-left").GetComponent<Animator>().enabled=false;
		// With the cutting done, the sounds and blade animations stop and the scissors drop to y
		// -5.6. dress_stitch then sits at local y 0.54 for four seconds.
		iTween.MoveTo (GameObject.Find ("cissor"), iTween.Hash ("y", -5.6f, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.0f);
		GameObject.Find("dress_stitch").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("dress_stitch"), iTween.Hash ("y", 0.54f, "time", 1.0f, "easetype", iTween.EaseType.linear,"islocal", true));	
		yield return new WaitForSeconds (4.0f);	
		iTween.MoveTo (GameObject.Find ("dress_stitch"), iTween.Hash ("y", 4.54f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));	
		// Raises the machine to y 1.8 and re-enables cloth_threads with its pointer for the thread
		// step.
		iTween.MoveTo (GameObject.Find ("sewing-machine"), iTween.Hash ("y", 1.8f, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		thread_pointer.SetActive(true);
		GameObject.Find ("cloth_threads").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Puts sprite sprt[a - 1] on all three buttons, so a = 1 shows sprt[0], and moves them into a
	/// column at y 1.28, 0.71 and 0.13. The next button becomes visible and pressable here.
	/// </summary>
	void chngeButton (int a) {
		GameObject.Find("btn_1").GetComponent<SpriteRenderer>().sprite=sprt[a-1];
		iTween.MoveTo (GameObject.Find ("btn_1"), iTween.Hash ("x", 0.02f, "y", 1.28f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find("btn_2").GetComponent<SpriteRenderer>().sprite=sprt[a-1];
		iTween.MoveTo (GameObject.Find ("btn_2"), iTween.Hash ("x", 0.02f, "y", 0.71f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find("btn_3").GetComponent<SpriteRenderer>().sprite=sprt[a-1];
		iTween.MoveTo (GameObject.Find ("btn_3"), iTween.Hash ("x", 0.01f, "y", 0.13f, "time", 1.0f, "easetype", iTween.EaseType.linear));	
		GameObject.Find ("next-button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next-button").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Stores the 1-based choice in GameManager.Instance.count, which the dress_stitch scripts read
	/// as col[count - 1] when colouring dots; b = 3 tints the sample with colr[2]. Enabling
	/// switch-on then lets the machine be started.
	/// </summary>
	void threadColor (int b) {
		GameManager.Instance.count = b;
		GameObject.Find ("sample_thread").GetComponent<SpriteRenderer>().color=colr[b-1];
		switch_on_pointer.SetActive(true);
		GameObject.Find ("switch-on").GetComponent<tk2dButton> ().enabled = true;
	}

	void next_scene () {
		// SceneNumber is set before the scene named LoadingScene loads, so the value is already in
		// place when that scene starts.
		LoadingScene.SceneNumber = 8;
		Application.LoadLevel ("LoadingScene");
    }
}
