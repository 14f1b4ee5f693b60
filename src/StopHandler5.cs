using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-5 parking zone: when full, shows the third camera and the spot, and sets the car-search
/// objective.
/// </summary>
public class StopHandler5 : MonoBehaviour
{
    public Image fillParkingImage;
    public GameObject startCamera3, spot, objectiveDialog;

    public Text objectiveText;

    bool parked;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerStay(Collider other)
    {
        if(other.tag.Equals("Player"))
        {
            // Each physics step inside queues a +0.01 fill after 0.7 s, so the bar fills at about
            // the physics rate, delayed by 0.7 s.
            if(fillParkingImage.fillAmount < 1)
            {
                StartCoroutine("FillImage");
            }
            else if(!parked)
            {
                // The car stays inside after this, so the handover runs only once.
                parked = true;
                startCamera3.SetActive(true);
                spot.SetActive(true);
                // Hiding the bar here keeps it off screen after the zone is finished.
                fillParkingImage.enabled = false;
                gameObject.GetComponent<MapMarker>().isActive = false;

                other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
                StartCoroutine(ShowObjectiveDialog());
            }
        }
    }

    /// <summary>
    /// Only the player leaving the zone resets the fill to empty, and the fills still pending are
    /// dropped.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if(other.tag.Equals("Player"))
        {
            StopCoroutine("FillImage");
            fillParkingImage.fillAmount = 0;
        }
    }

    IEnumerator FillImage()
    {
        yield return new WaitForSecondsRealtime(.7f);
        fillParkingImage.fillAmount += 0.01f;
    }

    IEnumerator ShowObjectiveDialog()
    {
        objectiveText.text = "Inspect the cars and find the suspect's car.";
        yield return new WaitForSecondsRealtime(1);

        objectiveDialog.SetActive(true);
        transform.parent.gameObject.SetActive(false);
    }
}
