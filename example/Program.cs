// The host's part: builds the main menu (build index 0) and the LoadingScene scene on the stand-in
// engine, plays the menu, presses Escape, then No, then play, and prints what happened.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Filled in by BuildMainMenu when the menu scene is built, so Main can reach the popup and the
/// light after Application.LoadLevel (0) returns.
/// </summary>
static class Program
{
	static ExitPopUp popup;
	static Light light;

	static void Main ()
	{
		// Registered under both "mainMenu" and "0", so LoadLevel (0) finds this builder.
		Host.AddScene ("mainMenu", BuildMainMenu, 0);
		Host.AddScene ("LoadingScene", () => new GameObject ("loading").AddComponent<LoadingScene> ());
		// Records "0" in Host.Loads and builds the menu at once; the scripts' Start waits for the
		// first Host.Frame.
		Application.LoadLevel (0);

		Console.WriteLine ("-- playing the menu for 3 seconds");
		bool lit = light.enabled;
		// 180 frames of 1/60 s each make the three seconds.
		for (int frame = 0; frame < 180; frame++) {
			Host.Frame ();
			if (light.enabled != lit) {
				lit = light.enabled;
				Console.WriteLine ("light " + (lit ? "on" : "off") + " at " + Time.time.ToString ("0.00") + " s");
			}
		}
		Console.WriteLine ("play button turned to " + GameObject.Find ("play_button").transform.eulerAngles.z.ToString ("0.0") + " degrees");

		Console.WriteLine ("-- Escape");
		// The key goes down before the frame, so GetKeyDown is true in it, and is released after
		// it, so later frames see no held key.
		Input.SetKey (KeyCode.Escape, true);
		Host.Frame ();
		Input.SetKey (KeyCode.Escape, false);
		Console.WriteLine ("popup shown: " + popup.ExitPopBg.activeSelf + ", tinted " + popup.ExitPopBg.GetComponent<Image> ().color);
		PrintButtons ();

		Console.WriteLine ("-- No");
		// Delivered as a button press would be: the popup hides, its tint goes back to white and
		// the main-page buttons show again.
		popup.gameObject.SendMessage ("NoButton");
		Console.WriteLine ("popup shown: " + popup.ExitPopBg.activeSelf + ", tinted " + popup.ExitPopBg.GetComponent<Image> ().color);
		PrintButtons ();

		Console.WriteLine ("-- play");
		// next_scene sets LoadingScene.SceneNumber to 1 and loads LoadingScene; the next frame
		// runs its Start, which asks for build index 1, and that is logged as not found because no
		// scene is registered under it, so Host.Loads reads 0, LoadingScene, 1.
		GameObject.Find ("menu").SendMessage ("next_scene");
		Host.Frame ();
		Console.WriteLine ("scenes loaded, in order: " + string.Join (", ", Host.Loads));
		Console.WriteLine ("music kept: " + (GameObject.Find ("bg_sound") != null));
	}

	static void BuildMainMenu ()
	{
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		new GameObject ("play_button");
		new GameObject ("menu").AddComponent<mainMenue> ();
		new GameObject ("bg_sound").AddComponent<BgSoundScript> ();
		GameObject lamp = new GameObject ("light");
		light = lamp.AddComponent<Light> ();
		lamp.AddComponent<lightBlink> ();

		GameObject exit = new GameObject ("exit");
		popup = exit.AddComponent<ExitPopUp> ();
		popup.buttonAudioSource = exit.AddComponent<AudioSource> ();
		popup.buttonClickSound = new AudioClip ();
		popup.ExitPopBg = new GameObject ("ExitPopBg");
		popup.ExitPopBg.AddComponent<Image> ();
		popup.playOfMainPage = new GameObject ("play");
		popup.rateOfMainPage = new GameObject ("rate");
		popup.moreFunOfMainPage = new GameObject ("more_fun");
		popup.arrayOfColors = new[] { new Color (1, 0.6f, 0.8f, 1), new Color (0.6f, 0.8f, 1, 1), new Color (1, 1, 0.6f, 1) };
	}

	static void PrintButtons ()
	{
		Console.WriteLine ("main-page buttons shown: play " + popup.playOfMainPage.activeSelf + ", rate " + popup.rateOfMainPage.activeSelf + ", more fun " + popup.moreFunOfMainPage.activeSelf);
	}
}
