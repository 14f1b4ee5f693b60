/*
 * Each trigger the sniffing dog touches makes it play Smell, pauses its spline and switches it
 * back to walking two real seconds later. The trigger tagged Finish also ends the sniff by hiding
 * the dog and enabling the fourth start camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SniffSense : MonoBehaviour
{
    public GameObject smellDog, startCamera4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag.Equals("Dog"))
        {
            smellDog.GetComponent<Animator>().Play("Smell");
            smellDog.GetComponent<SWS.splineMove>().Pause(2);
            StartCoroutine(Walk());

            // These calls all run inside this one trigger call with no wait between them, and the
            // dog is deactivated at the end of it.
            if(gameObject.tag.Equals("Finish"))
            {
                smellDog.GetComponent<Animator>().Play("Smell");
                smellDog.GetComponent<SWS.splineMove>().Pause(2);
                smellDog.GetComponent<Animator>().Play("Idle");
                smellDog.GetComponent<SWS.splineMove>().Pause(2);
                smellDog.GetComponent<Animator>().Play("Smell");
                smellDog.GetComponent<SWS.splineMove>().Pause(2);
                smellDog.GetComponent<Animator>().Play("attack");
                smellDog.GetComponent<SWS.splineMove>().Pause(5);
                smellDog.SetActive(false);
                startCamera4.SetActive(true);
            }           
        }

    }

    IEnumerator Walk()
    {
        yield return new WaitForSecondsRealtime(2);
        smellDog.GetComponent<Animator>().Play("walk_d1");
    }
}
