/*
 * Drives an ironing step when attached to the object named iron. While it overlaps shading, it
 * sets iron_ch on the dress_stiching component of Dress_Stichin, and any collider leaving clears
 * that flag. Entering shading plays the iron's sound, and steam starts when any collider enters.
 */
using UnityEngine;

public class pressCloth : MonoBehaviour {

    public int counter;






    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {



    }

   

   

    void OnTriggerStay(Collider col)
    {
    

        if (transform.name.Equals("iron") && col.gameObject.transform.name.Equals("shading"))
        {

           GameObject.Find("Dress_Stichin").GetComponent<dress_stiching>().iron_ch = true;
           
       }
    }

    void OnTriggerEnter(Collider col)
    {
        if (transform.name.Equals("iron"))
        {
            if (col.gameObject.transform.name.Equals("shading"))
        {

                GameObject.Find("iron").GetComponent<AudioSource>().Play();
        }
            GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Play ();




        }
    }


    void OnTriggerExit(Collider col)
    {
        if (transform.name.Equals("iron"))
        {

            // The flag is cleared when any collider exits, not only shading.
            GameObject.Find("Dress_Stichin").GetComponent<dress_stiching>().iron_ch = false;
            Debug.Log("Exit");
        }
    }



}
