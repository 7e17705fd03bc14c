/*
 * Runs one dress-making scene as a chain of steps: ironing fades the shading, then chalk, scissors
 * cutting four pieces, thread colour, the sewing machine, button choice, and finally the next
 * scene. Start tints every cloth sprite from GameManager.Instance.colr, and Update drives the iron
 * fade while iron_ch is set. The public coroutines and the void step methods are started from
 * elsewhere, as none of them calls another here. Most steps disable the control that started them
 * and enable the next step's tk2dButton or pointer, so the order depends on which buttons are
 * enabled. Scene objects are looked up by name with GameObject.Find on every use, so the object
 * names must match exactly and the objects must be active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class dress_stiching1 : MonoBehaviour
{
    /// <summary>
    /// Gates the shading fade in Update. Nothing in this class sets it true, and Update clears it
    /// once the fade reaches zero.
    /// </summary>
    public bool iron_ch;
    public GameObject white_circle;
    public bool ch = true;
    /// <summary>
    /// Alpha of the shading during the fade. It starts at 1 and is never reset, so the fade runs
    /// only once per scene load.
    /// </summary>
    float reverse_am = 1f;
    bool click = false;
    /// <summary>
    /// Hint and control objects that are switched on and off to show which control comes next in
    /// the sequence.
    /// </summary>
    public GameObject switch_on, switch_off, btn, chalk_pointer, chalk_pointer_1, iron_pointer, cissorbtn_pointer, cissor, thread_pointer, switch_on_pointer, switch_of_pointer, button_pointer;
    Animator anum;
    /// <summary>
    /// Thread colours, indexed by the 1-based choice passed to threadColor (b - 1).
    /// </summary>
    public Color[] colr;
    /// <summary>
    /// Cloth colours, indexed by GameManager.Instance.colr - 1. A colr outside 1..c_color.Length
    /// throws IndexOutOfRangeException in Start and in the fade.
    /// </summary>
    public Color32[] c_color;
    /// <summary>
    /// Button sprites, indexed by the 1-based choice passed to chngeButton (a - 1).
    /// </summary>
    public Sprite[] sprt;


    void Start()
    {
        // Fixes the camera aspect at 3:2 whatever the device screen, so the fixed iTween
        // coordinates below land in the same place on every screen.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
        // All seven cloth sprites get the same entry so the pieces match. For example, colr 3
        // picks c_color[2].
        GameObject.Find("sample-cloth").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("shading").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("dress2_piece1").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("dress2_piece2").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("dress2_piece3").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("dress2_piece4").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
        GameObject.Find("dress2").GetComponent<SpriteRenderer>().color = c_color[GameManager.Instance.colr - 1];
    }
    void Update()
    {
        // On Android, Unity reports the back button as Escape. This loads scene build index 2
        // immediately, from any step.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
        if (iron_ch)
        {
            Debug.Log("Both");
            // Fades the shading from its cloth colour to transparent while iron_ch is set. At 0.01 per
            // frame it takes 100 frames, so the fade lasts longer at lower frame rates.
            Color tint = c_color[GameManager.Instance.colr - 1];
            GameObject.Find("shading").GetComponent<SpriteRenderer>().color = new Color(tint.r, tint.g, tint.b, reverse_am);
            // The alpha is written before the decrement, so the frame that reaches zero still
            // shows the previous small value.
            reverse_am -= 0.01f;
            // The check uses <= rather than == because repeatedly subtracting 0.01 builds up float
            // rounding error and may never hit 0 exactly.
            if (reverse_am <= 0)
            {

                GameObject.Find("iron").GetComponent<AudioSource>().Stop();
                GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
                // Clearing the flag makes this block run once, and the earlier alpha assignment
                // stops changing.
                iron_ch = false;
                // Enabling chalk_btn opens the chalk step, which is chalkOnScreen.
                GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled = true;
                // Removing the shading's collider and the iron's Drag stops the finished ironing
                // step from being repeated. Destroy takes effect at the end of the frame.
                Destroy(GameObject.Find("shading").GetComponent<BoxCollider>());
                Destroy(GameObject.Find("iron").GetComponent<Drag>());
                white_circle.SetActive(true);
                chalk_pointer.SetActive(true);
                // Sends the iron to local (3.17, -6.58), about 2 units below where ironOnScreen
                // placed it at (3.11, -4.56).
                iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 3.17f, "y", -6.58f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }
    }
    public IEnumerator showButtons()
    {
        GameObject.Find("Hit_03_3").GetComponent<ParticleSystem>().Play();
        // Both cloth buttons are disabled so neither panel swap can be triggered again while this
        // one runs.
        button_pointer.SetActive(false);
        iTween.MoveTo(GameObject.Find("sewing-machine"), iTween.Hash("y", 5.69, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("cloth_threads").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cloth_buttons").GetComponent<tk2dButton>().enabled = false;
        // thread_panel and button_panel trade places between x 2.44 and x 6.25. showThreads does
        // the reverse swap.
        iTween.MoveTo(GameObject.Find("thread_panel"), iTween.Hash("x", 6.25, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("button_panel"), iTween.Hash("x", 2.44, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
        // The wait only delays the end of the coroutine. All moves above are already running.
        yield return new WaitForSeconds(1f);
    }
    public IEnumerator showThreads()
    {
        GameObject.Find("Hit_03_4").GetComponent<ParticleSystem>().Play();
        thread_pointer.SetActive(false);
        GameObject.Find("cloth_threads").GetComponent<tk2dButton>().enabled = false;
        // The 0.5 s wait after this staggers the swap, so the thread panel starts moving only
        // halfway through the button panel's 1 s exit.
        iTween.MoveTo(GameObject.Find("button_panel"), iTween.Hash("x", 6.25, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("thread_panel"), iTween.Hash("x", 2.44, "y", 0.02, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

    }
    /// <summary>
    /// Shows the press2 prompt for 4 seconds, then moves the iron into reach. The iron button is
    /// disabled at once, so a second press during the wait cannot start another run.
    /// </summary>
    public IEnumerator ironOnScreen()
    {
        GameObject.Find("iron_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("iron_btn").GetComponent<tk2dButton>().enabled = false;
        iron_pointer.SetActive(false);
        // Slides the press2 prompt down to local y 0.54, holds it there for 4 s, then lifts it
        // back to 4.54.
        iTween.MoveTo(GameObject.Find("press2"), iTween.Hash("y", 0.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(4f);
        iTween.MoveTo(GameObject.Find("press2"), iTween.Hash("y", 4.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 3.11f, "y", -4.56f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));

    }
    /// <summary>
    /// Same pattern as ironOnScreen, using the outline2 prompt. The chalk button is disabled at
    /// once, so a second tap cannot start this again.
    /// </summary>
    public IEnumerator chalkOnScreen()
    {
        GameObject.Find("chalk_btn").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit_03_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("outline2"), iTween.Hash("y", 0.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(4f);
        iTween.MoveTo(GameObject.Find("outline2"), iTween.Hash("y", 4.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The pointer swap happens at once, at the start of the chalk's 2 s move, not when the
        // move ends.
        chalk_pointer.SetActive(false);
        iTween.MoveTo(GameObject.Find("chalk"), iTween.Hash("x", -2.17f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        chalk_pointer_1.SetActive(true);

    }
    public IEnumerator cissorOnScreen()
    {
        GameObject.Find("Hit_03_2").GetComponent<ParticleSystem>().Play();
        // GameObject.Find returns only active objects. The cissor field must therefore be a
        // different object from the one named "cissor", or the Find on the next line would return
        // null after SetActive(false).
        GameObject.Find("cissor_btn").GetComponent<tk2dButton>().enabled = false;
        cissor.SetActive(false);
        iTween.MoveTo(GameObject.Find("cissor"), iTween.Hash("x", -2.17f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The 2 s wait matches the 2 s move, so the scissors become clickable only once they are
        // in place. Clicking them leads to cissorFlow.
        yield return new WaitForSeconds(2f);
        cissorbtn_pointer.SetActive(true);
        GameObject.Find("cissor").GetComponent<tk2dButton>().enabled = true;
    }
    void switchOnMachine()
    {
        // Slides the thread panel off to x 6.25 in 0.5 s, faster than the 1 s panel swaps.
        iTween.MoveTo(GameObject.Find("thread_panel"), iTween.Hash("x", 6.25f, "time", .5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("sewing-machine").GetComponent<AudioSource>().Play();
        // Enables the BoxColliders on the machine and the dress, which switchOffMachine disables
        // again for the machine only.
        GameObject.Find("sewing-machine").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("dress2").GetComponent<BoxCollider>().enabled = true;
        switch_on_pointer.SetActive(false);
        // The visible switch sprite flips to switch-off while the machine runs. switchOffMachine
        // flips it back.
        GameObject.Find("switch-off").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("switch-on").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("sewing-machine").GetComponent<Animator>().enabled = true;

    }
    void switchOffMachine()
    {
        GameObject.Find("sewing-machine").GetComponent<AudioSource>().Stop();
        // Enabling cloth_buttons and its pointer opens the button step, which is showButtons.
        GameObject.Find("cloth_buttons").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("sewing-machine").GetComponent<BoxCollider>().enabled = false;
        button_pointer.SetActive(true);
        switch_of_pointer.SetActive(false);
        GameObject.Find("switch-off").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("switch-on").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("sewing-machine").GetComponent<Animator>().enabled = false;

    }
    public IEnumerator cissorFlow()
    {
        GameObject.Find("cissor").GetComponent<AudioSource>().Play();
        GameObject.Find("cissor").GetComponent<tk2dButton>().enabled = false;
        cissorbtn_pointer.SetActive(false);
        GameObject.Find("cissor-right").GetComponent<Animator>().enabled = true;
        GameObject.Find("cissor-left").GetComponent<Animator>().enabled = true;
        // A sortingOrder of 22 draws the left blade above sprites with a lower order in its
        // sorting layer.
        GameObject.Find("cissor-left").GetComponent<SpriteRenderer>().sortingOrder = 22;
        // The scissors follow "cissorPath_2" for 20 s, while each RotateTo below turns them along
        // the cut. The waits up to the last piece add up to 19.2 s, so changing any wait shifts
        // every later rotation and piece drop against the path.
        iTween.MoveTo(GameObject.Find("cissor"), iTween.Hash("path", iTweenPath.GetPath("cissorPath_2"), "time", 20f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 5.68f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 82.72f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 22f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.8f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -60.97f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -105f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        // After each set of cuts, a piece bounces out to x -2.03 or +2.03 and its sprite is hidden
        // 0.5 s later. This happens four times.
        iTween.MoveTo(GameObject.Find("dress2_piece1"), iTween.Hash("x", -2.03f, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("dress2_piece1").GetComponent<SpriteRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -63f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.8f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -107.38f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.3f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -188.68f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.8f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 116f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 192.26f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("dress2_piece2"), iTween.Hash("x", 2.03f, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("dress2_piece2").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -101.84f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -183f, "time", .5f, "easetype", iTween.EaseType.linear));
        // This 0.3 s wait is shorter than the 0.5 s rotation, so the next RotateTo starts before
        // this one finishes.
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 95.08f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.6f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 236.3f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.2f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -246f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        iTween.MoveTo(GameObject.Find("dress2_piece3"), iTween.Hash("x", 2.03f, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("dress2_piece3").GetComponent<SpriteRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", 91.17f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -39.53f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find("cissor"), iTween.Hash("z", -7.19f, "time", .5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("dress2_piece4"), iTween.Hash("x", -2.03f, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("dress2_piece4").GetComponent<SpriteRenderer>().enabled = false;
        // Stops the cutting sound and both blade animators together, since the four pieces are
        // gone.
        GameObject.Find("cissor").GetComponent<AudioSource>().Stop();
        GameObject.Find("cissor-right").GetComponent<Animator>().enabled = false;
        GameObject.Find("cissor-left").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("cissor"), iTween.Hash("y", -5.6f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Lowers the sewing machine to y 1.8. showButtons raises it again to 5.69.
        iTween.MoveTo(GameObject.Find("sewing-machine"), iTween.Hash("y", 1.8f, "time", 1f, "easetype", iTween.EaseType.linear));
        thread_pointer.SetActive(true);
        GameObject.Find("dress_stitch").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("dress_stitch"), iTween.Hash("y", 0.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Keeps the dress_stitch prompt on screen for 4 s. cloth_threads is enabled only after the
        // prompt leaves, which opens the thread step.
        yield return new WaitForSeconds(4f);
        iTween.MoveTo(GameObject.Find("dress_stitch"), iTween.Hash("y", 4.54f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("cloth_threads").GetComponent<tk2dButton>().enabled = true;

    }
    void chngeButton(int a)
    {
        // Every button slot gets the same sprite. For example, a = 1 uses sprt[0], and an a
        // outside 1..sprt.Length throws.
        GameObject.Find("btn_1").GetComponent<SpriteRenderer>().sprite = sprt[a - 1];
        // The three buttons stack at x about 0.02, at y 1.27, 0.81 and 0.35, which is a spacing of
        // 0.46. Picking again only swaps the sprites and moves them to the same spots.
        iTween.MoveTo(GameObject.Find("btn_1"), iTween.Hash("x", .02f, "y", 1.27f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("btn_2").GetComponent<SpriteRenderer>().sprite = sprt[a - 1];
        iTween.MoveTo(GameObject.Find("btn_2"), iTween.Hash("x", .02f, "y", .81f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("btn_3").GetComponent<SpriteRenderer>().sprite = sprt[a - 1];
        iTween.MoveTo(GameObject.Find("btn_3"), iTween.Hash("x", .01f, "y", .35f, "time", 1f, "easetype", iTween.EaseType.linear));
        // The next-button is revealed and enabled only after a button sprite is chosen, and it
        // leads to next_scene.
        GameObject.Find("next-button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next-button").GetComponent<SpriteRenderer>().enabled = true;
    }
    void threadColor(int b)
    {
        // Enabling switch-on here means the machine can be started only after a thread colour is
        // picked.
        GameObject.Find("switch-on").GetComponent<tk2dButton>().enabled = true;
        // Stores the 1-based choice in the shared GameManager instance, where code outside this
        // scene can read it.
        GameManager.Instance.count = b;
        // For example, b = 2 tints the sample thread with colr[1].
        GameObject.Find("sample_thread").GetComponent<SpriteRenderer>().color = colr[b - 1];
        switch_on_pointer.SetActive(true);
    }

    void next_scene()
    {
        // SceneNumber is set before the load, so the value is already in place when LoadingScene
        // starts.
        LoadingScene.SceneNumber = 7;
        Application.LoadLevel("LoadingScene");
    }
}
