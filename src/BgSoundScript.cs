using UnityEngine;

public class BgSoundScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// The object persists across scene loads, so the audio it carries keeps playing between
		// scenes.
		DontDestroyOnLoad (gameObject);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
