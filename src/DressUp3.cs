/*
 * Runs a guided dress-up sequence in a fixed order: dress panel, dress texture, shoes, caps,
 * glasses, then finish. No step handler is called inside this class; each one disables its own
 * tk2dButton and enables or reveals the control for the next step, while the numbered hand
 * pointers switch on and off to mark the next control. Panels slide in and out with iTween, and
 * finish_up leaves the scene through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DressUp3
	: MonoBehaviour
{
	/// <summary>
	/// Dress textures stepped through by count; moveRight can reach index 8, so this needs at least
	/// nine entries, with only the current entry's renderer enabled.
	/// </summary>
	public GameObject[] dress_texture;

	public GameObject hand_pointer;
	public GameObject hand_pointer2;
	public GameObject hand_pointer3;
	public GameObject hand_pointer4;
	public GameObject hand_pointer5;
	public GameObject hand_pointer6;

	public Sprite[] shoes;
	public Sprite[] caps;
	public Sprite[] glasses;
	/// <summary>
	/// Tint for shape_1, indexed by GameManager.Instance.colr minus one, so colr 1 picks the first
	/// entry.
	/// </summary>
	[SerializeField]
	Color32[] dress_color;

	/// <summary>
	/// Index into dress_texture of the texture now shown; starts at 0 and stays within 0 to 8
	/// through the guards in moveRight and moveLeft.
	/// </summary>
	int count;

	/// <summary>
	/// Runs as a coroutine: forces a 1.5 aspect, shows a banner, tints shape_1, then slides dressUp
	/// to y 0.48, holds it four seconds and slides it back to y 4.
	/// </summary>
	IEnumerator Start ()
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find ("shape_1").GetComponent<SpriteRenderer> ().color = dress_color [GameManager.Instance.colr - 1];
		iTween.MoveTo (GameObject.Find ("dressUp"), iTween.Hash ("y", 0.48, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (4.0f);
		iTween.MoveTo (GameObject.Find ("dressUp"), iTween.Hash ("y", 4, "time", 1.0f, "easetype", iTween.EaseType.linear));
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (2);
		}
	}

	/// <summary>
	/// A coroutine so the second hand pointer appears only after the panel's one-second slide ends;
	/// the dress button is then disabled so this step cannot run twice.
	/// </summary>
	IEnumerator showDress ()
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		hand_pointer.SetActive (false);
		iTween.MoveTo (GameObject.Find ("dress_panel"), iTween.Hash ("x", -3.08, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		hand_pointer2.SetActive (true);
		GameObject.Find ("dress_button").GetComponent<tk2dButton> ().enabled = false;
	}

	void showShoes ()
	{
		GameObject.Find ("Hit_03_1").GetComponent<ParticleSystem> ().Play ();

		iTween.MoveTo (GameObject.Find ("ok_button"), iTween.Hash ("x", 7.5, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce));
		hand_pointer4.SetActive (false);
		iTween.MoveTo (GameObject.Find ("shoes_panel"), iTween.Hash ("x", -2.96, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("shoes_button").GetComponent<tk2dButton> ().enabled = false;
	}

	void showCaps ()
	{
		GameObject.Find ("Hit_03_2").GetComponent<ParticleSystem> ().Play ();

		hand_pointer5.SetActive (false);
		iTween.MoveTo (GameObject.Find ("shoes_panel"), iTween.Hash ("x", -6.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("caps_panel"), iTween.Hash ("x", -3, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("cap_button").GetComponent<tk2dButton> ().enabled = false;
	}

	void showGlasses ()
	{
		GameObject.Find ("Hit_03_3").GetComponent<ParticleSystem> ().Play ();
		hand_pointer6.SetActive (false);
		iTween.MoveTo (GameObject.Find ("caps_panel"), iTween.Hash ("x", -6.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("glasses_panel"), iTween.Hash ("x", -3, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("galsses_button").GetComponent<tk2dButton> ().enabled = false;
	}

	/// <summary>
	/// Puts the panel away, swaps the default shirt for the first dress texture and reveals the
	/// arrows and ok button that moveRight, moveLeft and selectTexture use.
	/// </summary>
	void showDress1 ()
	{ 
		
		iTween.MoveTo (GameObject.Find ("dress_panel"), iTween.Hash ("x", -6.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
		hand_pointer2.SetActive (false);
		hand_pointer3.SetActive (true);
		GameObject.Find ("default_shirt").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("dress1_texture1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shape_1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("move_right").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("move_left").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("ok_button").GetComponent<SpriteRenderer> ().enabled = true;
	}


	void moveRight ()
	{
		// The upper bound 7 keeps count + 1 within index 8: at count 7, entry 8 is shown and count
		// becomes 8, after which right presses do nothing.
		if (count >= 0 && count <= 7) {
			dress_texture [count].GetComponent<SpriteRenderer> ().enabled = false;
			dress_texture [count + 1].GetComponent<SpriteRenderer> ().enabled = true;
			count++;
			GameObject.Find ("ok_button").GetComponent<Animator> ().enabled = true;
		}
	}

	void moveLeft ()
	{
		// The lower bound 1 keeps count - 1 from going below 0; at count 0, left presses do
		// nothing.
		if (count >= 1 && count <= 8) {
			dress_texture [count].GetComponent<SpriteRenderer> ().enabled = false;
			dress_texture [count - 1].GetComponent<SpriteRenderer> ().enabled = true;
			count--;
		}
	}

	/// <summary>
	/// Locks in the texture: the arrows and ok button are disabled and hidden, and the shoes step
	/// becomes available.
	/// </summary>
	void selectTexture ()
	{
		hand_pointer3.SetActive (false);
		GameObject.Find ("shoes_button").GetComponent<tk2dButton> ().enabled = true;
		hand_pointer4.SetActive (true);
		GameObject.Find ("ok_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("move_right").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("move_left").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("move_right").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("move_left").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("ok_button").GetComponent<Animator> ().enabled = false;
	}

	void changeShoes (int a)
	{
		// Item arguments are one-based here and in changeCaps and changeGlasses: an a of 1 picks
		// shoes[0].
		GameObject.Find ("default-shoes").GetComponent<SpriteRenderer> ().sprite = shoes [a - 1];
		iTween.MoveTo (GameObject.Find ("ok_shoes"), iTween.Hash ("x", 3.7f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	void changeCaps (int b)
	{	
		// Choosing a cap swaps the plain hair for the cap version before the chosen sprite is
		// applied.
		GameObject.Find ("sample_cap").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hair-with-cap").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("hair1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("sample_cap").GetComponent<SpriteRenderer> ().sprite = caps [b - 1];
		iTween.MoveTo (GameObject.Find ("ok_caps"), iTween.Hash ("x", 3.7f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	void changeGlasses (int c)
	{
		GameObject.Find ("sample_glasses").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("sample_glasses").GetComponent<SpriteRenderer> ().sprite = glasses [c - 1];
		iTween.MoveTo (GameObject.Find ("Finish"), iTween.Hash ("x", 3.3f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	void finish_up ()
	{
		// Finish is disabled and hidden so it cannot be pressed again, and SceneNumber is set
		// before the LoadingScene level loads.
		GameObject.Find ("Finish").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("glasses_panel"), iTween.Hash ("x", -6.6f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("left_grid"), iTween.Hash ("x", -5.6f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("Finish").GetComponent<SpriteRenderer> ().enabled = false;
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel ("LoadingScene");
	}

	void ok_shoes ()
	{
		// Confirms the shoes and hands off to the caps step; the panel and its ok button slide
		// back out to x -6.66 and 7.66, as ok_caps does for caps.
		GameObject.Find ("ok_shoes").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("cap_button").GetComponent<tk2dButton> ().enabled = true;
		hand_pointer5.SetActive (true);
		iTween.MoveTo (GameObject.Find ("shoes_panel"), iTween.Hash ("x", -6.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("ok_shoes"), iTween.Hash ("x", 7.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
	}

	void ok_caps ()
	{
		GameObject.Find ("ok_caps").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("galsses_button").GetComponent<tk2dButton> ().enabled = true;
		hand_pointer6.SetActive (true);
		iTween.MoveTo (GameObject.Find ("caps_panel"), iTween.Hash ("x", -6.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("ok_caps"), iTween.Hash ("x", 7.66, "time", 1.0f, "easetype", iTween.EaseType.linear));
	}
}
