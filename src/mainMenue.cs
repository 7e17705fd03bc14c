/*
 * Prepares the main menu when it starts, and next_scene leaves it by way of the loading scene.
 */
using UnityEngine;

public class mainMenue : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerTop);
        // RotateBy counts whole turns, so -50/60 of a turn is -300 degrees about z, spread
        // linearly over five seconds.
        iTween.RotateBy(GameObject.Find("play_button"), iTween.Hash("z", -50.00f / 60f, "time", 5f, "easetype", iTween.EaseType.linear, "isisolated", true));

    }
	
	// Update is called once per frame
	void Update () {
	
	}

   

    void next_scene() {

        
        LoadingScene.SceneNumber = 1;
        Application.LoadLevel("LoadingScene");

    }
    



}
