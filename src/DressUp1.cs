/*
 * Runs a dress-up scene as a fixed chain of steps: pick a dress, pick its texture, then shoes, cap
 * and glasses, then finish. Each step's method plays a particle effect, slides panels in or out
 * with iTween, hides the hand pointer aimed at it and shows the next one. Each step also disables
 * its own tk2dButton and enables the next step's, so the enabled buttons set the order. The
 * selectors take a 1-based number and read their sprite array at that number minus one. Scene
 * objects are looked up with GameObject.Find on every call, so each named object must exist and be
 * active when its step runs.
 */
using System.Collections;
using UnityEngine;

public class DressUp1 : MonoBehaviour
{
	/// <summary>
	/// Textures stepped through by moveRight and moveLeft. Since count can reach 8, this needs at
	/// least nine entries, each with a SpriteRenderer.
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
	/// Indexed by GameManager.Instance.colr minus one, so colr 1 picks the first color and colr
	/// must lie between 1 and the array length.
	/// </summary>
	[SerializeField]
	private Color32[] dress_color;


	/// <summary>
	/// Index into dress_texture of the texture now shown. The two move methods keep it between 0
	/// and 8.
	/// </summary>
	private int count = 0;

	private IEnumerator Start()
	{
		// The aspect is forced to 1.5 (width over height) before anything slides in.
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.side_left_down);
		GameObject.Find("shape_1").GetComponent<SpriteRenderer>().color = dress_color[GameManager.Instance.colr - 1];
		// dressUp slides to y 0.48 over one second, stays there for the rest of the four-second
		// wait, then slides back up to y 4.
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
			// Escape, which Unity also reports for the Android back key, loads the scene at build
			// index 2.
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
		// The next pointer and the disabled dress button wait one second, the length of the slide.
		// This delay only works when the method runs as a coroutine.
		yield return new WaitForSeconds(1f);
		this.hand_pointer2.SetActive(true);
		GameObject.Find("dress_button").GetComponent<tk2dButton>().enabled = false;
	}

	private void showShoes()
	{
		GameObject.Find("Hit_03_1").GetComponent<ParticleSystem>().Play();
		// The texture step's ok button bounces off to x 7.5 as the shoes panel comes in.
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
	/// Ends the dress choice by sliding the dress panel out. It swaps the default skirt and shirt
	/// for the first texture and the tinted shape_1, and shows the arrows and ok button used by
	/// moveRight, moveLeft and selectTexture.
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
		// The guard allows 0 to 7 so that count plus one stays at most 8. For count 7, texture 7
		// is hidden, texture 8 is shown and count becomes 8, after which further calls do nothing.
		if (this.count >= 0 && this.count <= 7)
		{
			this.dress_texture[this.count].GetComponent<SpriteRenderer>().enabled = false;
			this.dress_texture[this.count + 1].GetComponent<SpriteRenderer>().enabled = true;
			this.count++;
			// The ok button's Animator is switched on after any successful move, and selectTexture
			// switches it off again.
			GameObject.Find("ok_button").GetComponent<Animator>().enabled = true;
		}
	}

	private void moveLeft()
	{
		// The 1 to 8 guard keeps count minus one at 0 or above, so at 0 the call does nothing.
		if (this.count >= 1 && this.count <= 8)
		{
			this.dress_texture[this.count].GetComponent<SpriteRenderer>().enabled = false;
			this.dress_texture[this.count - 1].GetComponent<SpriteRenderer>().enabled = true;
			this.count--;
		}
	}

	/// <summary>
	/// Locks in the current texture: the arrows and ok button are disabled and hidden, and the
	/// shoes button and its pointer become the next step. count and the shown texture stay as they
	/// are.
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
		// a is 1-based, so changeShoes(1) shows shoes[0]. ok_shoes bounces in to x 3.7 on every
		// call, and repeated calls only replace the sprite.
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
	/// Showing a cap also swaps hair1 for the hair-with-cap sprite. Nothing in this class swaps
	/// them back.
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
	/// c is 1-based like the other selectors. The Finish button bounces in to x 3.3 once any
	/// glasses are chosen.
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
		// SceneNumber is set before the load because Application.LoadLevel replaces this scene.
		// The tweens above are only started, and the load follows at once.
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// Confirms the shoes: ok_shoes is disabled and sent off to x 7.66, the shoes panel slides out,
	/// and the cap button and its pointer become the next step.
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
	/// Same hand-off for caps: the caps panel and ok_caps leave, and the glasses button and its
	/// pointer are enabled.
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
