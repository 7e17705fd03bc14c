/*
 * Runs each tailoring step once for each dress, as xUnit theories. Every test builds a fresh
 * TailoringScene on an engine that HostTest has reset, starts one step with SendMessage and the
 * controller method's name, then moves time on with Host.Run or Host.Frame and checks positions,
 * colours, enabled buttons and active pointers. Physics does not run, so trigger callbacks are
 * sent by hand with the collider they would carry. Each step is tested alone from the scene's
 * starting state, not after the steps before it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TailoringTests : HostTest
{
	static GameObject Find (string name) => GameObject.Find (name);

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void StartColoursTheClothAndAsksForTheBanner (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		// The expected cloth colour is the one the game manager's colr selects, e.g. colr 2 gives
		// the blue entry.
		Color colour = scene.clothColours [GameManager.Instance.colr - 1];
		foreach (string name in new[] { "sample-cloth", "shading", scene.cloth + "_piece1", scene.cloth + "_piece2", scene.cloth + "_piece3", scene.cloth + "_piece4", scene.cloth })
			Assert.Equal (colour, Scene.Renderer (name).color);
		Assert.Equal (1.5f, Camera.main.aspect);
		Assert.Contains (Host.Log, line => line.StartsWith ("Banner asked for"));
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void HoldingTheIronOnTheShadingFadesItAndBringsOnTheChalkStep (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		GameObject iron = Find ("iron");
		Collider shading = Find ("shading").GetComponent<Collider> ();
		scene.controller.SendMessage ("ironOnScreen");
		// After 1.5 s the press panel is expected at y 0.54, and 5 s later at 4.54.
		Host.Run (1.5f);
		Assert.Equal (0.54f, Scene.At ("press" + dress).y);
		Host.Run (5);
		Assert.Equal (4.54f, Scene.At ("press" + dress).y);
		Assert.Equal (new Vector3 (3.11f, -4.56f, 0), iron.transform.position);
		Assert.False (Scene.ButtonOn ("iron_btn"));

		// Entering the shading should start the iron's sound and the steam.
		iron.SendMessage ("OnTriggerEnter", shading);
		Assert.True (iron.GetComponent<AudioSource> ().isPlaying && Find ("Steam").GetComponent<ParticleSystem> ().isPlaying);
		// Holding the iron means an OnTriggerStay every frame until the shading's BoxCollider is
		// removed; more than 150 frames fails the test.
		for (int frame = 0; Find ("shading").GetComponent<BoxCollider> () != null; frame++) {
			Assert.True (frame < 150, "the shading never cleared");
			iron.SendMessage ("OnTriggerStay", shading);
			Host.Frame ();
		}
		Assert.True (Scene.Renderer ("shading").color.a < 0.02f);
		// Only the alpha fades: the shading must keep the cloth colour's red, green and blue, so
		// the expected colour takes the actual alpha.
		Assert.Equal ((Color)scene.clothColours [GameManager.Instance.colr - 1] with { a = Scene.Renderer ("shading").color.a }, Scene.Renderer ("shading").color);
		Assert.False (iron.GetComponent<AudioSource> ().isPlaying || Find ("Steam").GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (Scene.ButtonOn ("chalk_btn"));
		Assert.True (scene.Pointer ("white_circle").activeSelf && scene.Pointer ("chalk_pointer").activeSelf);
		// With Drag removed the iron can no longer be moved by hand.
		Assert.Null (iron.GetComponent<Drag> ());
		Host.Run (2.5f);
		Assert.Equal (new Vector3 (3.17f, -6.58f, 0), iron.transform.position);
	}

	/// <summary>
	/// lastDots holds how many dots are shown after each of circles 2 to 8, e.g. dress 2 shows 12
	/// after circle 2; dress 1 is left out because its chalk has no tracing behaviour.
	/// </summary>
	[Theory, InlineData (2, new[] { 12, 27, 42, 51, 73, 90, 109, 132 }), InlineData (3, new[] { 11, 23, 37, 46, 57, 69, 84, 94 })]
	public void TracingTheCirclesInOrderRevealsTheDotsAndTurnsTheScissorsOn (int dress, int[] lastDots)
	{
		TailoringScene scene = new TailoringScene (dress);
		GameObject chalk = Find ("chalk");
		Func<int> shown = () => Enumerable.Range (1, scene.dots).Count (n => Scene.Renderer (scene.Dot (n)).enabled);
		Action<int> touch = circle => chalk.SendMessage ("OnTriggerEnter", Find ("White_circle_" + circle).GetComponent<Collider> ());
		scene.controller.SendMessage ("chalkOnScreen");
		Host.Run (7);
		Assert.Equal (-2.17f, chalk.transform.position.x);
		Assert.True (scene.Pointer ("chalk_pointer_1").activeSelf);
		Assert.False (Scene.ButtonOn ("chalk_btn"));

		// Touching circle 3 right after circle 1 must reveal nothing, so circles only count in
		// order.
		touch (1);
		touch (3);
		Assert.Equal (0, shown ());
		// Each further circle in order reveals the next run of dots, up to the count in lastDots.
		for (int circle = 2; circle <= 8; circle++) {
			touch (circle);
			Assert.Equal (lastDots [circle - 2], shown ());
		}
		Assert.False (Scene.ButtonOn ("cissor_btn"));
		// Closing the loop back on circle 1 reveals all remaining dots and ends the chalk step.
		touch (1);
		Assert.Equal (scene.dots, shown ());
		Assert.False (Scene.Renderer ("sample-cloth").enabled);
		Assert.Null (chalk.GetComponent<Drag> ());
		Assert.True (Scene.ButtonOn ("cissor_btn") && scene.Pointer ("cissor").activeSelf);
		Host.Run (2.5f);
		Assert.Equal (-6.41f, chalk.transform.position.x);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void TheScissorsFollowTheirPathDropThePiecesAndBringOnTheThreadStep (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		GameObject cissor = Find ("cissor");
		scene.controller.SendMessage ("cissorOnScreen");
		Assert.False (Scene.ButtonOn ("cissor_btn"));
		Host.Run (2.5f);
		Assert.Equal (-2.17f, cissor.transform.position.x);
		Assert.True (Scene.ButtonOn ("cissor") && scene.Pointer ("cissorbtn_pointer").activeSelf);

		scene.controller.SendMessage ("cissorFlow");
		Assert.True (cissor.GetComponent<AudioSource> ().isPlaying && Find ("cissor-left").GetComponent<Animator> ().enabled);
		bool passedTheCorner = false;
		// 2400 frames, enough to finish the path; on each frame it records whether the scissors
		// came within 0.05, by x plus y distance, of the path's first node.
		for (int frame = 0; frame < 40 * 60; frame++) {
			Host.Frame ();
			passedTheCorner |= (cissor.transform.position - scene.cissorPath [0]) is var d && Math.Abs (d.x) + Math.Abs (d.y) < 0.05f;
		}
		Assert.True (passedTheCorner);
		for (int piece = 1; piece <= 4; piece++)
			Assert.False (Scene.Renderer (scene.cloth + "_piece" + piece).enabled);
		Assert.False (cissor.GetComponent<AudioSource> ().isPlaying);
		Assert.True (Find ("dress_stitch").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1.8f, Scene.At ("sewing-machine").y);
		Assert.True (Scene.ButtonOn ("cloth_threads") && scene.Pointer ("thread_pointer").activeSelf);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void PickingAThreadColoursTheSampleAndTurnsTheSwitchOn (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		scene.controller.SendMessage ("showThreads");
		Host.Run (2);
		Assert.Equal (2.44f, Scene.At ("thread_panel").x);
		Assert.False (Scene.ButtonOn ("cloth_threads"));
		scene.controller.SendMessage ("threadColor", 3);
		Assert.Equal (scene.threadColours [2], Scene.Renderer ("sample_thread").color);
		// Choosing thread 3 is expected to set the game manager's count to 3.
		Assert.Equal (3, GameManager.Instance.count);
		Assert.True (Scene.ButtonOn ("switch-on") && scene.Pointer ("switch_on_pointer").activeSelf);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void SewingColoursEachDotAndUnlocksSwitchOffAtTheTemplatesCount (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		GameObject machine = Find ("sewing-machine");
		// The cloth is moved off the origin so the end of sewing can be seen to put it back at
		// zero.
		Find (scene.cloth).transform.position = new Vector3 (0.4f, -0.3f, 0);
		scene.controller.SendMessage ("threadColor", 2);
		scene.controller.SendMessage ("switchOnMachine");
		Assert.True (machine.GetComponent<AudioSource> ().isPlaying && machine.GetComponent<Animator> ().enabled);
		Assert.True (Scene.Renderer ("switch-off").enabled && !Scene.Renderer ("switch-on").enabled);

		// Switch-off must stay disabled until the last dot has been sewn.
		for (int n = 1; n <= scene.dots; n++) {
			Assert.False (Scene.ButtonOn ("switch-off"));
			BoxCollider dot = Find (scene.Dot (n)).GetComponent<BoxCollider> ();
			// As physics would, the machine touches only dots whose collider is still on.
			if (dot.enabled)
				machine.SendMessage ("OnTriggerEnter", dot);
			Assert.False (dot.enabled);
			Assert.Equal (scene.threadColours [1], Scene.Renderer (scene.Dot (n)).color);
		}
		Assert.True (Scene.ButtonOn ("switch-off"));
		// Dress 3's switch_of_pointer is active from the start, so for it the check is that its
		// sprite has been turned on.
		Assert.True (scene.Pointer ("switch_of_pointer").activeSelf && (dress < 3 || scene.Pointer ("switch_of_pointer").GetComponent<SpriteRenderer> ().enabled));
		Assert.Null (Find (scene.cloth).GetComponent<Drag> ());
		Assert.Equal (Vector3.zero, Scene.At (scene.cloth));

		scene.controller.SendMessage ("switchOffMachine");
		Assert.False (machine.GetComponent<AudioSource> ().isPlaying || machine.GetComponent<Animator> ().enabled);
		Assert.True (Scene.ButtonOn ("cloth_buttons") && scene.Pointer ("button_pointer").activeSelf);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void PickingAButtonPutsItOnTheDressAndNextLoadsTheDressUpScene (int dress)
	{
		TailoringScene scene = new TailoringScene (dress);
		Scene.AddLoadingScene ();
		scene.controller.SendMessage ("showButtons");
		Host.Run (1.5f);
		Assert.Equal (2.44f, Scene.At ("button_panel").x);
		Assert.Equal (5.69f, Scene.At ("sewing-machine").y);
		Assert.False (Scene.ButtonOn ("cloth_buttons"));
		scene.controller.SendMessage ("chngeButton", 2);
		foreach (string button in new[] { "btn_1", "btn_2", "btn_3" })
			Assert.Same (scene.buttons [1], Scene.Renderer (button).sprite);
		Assert.True (Scene.ButtonOn ("next-button") && Scene.Renderer ("next-button").enabled);
		scene.controller.SendMessage ("next_scene");
		Host.Frame ();
		// Next loads LoadingScene and then the build index 5 + dress, e.g. "6" for dress 1.
		Assert.Equal (new[] { "LoadingScene", (5 + dress).ToString () }, Host.Loads);
	}

	[Theory, InlineData (1), InlineData (2), InlineData (3)]
	public void EscapeLoadsBuildIndexTwo (int dress)
	{
		new TailoringScene (dress);
		// With Escape held for one frame, the only load expected is build index 2.
		Input.SetKey (KeyCode.Escape, true);
		Host.Frame ();
		Assert.Equal (new[] { "2" }, Host.Loads);
	}
}
