using UnityEngine;

public class dress_stitch : MonoBehaviour {
	public Color[] col;																	// For obtaining colour from chart
	int counter;
	public GameObject switch_of_pointer;												// For Pointer

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Only the machine counts dots; disabling each dot's collider on contact counts it once.
	/// </summary>
	public void OnTriggerEnter (Collider other) {
		if(transform.name == "sewing-machine") {
			if (other.gameObject.transform.tag == "dots"){							
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				counter++;
				other.gameObject.GetComponent<SpriteRenderer>().color = col[GameManager.Instance.count-1];		// For colour selected by user
				}
			// 109 must equal this template's dot count, or switch-off never unlocks.
			if(counter == 109) {														// Counter = Number of parts of that template
				switch_of_pointer.SetActive(true);
				Destroy(GameObject.Find ("dress1").GetComponent<Drag>());				// disable coth
				GameObject.Find ("dress1").transform.position = Vector3.zero;
				GameObject.Find ("switch-off").GetComponent<tk2dButton> ().enabled = true;	// Enable Switch off button
			}
		}
	}
}
