/*
 * Drives a dress-up scene through a fixed order of steps: dress, texture, shoes, cap, glasses,
 * finish. Each method belonging to a step plays a particle effect, moves panels with iTween, swaps
 * which hand pointer is visible, and disables its own tk2dButton while enabling the next one, so
 * only the current step can be pressed. Choices arrive as 1-based numbers and index the shoes,
 * caps and glasses arrays at number minus one. Every object is found by name through
 * GameObject.Find at the moment it is needed, so it must be present and active then.
 */
using System.Collections;
using UnityEngine;

public class DressUp2 : MonoBehaviour
{
	/// <summary>
	/// Textures cycled by the arrows. count reaches 8, so nine or more entries with SpriteRenderers
	/// are needed.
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
	/// Read at GameManager.Instance.colr minus one: colr 2 gives the second color. colr of 0 or
	/// above the array length would be out of range.
	/// </summary>
	[SerializeField]
	private Color32[] dress_color;


	/// <summary>
	/// Position in dress_texture of the visible texture, held within 0 to 8.
	/// </summary>
	private int count = 0;

	private IEnumerator Start()
	{
		// Sets a 1.5 width-to-height aspect on the main camera before the intro tween.
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.side_left_down);
		GameObject.Find("shape_1").GetComponent<SpriteRenderer>().color = dress_color[GameManager.Instance.colr - 1];
		// Slides dressUp down to y 0.48 in one second. It stays for the remaining three seconds of
		// the wait, then rises to y 4.
		iTween.MoveTo(GameObject.Find("dressUp"), iTween.Hash(new object[]
		{
			"y",
			0.48,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(4f);
		iTween.MoveTo(GameObject.Find("dressUp"), iTween.Hash(new object[]
		{
			"y",
			4,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
	}

	// Update is called once per frame
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape, also the Android back key in Unity, returns to the scene at build index 2.
			Application.LoadLevel(2);
		}
	}

	private IEnumerator showDress()
	{
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		this.hand_pointer.SetActive(false);
		iTween.MoveTo(GameObject.Find("dress_panel"), iTween.Hash(new object[]
		{
			"x",
			-3.08,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		// Waits out the one-second slide before showing the next pointer and disabling the dress
		// button. This wait only works when run as a coroutine.
		yield return new WaitForSeconds(1f);
		this.hand_pointer2.SetActive(true);
		GameObject.Find("dress_button").GetComponent<tk2dButton>().enabled = false;
	}

	private void showShoes()
	{
		GameObject.Find("Hit_03_1").GetComponent<ParticleSystem>().Play();
		// Moves the texture ok button away to x 7.5 with a bounce while the shoes panel enters.
		iTween.MoveTo(GameObject.Find("ok_button"), iTween.Hash(new object[]
		{
			"x",
			7.5,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeInOutBounce
		}));
		this.hand_pointer4.SetActive(false);
		iTween.MoveTo(GameObject.Find("shoes_panel"), iTween.Hash(new object[]
		{
			"x",
			-2.96,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("shoes_button").GetComponent<tk2dButton>().enabled = false;
	}

	private void showCaps()
	{
		GameObject.Find("Hit_03_2").GetComponent<ParticleSystem>().Play();
		this.hand_pointer5.SetActive(false);
		// Sends the shoes panel out to x -6.66 as well as bringing the caps panel in to x -3.
		iTween.MoveTo(GameObject.Find("shoes_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("caps_panel"), iTween.Hash(new object[]
		{
			"x",
			-3,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("cap_button").GetComponent<tk2dButton>().enabled = false;
	}

	private void showGlasses()
	{
		GameObject.Find("Hit_03_3").GetComponent<ParticleSystem>().Play();
		this.hand_pointer6.SetActive(false);
		iTween.MoveTo(GameObject.Find("caps_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("glasses_panel"), iTween.Hash(new object[]
		{
			"x",
			-3,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("galsses_button").GetComponent<tk2dButton>().enabled = false;
	}

	/// <summary>
	/// Leaves the dress panel and shows the first texture with the colored shape_1 in place of the
	/// default skirt and shirt. It also reveals the arrows and ok button for the texture step.
	/// </summary>
	private void showDress1()
	{
		iTween.MoveTo(GameObject.Find("dress_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		this.hand_pointer2.SetActive(false);
		this.hand_pointer3.SetActive(true);
		GameObject.Find("default_skirt").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("default_shirt").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("dress1_texture1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("shape_1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("move_right").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("move_left").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("ok_button").GetComponent<SpriteRenderer>().enabled = true;
	}

	private void moveRight()
	{
		// Allowing only 0 to 7 keeps count plus one within 8. From count 3, texture 3 is hidden,
		// texture 4 is shown and count becomes 4.
		if (this.count >= 0 && this.count <= 7)
		{
			this.dress_texture[this.count].GetComponent<SpriteRenderer>().enabled = false;
			this.dress_texture[this.count + 1].GetComponent<SpriteRenderer>().enabled = true;
			this.count++;
			// The ok button's Animator turns on after each successful right move, and
			// selectTexture turns it off.
			GameObject.Find("ok_button").GetComponent<Animator>().enabled = true;
		}
	}

	private void moveLeft()
	{
		// Allowing only 1 to 8 keeps count minus one at 0 or more. At count 0, moveLeft has no
		// effect.
		if (this.count >= 1 && this.count <= 8)
		{
			this.dress_texture[this.count].GetComponent<SpriteRenderer>().enabled = false;
			this.dress_texture[this.count - 1].GetComponent<SpriteRenderer>().enabled = true;
			this.count--;
		}
	}

	/// <summary>
	/// Closes the texture step: the arrow and ok buttons are disabled and hidden, and the shoes
	/// button and pointer 4 are turned on. The chosen texture remains visible.
	/// </summary>
	private void selectTexture()
	{
		this.hand_pointer3.SetActive(false);
		GameObject.Find("shoes_button").GetComponent<tk2dButton>().enabled = true;
		this.hand_pointer4.SetActive(true);
		GameObject.Find("ok_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("move_right").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("move_left").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("move_right").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("move_left").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("ok_button").GetComponent<Animator>().enabled = false;
	}

	private void changeShoes(int a)
	{
		// a counts from 1: changeShoes(3) shows shoes[2]. ok_shoes bounces to x 3.7 each time, so
		// picking again only changes the sprite.
		GameObject.Find("default-shoes").GetComponent<SpriteRenderer>().sprite = this.shoes[a - 1];
		iTween.MoveTo(GameObject.Find("ok_shoes"), iTween.Hash(new object[]
		{
			"x",
			3.7f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeInOutBounce
		}));
	}

	/// <summary>
	/// The cap sprite and hair-with-cap are shown and hair1 hidden. This class never reverses that
	/// swap.
	/// </summary>
	private void changeCaps(int b)
	{
		GameObject.Find("sample_cap").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hair-with-cap").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hair1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("sample_cap").GetComponent<SpriteRenderer>().sprite = this.caps[b - 1];
		iTween.MoveTo(GameObject.Find("ok_caps"), iTween.Hash(new object[]
		{
			"x",
			3.7f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeInOutBounce
		}));
	}

	/// <summary>
	/// c counts from 1 as well. Any glasses choice brings the Finish button in to x 3.3.
	/// </summary>
	private void changeGlasses(int c)
	{
		GameObject.Find("sample_glasses").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("sample_glasses").GetComponent<SpriteRenderer>().sprite = this.glasses[c - 1];
		iTween.MoveTo(GameObject.Find("Finish"), iTween.Hash(new object[]
		{
			"x",
			3.3f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeInOutBounce
		}));
	}

	private void finish_up()
	{
		GameObject.Find("Finish").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("glasses_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.6f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("left_grid"), iTween.Hash(new object[]
		{
			"x",
			-5.6f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("Finish").GetComponent<SpriteRenderer>().enabled = false;
		// LoadLevel replaces this scene, so SceneNumber is written first. The two slide tweens are
		// started but not waited for.
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// Accepts the shoes: ok_shoes is disabled and moved to x 7.66, the shoes panel leaves, and the
	/// cap button and pointer 5 come on.
	/// </summary>
	private void ok_shoes()
	{
		GameObject.Find("ok_shoes").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("cap_button").GetComponent<tk2dButton>().enabled = true;
		this.hand_pointer5.SetActive(true);
		iTween.MoveTo(GameObject.Find("shoes_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("ok_shoes"), iTween.Hash(new object[]
		{
			"x",
			7.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
	}

	/// <summary>
	/// Accepts the cap the same way, sending the caps panel and ok_caps off and enabling the
	/// glasses button and pointer 6.
	/// </summary>
	private void ok_caps()
	{
		GameObject.Find("ok_caps").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("galsses_button").GetComponent<tk2dButton>().enabled = true;
		this.hand_pointer6.SetActive(true);
		iTween.MoveTo(GameObject.Find("caps_panel"), iTween.Hash(new object[]
		{
			"x",
			-6.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("ok_caps"), iTween.Hash(new object[]
		{
			"x",
			7.66,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
	}
}
