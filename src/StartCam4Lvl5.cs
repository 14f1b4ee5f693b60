/*
 * The girl raises her hands after two seconds. At five seconds control passes to the car: its
 * physics is switched on, the minimap follows it, and the scene objects give way to car controls,
 * the car camera and the parking area.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCam4Lvl5 : MonoBehaviour
{
    public GameObject girl, sceneObjects, parking, carControls, rccCamera, miniMap, rccDemoScript;
    // Start is called before the first frame update
    void Start()
    {
        sceneObjects.SetActive(true);
        StartCoroutine(Handsup());
        StartCoroutine(DriveCar());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator Handsup()
    {
        yield return new WaitForSecondsRealtime(2);
        girl.GetComponent<Animator>().Play("HandsUp");
    }

    IEnumerator DriveCar()
    {
        yield return new WaitForSecondsRealtime(5);

        // The vehicle is RCC_Demo's newVehicle, which must already be set when the five seconds
        // end.
        rccDemoScript.GetComponent<RCC_Demo>().newVehicle.gameObject
        .GetComponent<Rigidbody>().isKinematic = false;

        miniMap.GetComponent<MapCanvasController>().playerTransform =
        rccDemoScript.GetComponent<RCC_Demo>().newVehicle.transform;
        

        girl.SetActive(false);
        sceneObjects.SetActive(false);
        carControls.SetActive(true);
        rccCamera.SetActive(true);
        parking.SetActive(true);
        gameObject.SetActive(false);
        
    }
}
