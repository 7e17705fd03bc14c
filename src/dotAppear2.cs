/*
 * Tracks a chalk object as it touches circle colliders in a fixed order, and at each correct touch
 * swaps the guide object for the next stage and shows the next run of cloth_dot sprites. The flag
 * fields form a chain: each step runs only if the previous step set its flag, then clears that
 * flag and sets the next one, so an out-of-order touch changes nothing. After circles 2 to 8, a
 * second touch on White_circle_1 ends the chain. That touch shows the last dots, hides
 * sample-cloth, removes the chalk's Drag component, moves the chalk and enables the scissors
 * button.
 */
using UnityEngine;

public class dotAppear2 : MonoBehaviour {

	private bool flag = false;
	private bool flag1 = false;
	private bool flag2 = false;
	private bool flag3 = false;
	private bool flag4 = false;
	private bool flag5 = false;
	private bool flag6 = false;
	private bool flag7 = false;
	private bool flag8 = false;

	public GameObject chalkp2;
	public GameObject chalkp3;
	public GameObject chalkp4;
	public GameObject chalkp5;
	public GameObject chalkp6;
	public GameObject chalkp7;
	public GameObject chalkp8;
	public GameObject chalkp9;
	public GameObject chalkp10;
	public GameObject cissor;

	void Start () {

	}

	public void OnTriggerEnter( Collider col){
		
		// Every check below runs on each trigger entry, so one touch can match more than one
		// branch.
		if(this.gameObject.transform.name == "chalk"){
			
			// There is no flag guard here, so touching circle 1 at any point sets flag again and
			// makes the circle 2 step available once more.
			if(col.gameObject.transform.name == "White_circle_1")
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				Debug.Log("jalvivio");
				flag = true;

			}
			if(col.gameObject.transform.name == "White_circle_2" && flag == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp2.SetActive(false);
				chalkp3.SetActive(true);
				// If any cloth_dot name in the range is missing or has no SpriteRenderer, the call
				// throws and the flag update after the loop never happens.
				for(int i=1; i<=11; ++i){
						
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag = false;
				flag1 = true;
			
			}
			if(col.gameObject.transform.name == "White_circle_3" && flag1 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp3.SetActive(false);
				chalkp4.SetActive(true);
				// The range starts at 11, which the previous step already showed, so this step
				// newly reveals cloth_dot (12) to (23).
				for(int i=11; i<=23; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag1 = false;
				flag2 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_4" && flag2 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp4.SetActive(false);
				chalkp5.SetActive(true);
				for(int i=23; i<=37; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag2 = false;
				flag3 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_5" && flag3 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp5.SetActive(false);
				chalkp6.SetActive(true);
				for(int i=37; i<=46; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag3 = false;
				flag4 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_6" && flag4 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp6.SetActive(false);
				chalkp7.SetActive(true);
				for(int i=46; i<=57; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag4 = false;
				flag5 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_7" && flag5 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp7.SetActive(false);
				chalkp8.SetActive(true);
				for(int i=57; i<=69; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag5 = false;
				flag6 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_8" && flag6 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp8.SetActive(false);
				chalkp9.SetActive(true);
				for(int i=69; i<=84; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag6 = false;
				flag7 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_1" && flag7 == true)
			{
				// Stop cancels the Play issued by the circle 1 branch earlier in this same call,
				// and that branch has also just set flag to true.
				GameObject.Find("chalk").GetComponent<AudioSource>().Stop();
				chalkp9.SetActive(false);
				cissor.SetActive(true);
				// Together with the earlier steps, this loop brings the shown dots to cloth_dot
				// (1) through (94).
				for(int i=84; i<=94; ++i){
					GameObject.Find("cloth_dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("sample-cloth").GetComponent<SpriteRenderer>().enabled = false;
					Destroy(GameObject.Find("chalk").GetComponent<Drag>());
					// Slides the chalk's local x to -6.41 over two seconds with linear easing.
					iTween.MoveTo(GameObject.Find("chalk"),iTween.Hash("x",-6.41f,"time",2.0f,"easetype",iTween.EaseType.linear,"islocal",true));
					GameObject.Find("cissor_btn").GetComponent<tk2dButton>().enabled = true;
				}
				flag7 = false;
				
			}
			
			
		}
		
		
	}

}
