/*
 * When a collider tagged Dog enters this trigger, its halo and map marker switch off and a dog
 * view button appears. Pressing that button hides the first child and reveals the footprint trail
 * one step at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DestroyArrow : MonoBehaviour
{
    public GameObject footPrints;
    public GameObject dogViewBtn, dogCamera;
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
            dogViewBtn.SetActive(true);
            // The Halo is fetched by its string name, so this object must carry one for the cast
            // value to be usable.
            Behaviour halo = (Behaviour) gameObject.GetComponent("Halo");
            halo.enabled = false;
            gameObject.transform.GetChild(0).gameObject.GetComponent<MapMarker>().isActive = false;
        }
    }

    public void DogViewBtnListener()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(ShowFootprints());
    }

    IEnumerator ShowFootprints()
    {
        footPrints.SetActive(true);
        dogViewBtn.SetActive(false);

        // Children appear in hierarchy order, one per half second of real time, so five footprints
        // take 2.5 s in all.
        for(int i=0;i<footPrints.transform.childCount;i++)
        {
            yield return new WaitForSecondsRealtime(.5f);
            footPrints.transform.GetChild(i).gameObject.SetActive(true);
        }
    }
}
