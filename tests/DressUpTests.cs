/*
 * Runs each dress-up check once for scene 1, 2 and 3, each on a new DressUpScene. The controller's
 * handlers are called by SendMessage, as button presses and panel taps arrive, and Host.Run lets
 * the tweens finish. The checks read back positions, shown patterns, chosen sprites, active
 * pointers, enabled buttons and the scenes recorded in Host.Loads.
 */
using UnityEngine;
using Xunit;

public class DressUpTests : HostTest
{
	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void StartColoursTheOutfitAndSlidesTheBannerInAndOut (int scene)
	{
		DressUpScene dressUp = new DressUpScene (scene);
		// Assert.Equal converts the Color32 to Color by dividing by 255: with colr 1 the expected
		// tint is (250, 200, 60, 255) / 255, about (0.98, 0.78, 0.24, 1).
		Assert.Equal (dressUp.dressColours [GameManager.Instance.colr - 1], Scene.Renderer ("shape_1").color);
		Assert.Contains (Host.Log, line => line.StartsWith ("Banner asked for"));
		// The runs add up to 1.5 s, 3.5 s and 5.5 s after the scene started: dressUp rests at 0.48
		// through the first two and is back at 4 by the third.
		Host.Run (1.5f);
		Assert.Equal (0.48f, Scene.At ("dressUp").y);
		Host.Run (2);
		Assert.Equal (0.48f, Scene.At ("dressUp").y);
		Host.Run (2);
		Assert.Equal (4f, Scene.At ("dressUp").y);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void TheArrowsStepThroughThePatternsBetweenBothEndsAndOkLocksThePattern (int scene)
	{
		DressUpScene dressUp = new DressUpScene (scene);
		dressUp.controller.SendMessage ("showDress");
		Host.Run (1.5f);
		Assert.Equal (-3.08f, Scene.At ("dress_panel").x);
		Assert.True (dressUp.pointers [1].activeSelf && !dressUp.pointers [0].activeSelf);
		Assert.False (Scene.ButtonOn ("dress_button"));
		dressUp.controller.SendMessage ("showDress1");
		Assert.Equal (new[] { 0 }, dressUp.Shown ());
		Assert.True (Scene.Renderer ("move_right").enabled && Scene.Renderer ("move_left").enabled && Scene.Renderer ("ok_button").enabled);
		Assert.False (Scene.Renderer ("default_shirt").enabled);

		// At the first pattern, moveLeft changes nothing.
		dressUp.controller.SendMessage ("moveLeft");
		Assert.Equal (new[] { 0 }, dressUp.Shown ());
		for (int step = 1; step <= 10; step++) {
			dressUp.controller.SendMessage ("moveRight");
			// Clamped at the last pattern: presses 9 and 10 still show index 8.
			Assert.Equal (new[] { System.Math.Min (step, 8) }, dressUp.Shown ());
		}
		for (int step = 1; step <= 10; step++) {
			dressUp.controller.SendMessage ("moveLeft");
			// Clamped at the first: presses 8, 9 and 10 all show index 0.
			Assert.Equal (new[] { System.Math.Max (8 - step, 0) }, dressUp.Shown ());
		}
		dressUp.controller.SendMessage ("selectTexture");
		Assert.False (Scene.Renderer ("move_right").enabled || Scene.Renderer ("move_left").enabled || Scene.ButtonOn ("ok_button"));
		Assert.True (Scene.ButtonOn ("shoes_button") && dressUp.pointers [3].activeSelf);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void ShoesThenCapThenGlassesGoOnTheGirlEachOkUnlockingTheNext (int scene)
	{
		DressUpScene dressUp = new DressUpScene (scene);
		dressUp.controller.SendMessage ("showShoes");
		Assert.False (Scene.ButtonOn ("shoes_button"));
		// The choice is 1-based: 2 puts shoes [1] on.
		dressUp.controller.SendMessage ("changeShoes", 2);
		Assert.Same (dressUp.shoes [1], Scene.Renderer ("default-shoes").sprite);
		Host.Run (1.5f);
		Assert.Equal (-2.96f, Scene.At ("shoes_panel").x);
		Assert.Equal (3.7f, Scene.At ("ok_shoes").x);
		dressUp.controller.SendMessage ("ok_shoes");
		Assert.True (Scene.ButtonOn ("cap_button") && dressUp.pointers [4].activeSelf);

		dressUp.controller.SendMessage ("showCaps");
		Assert.False (Scene.ButtonOn ("cap_button"));
		// Putting a cap on shows hair-with-cap in place of hair1.
		dressUp.controller.SendMessage ("changeCaps", 2);
		Assert.Same (dressUp.caps [1], Scene.Renderer ("sample_cap").sprite);
		Assert.True (Scene.Renderer ("sample_cap").enabled && Scene.Renderer ("hair-with-cap").enabled);
		Assert.False (Scene.Renderer ("hair1").enabled);
		Host.Run (1.5f);
		Assert.Equal (-3f, Scene.At ("caps_panel").x);
		dressUp.controller.SendMessage ("ok_caps");
		Assert.True (Scene.ButtonOn ("galsses_button") && dressUp.pointers [5].activeSelf);

		dressUp.controller.SendMessage ("showGlasses");
		Assert.False (Scene.ButtonOn ("galsses_button"));
		dressUp.controller.SendMessage ("changeGlasses", 2);
		Assert.Same (dressUp.glasses [1], Scene.Renderer ("sample_glasses").sprite);
		Assert.True (Scene.Renderer ("sample_glasses").enabled);
		Host.Run (1.5f);
		Assert.Equal (-3f, Scene.At ("glasses_panel").x);
		Assert.Equal (3.3f, Scene.At ("Finish").x);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void FinishLoadsTheMainMenuThroughLoadingScene (int scene)
	{
		DressUpScene dressUp = new DressUpScene (scene);
		Scene.AddLoadingScene ();
		dressUp.controller.SendMessage ("finish_up");
		// LoadingScene's Start runs only in this frame, and Host.Loads records the build index it
		// asks for, here 0.
		Host.Frame ();
		Assert.Equal (new[] { "LoadingScene", "0" }, Host.Loads);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void EscapeLoadsBuildIndexTwo (int scene)
	{
		new DressUpScene (scene);
		Input.SetKey (KeyCode.Escape, true);
		// The key went down before this one frame, so the controller sees GetKeyDown and asks for
		// build index 2 straight away, without going through LoadingScene.
		Host.Frame ();
		Assert.Equal (new[] { "2" }, Host.Loads);
	}
}
