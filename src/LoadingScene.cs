using UnityEngine;

/// <summary>
/// The behaviour of the LoadingScene scene. The scene before it sets SceneNumber, then loads this
/// one, which loads that build index when it starts.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	// Use this for initialization
	void Start () {
		Application.LoadLevel (SceneNumber);
	}
}
