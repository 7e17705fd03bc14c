/*
 * Colours each dot tagged "dots" that the sewing machine's trigger touches, using the thread
 * colour in GameManager.Instance.count, and disables the dot's collider so it is counted once. At
 * 132 dots it frees dress2 and enables the switch-off control.
 */
using UnityEngine;

public class dress_stitch1 : MonoBehaviour {
	public Color[] col;
	int counter;
	public GameObject switch_of_pointer;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter (Collider other) {
		if(transform.name == "sewing-machine") {
			if (other.gameObject.transform.tag == "dots"){							//Checking for tag
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				counter++;
				other.gameObject.GetComponent<SpriteRenderer>().color = col[GameManager.Instance.count-1];		// total_no_of_color-1
			}
			// This check runs on every trigger by the machine, not only on new dots.
			if(counter == 132) {
				switch_of_pointer.SetActive(true);
				Destroy(GameObject.Find ("dress2").GetComponent<Drag>());												// disable coth
				GameObject.Find ("dress2").transform.position = Vector3.zero;
				GameObject.Find ("switch-off").GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}
}
