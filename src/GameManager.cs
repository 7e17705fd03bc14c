using UnityEngine;

/// <summary>
/// What the scenes share: the drag's start position, the thread colour and the cloth colour.
/// The one instance is made on first use and lasts for the whole run.
/// </summary>
public class GameManager {

	static GameManager instance;

	public Vector3 is_old_position;							// Where the current drag began
	public int count;										// Thread colour, 1-based
	public int colr = 1;									// Cloth colour, 1-based; no scene here chooses it

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
