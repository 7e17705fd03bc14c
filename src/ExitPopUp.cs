/*
 * Shows a quit-confirmation popup when Escape is pressed and hides up to three main-page buttons
 * while it is open. YesButton quits, NoButton closes the popup and restores the buttons, and the
 * rate and more-fun handlers open the Android strings. Every button handler plays the click sound
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{
	public GameObject ExitPopBg;

	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;

	public AudioSource buttonAudioSource;
	public AudioClip  buttonClickSound;

	public string  RateUs_Android;
	public string MoreFun_Android;

	public string  RateUs_iOS;
	public string  MoreFun_iOS;
	public Color[] arrayOfColors=new Color[7];

	void Start()
	{
		ExitPopBg.SetActive(false);
	}

	// Update is called once per frame
	void Update ()
	{
		// The activeSelf check makes a held Escape open the popup only once; it can open again
		// only after NoButton hides it.
		if (Input.GetKey(KeyCode.Escape) && !ExitPopBg.activeSelf)
		{
			// Integer Random.Range excludes its upper bound, so any of the colors can be picked.
			ExitPopBg.GetComponent<Image> ().color = arrayOfColors [Random.Range (0, arrayOfColors.Length)];
			Debug.Log ("Exit Button Pressed");
			ExitPopBg.SetActive (true);


			if (playOfMainPage != null)
			{
				playOfMainPage.SetActive(false);
			}

			if (rateOfMainPage != null)
			{
				rateOfMainPage.SetActive(false);
			}

			if (moreFunOfMainPage != null)
			{
				moreFunOfMainPage.SetActive(false);
			}
		}
	}

	public void YesButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.Quit();
	}

	public void NoButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);

		ExitPopBg.GetComponent<Image> ().color = Color.white;
		ExitPopBg.SetActive(false);

		if (playOfMainPage != null)
		{
			playOfMainPage.SetActive(true);
		}
		
		if (rateOfMainPage != null)
		{
			rateOfMainPage.SetActive(true);
		}
		
		if (moreFunOfMainPage != null)
		{
			moreFunOfMainPage.SetActive(true);
		}
	}

	public void rateButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL(RateUs_Android);
	}

	public void moreFunButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL(MoreFun_Android);
	}
}
