/*
 * Each fact builds only the objects that one script needs with Scene.Make, runs frames, and reads
 * the result from what the engine stubs record: Host.Log and Host.Loads, Application.openedURL and
 * quit, the clicks in AudioSource.oneShots, transforms and flags. The scripts covered are the main
 * menu, the loading scene, the exit popup, the background music, dragging and the blinking light.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
	[Fact]
	public void MainMenuSpinsPlayAndLoadsLoadingSceneForBuildIndexOne ()
	{
		Scene.Camera ();
		GameObject play = Scene.Make ("play_button");
		GameObject menu = Scene.Make ("menu", typeof (mainMenue));
		// The first frame runs Start, which sets the camera's aspect and asks for the top banner.
		Host.Frame ();
		Assert.Equal (1.5f, Camera.main.aspect);
		Assert.Contains ("Banner asked for: BannerTop", Host.Log);
		Host.Run (1);
		Assert.True (play.transform.eulerAngles.z < 0);
		// Only LoadingScene is asked for; the build index waits in SceneNumber for that scene's
		// Start.
		menu.SendMessage ("next_scene");
		Assert.Equal (1, LoadingScene.SceneNumber);
		Assert.Equal (new[] { "LoadingScene" }, Host.Loads);
	}

	[Fact]
	public void LoadingSceneLoadsTheBuildIndexLeftInSceneNumber ()
	{
		Scene.AddLoadingScene ();
		// Registered as "next" and as build index 3, the number LoadingScene will load.
		Host.AddScene ("next", () => Scene.Make ("next scene's object"), 3);
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel ("LoadingScene");
		// Loading LoadingScene built its object; its Start runs in this frame, and loading scene 3
		// then destroys that object, since it is not kept.
		Host.Frame ();
		Assert.NotNull (GameObject.Find ("next scene's object"));
		Assert.Null (GameObject.Find ("loading"));
	}

	[Fact]
	public void EscapeOpensTheTintedPopupAndItsButtonsAnswerWithAClick ()
	{
		GameObject background = Scene.Make ("ExitPopBg", typeof (Image));
		GameObject play = Scene.Make ("play"), rate = Scene.Make ("rate");
		ExitPopUp popup = Scene.Make ("popup", typeof (ExitPopUp), typeof (AudioSource)).GetComponent<ExitPopUp> ();
		popup.ExitPopBg = background;
		popup.playOfMainPage = play;
		popup.rateOfMainPage = rate;						// moreFunOfMainPage is left unassigned
		popup.buttonAudioSource = popup.GetComponent<AudioSource> ();
		popup.buttonClickSound = new AudioClip ();
		popup.RateUs_Android = "market://details?id=rate";
		popup.MoreFun_Android = "market://search?q=more";
		popup.arrayOfColors = new[] { new Color (1, 0, 0, 1), new Color (0, 0, 1, 1) };
		// The first frame runs the popup's Start, which hides the background.
		Host.Frame ();
		Assert.False (background.activeSelf);

		Input.SetKey (KeyCode.Escape, true);
		Host.Frame ();
		Assert.True (background.activeSelf);
		Assert.Contains (background.GetComponent<Image> ().color, popup.arrayOfColors);
		Assert.False (play.activeSelf || rate.activeSelf);

		popup.gameObject.SendMessage ("NoButton");
		Assert.False (background.activeSelf);
		Assert.Equal (Color.white, background.GetComponent<Image> ().color);
		Assert.True (play.activeSelf && rate.activeSelf);
		popup.gameObject.SendMessage ("rateButton");
		Assert.Equal (popup.RateUs_Android, Application.openedURL);
		popup.gameObject.SendMessage ("moreFunButton");
		Assert.Equal (popup.MoreFun_Android, Application.openedURL);
		popup.gameObject.SendMessage ("YesButton");
		Assert.True (Application.quit);
		// Four presses, No, rate, more fun and Yes, each play the click once, in that order;
		// Escape plays none.
		Assert.Equal (new[] { popup.buttonClickSound, popup.buttonClickSound, popup.buttonClickSound, popup.buttonClickSound }, popup.buttonAudioSource.oneShots);
	}

	[Fact]
	public void BackgroundMusicSurvivesASceneLoadAndOthersDoNot ()
	{
		GameObject music = Scene.Make ("music", typeof (BgSoundScript), typeof (AudioSource));
		Scene.Make ("menu thing");
		Host.AddScene ("next", () => Scene.Make ("next thing"));
		// This frame runs the music script before the load; without it, none of that script's code
		// would have run yet.
		Host.Frame ();
		Application.LoadLevel ("next");
		Assert.Same (music, GameObject.Find ("music"));
		Assert.Null (GameObject.Find ("menu thing"));
		Assert.NotNull (GameObject.Find ("next thing"));
	}

	[Fact]
	public void DragFollowsThePointerKeepingTheGrabOffsetAndSnapsBackOnRelease ()
	{
		Scene.Camera ();
		GameObject cloth = Scene.Make ("cloth", typeof (BoxCollider), typeof (Drag));
		cloth.transform.position = new Vector3 (1, 1, 0);
		Drag drag = cloth.GetComponent<Drag> ();
		List<string> events = new List<string> ();
		drag.ActionDownEvent += () => events.Add ("down");
		drag.ActionMoveEvent += () => events.Add ("move");
		drag.ActionUpEvent += () => events.Add ("up");

		Input.mousePosition = new Vector3 (50, 50, 0);		// world (0.5, 0.5): grabbed 0.5 left of and below the centre
		cloth.SendMessage ("OnMouseDown");
		// The pointer maps to world (2.5, 1.5); the grab offset (1, 1) - (0.5, 0.5) = (0.5, 0.5)
		// is added back, giving (3, 2).
		Input.mousePosition = new Vector3 (250, 150, 0);
		cloth.SendMessage ("OnMouseDrag");
		Assert.Equal (new Vector3 (3, 2, 0), cloth.transform.position);
		cloth.SendMessage ("OnMouseUp");
		// Release returns the cloth to (1, 1), where the drag began.
		Assert.Equal (new Vector3 (1, 1, 0), cloth.transform.position);
		Assert.Equal (new[] { "down", "move", "up" }, events);
	}

	[Fact]
	public void LightTogglesEverySecondForAsLongAsItsObjectLives ()
	{
		GameObject lamp = Scene.Make ("lamp", typeof (Light), typeof (lightBlink));
		Light light = lamp.GetComponent<Light> ();
		// This frame runs lightBlink's Start; after that, each further second toggles the light
		// once.
		Host.Frame ();
		Host.Run (1);
		Assert.False (light.enabled);
		Host.Run (1);
		Assert.True (light.enabled);
		UnityEngine.Object.Destroy (lamp);
		// Destroying the object drops its coroutine at the next frame, so the light keeps its last
		// state, on.
		Host.Run (2);
		Assert.True (light.enabled);
	}
}
