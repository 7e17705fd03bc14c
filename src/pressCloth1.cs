/*
 * Drives an ironing step when attached to the object named iron. On every physics step that it
 * overlaps shading, it logs and sets iron_ch on the dress_stiching1 component of Dress_Stichin,
 * and any collider leaving clears the flag. Entering shading starts the iron's sound and the steam
 * particles together.
 */
using UnityEngine;

public class pressCloth1 : MonoBehaviour {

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
            Debug.Log ("Enter");
           GameObject.Find("Dress_Stichin").GetComponent<dress_stiching1>().iron_ch = true;
           
       }
    }

    void OnTriggerEnter(Collider col)
    {
        if (transform.name.Equals("iron"))
        {
            if (col.gameObject.transform.name.Equals("shading"))
        {

                GameObject.Find("iron").GetComponent<AudioSource>().Play();
                GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();

                
                
            }
           




        }
    }


    void OnTriggerExit(Collider col)
    {
        if (transform.name.Equals("iron"))
        {

            // Any exit clears the flag, so it also drops when an overlap with some other collider
            // ends.
            GameObject.Find("Dress_Stichin").GetComponent<dress_stiching1>().iron_ch = false;
            Debug.Log("Exit");
        }
    }



}
