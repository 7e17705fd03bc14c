using UnityEngine;

public class dress_stitch2 : MonoBehaviour {
	public Color[] col;																	// For colour chart
	int counter;
	public GameObject switch_of_pointer;												// For Pointer
	bool flag = true;																	// Because dont want to execute below if contiously

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter (Collider other) {
		if(transform.name == "sewing-machine") {
			if (other.gameObject.transform.tag == "dots"){							// For colouring
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				counter++;
				// count is the 1-based thread choice, so col needs at least that many entries.
				other.gameObject.GetComponent<SpriteRenderer>().color = col[GameManager.Instance.count-1];		// total_no_of_color - 1
			}
			if(counter == 94) {
				// The condition stays true for every later trigger, so flag lets the pointer show
				// only once.
				if(flag) {
					flag = false;
					GameObject.Find ("switch_of_pointer").GetComponent<SpriteRenderer>().enabled=true;
				}
				Destroy(GameObject.Find ("dress3").GetComponent<Drag>());												// disable cloth
				GameObject.Find ("dress3").transform.position = Vector3.zero;
				GameObject.Find ("switch-off").GetComponent<tk2dButton> ().enabled = true;
				// Turns off every dot named "cloth_dot (1)" to "cloth_dot (94)". All of them must
				// exist and be active for Find.
				for(int j=1; j<=94; j++)
					GameObject.Find ("cloth_dot ("+j+")").GetComponent<BoxCollider>().enabled=false;
			}
		}
	}
}
