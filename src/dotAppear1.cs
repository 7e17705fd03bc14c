/*
 * Tracks a chalk object as it touches circle colliders in a fixed order, and at each correct touch
 * swaps the guide object for the next stage and shows the next run of dot sprites. The flag fields
 * form a chain: each step needs the flag set by the step before, then clears it and sets the next
 * one, so a circle touched out of turn does nothing. The chain starts at White_circle_1, runs
 * through circles 2 to 8 and closes back at White_circle_1, where the chalk audio stops and the
 * scissors object appears.
 */
using UnityEngine;

public class dotAppear1 : MonoBehaviour {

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



	/// <summary>
	/// Acts only when this component is on an object named chalk. Every branch is tested in turn
	/// within one call, so a single touch can match more than one of them.
	/// </summary>
	public void OnTriggerEnter( Collider col){
			
		if(this.gameObject.transform.name == "chalk"){
		
			// This branch has no flag condition, so touching circle 1 at any time re-arms the
			// circle 2 step. On the closing touch this branch also runs, playing the audio and
			// setting flag before the last branch stops it.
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
				// Each dot from dot (1) to dot (12) must exist with a SpriteRenderer. Otherwise
				// the call throws, and the flag hand-over below is skipped, which leaves this step
				// armed.
				for(int i=1; i<=12; ++i){
					
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag = false;
				flag1 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_3" && flag1 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp3.SetActive(false);
				chalkp4.SetActive(true);
				// Neighbouring ranges share their end values, so dot (12) is enabled a second time
				// here. This step newly shows dots 13 to 27, which is fifteen dots.
				for(int i=12; i<=27; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag1 = false;
				flag2 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_4" && flag2 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp4.SetActive(false);
				chalkp5.SetActive(true);
				for(int i=27; i<=42; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag2 = false;
				flag3 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_5" && flag3 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp5.SetActive(false);
				chalkp6.SetActive(true);
				for(int i=42; i<=51; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag3 = false;
				flag4 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_6" && flag4 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp6.SetActive(false);
				chalkp7.SetActive(true);
				for(int i=51; i<=73; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag4 = false;
				flag5 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_7" && flag5 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp7.SetActive(false);
				chalkp8.SetActive(true);
				for(int i=73; i<=90; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag5 = false;
				flag6 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_8" && flag6 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Play();
				chalkp8.SetActive(false);
				chalkp9.SetActive(true);
				for(int i=90; i<=109; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
				}
				flag6 = false;
				flag7 = true;
				
			}
			if(col.gameObject.transform.name == "White_circle_1" && flag7 == true)
			{
				GameObject.Find("chalk").GetComponent<AudioSource>().Stop();
				chalkp9.SetActive(false);
				cissor.SetActive(true);
				for(int i=109; i<=132; ++i){
					GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("sample-cloth").GetComponent<SpriteRenderer>().enabled = false;
					Destroy(GameObject.Find("chalk").GetComponent<Drag>());
					// Moves the chalk's local x to -6.41 over two seconds at constant speed.
					iTween.MoveTo(GameObject.Find("chalk"),iTween.Hash("x",-6.41f,"time",2.0f,"easetype",iTween.EaseType.linear,"islocal",true));
					GameObject.Find("cissor_btn").GetComponent<tk2dButton>().enabled = true;
				}
				flag7 = false;
				
			}
			

		}
		

	}
}
