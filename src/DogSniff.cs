/*
 * A Dog entering this trigger turns off its halo and marker and shows the smell button. Pressing
 * the button swaps the dog data and controls for the sniffing dog and the third start camera, then
 * sets that dog walking its spline after an idle pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DogSniff : MonoBehaviour
{
    public GameObject dogData, dogControls;
    public GameObject smellDog, smellBtn, startCamera3;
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
            smellBtn.SetActive(true);           
            Behaviour halo = (Behaviour) gameObject.GetComponent("Halo");
            halo.enabled = false;
            gameObject.transform.GetChild(0).gameObject.GetComponent<MapMarker>().isActive = false;
        }
    }

    public void SmellBtnListener()
    {
        smellBtn.SetActive(false);
        smellDog.SetActive(true);
        dogData.SetActive(false);
        dogControls.SetActive(false);
        startCamera3.SetActive(true);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);

        StartCoroutine(StartSniffing());
    }
    
    IEnumerator StartSniffing()
    {
        // Play Idle animation
        smellDog.GetComponent<Animator>().Play("idle_d1");
        // The wait is in real time, so the idle lasts two seconds even with the time scale at
        // zero. Only after it do the walk animation and the spline movement start together.
        yield return new WaitForSecondsRealtime(2);
        // Play walk animation
        smellDog.GetComponent<Animator>().Play("walk_d1");
        smellDog.GetComponent<SWS.splineMove>().StartMove();
    }
}
