/*
 * Blinks the Light on this object by flipping its enabled flag once every second, starting from
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lightBlink : MonoBehaviour {



    public lightBlink()
    {
        
       
    }
    // Use this for initialization
    void Start () {

        StartCoroutine(lightBlinks());
    }
	
	// Update is called once per frame
	void Update () {
		
	}



    IEnumerator lightBlinks()
    {
        yield return new WaitForSeconds(1);

        gameObject.GetComponent<Light>().enabled = !gameObject.GetComponent<Light>().enabled;

        // Each pass starts a fresh coroutine and then ends, so the one-second cycle repeats for as
        // long as the object runs it.
        StartCoroutine(lightBlinks());

    }


 
}
