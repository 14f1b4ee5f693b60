using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Last level-5 parking zone: a full bar freezes the car and shows level complete after one second.
/// </summary>
public class StopHandler5_1 : MonoBehaviour
{
    public Image fillParkingImage;
    public GameObject gamePlayScript;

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
            if(fillParkingImage.fillAmount < 1)
            {
                // One coroutine per physics step while inside, each adding 0.01 after 0.7 s.
                StartCoroutine("FillImage");
            }
            else if(!parked)
            {
                // The car stays inside after this, so the level ends only once.
                parked = true;
                gameObject.GetComponent<MapMarker>().isActive = false;

                // The car's Rigidbody is found from the parent of the collider that entered.
                other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
                StartCoroutine(EndGame());
            }
        }
    }

    /// <summary>
    /// The player leaving the zone empties the bar, and the fills still pending are dropped.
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

    IEnumerator EndGame()
    {
        yield return new WaitForSecondsRealtime(1);
        gamePlayScript.GetComponent<GamePlay>().showLevelComplete();
    }
}
