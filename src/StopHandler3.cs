/*
 * A parking zone that moves play from the car to on foot. While the Player stays inside, a fill
 * bar grows. When it is full, the car canvas, camera and minimap give way to the first-person rig,
 * its canvas, NPCs and enemies; the car is frozen and the rig is placed at playerPosition. A
 * weapon camera toggle and the objective dialog follow, then the zone's parent is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StopHandler3 : MonoBehaviour
{
    public Image fillParkingImage;
    public GameObject objectiveDialog;

    public Text objectiveText;

    public GameObject miniMap,fpsMain, enemies, NpcManager, dummyEnemy, rccCamera, rccCanvas, fpsCanvas,
    playerPosition;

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
            // Each OnTriggerStay call starts its own FillImage, so after a 0.7 s lag the bar gains
            // 0.01 per physics step and is full after about 100 steps inside.
            if(fillParkingImage.fillAmount < 1)
            {
                StartCoroutine("FillImage");
            }
            else if(!parked)
            {
                // The car stays inside after this, so the handover runs only once.
                parked = true;
                rccCanvas.SetActive(false);
                fpsCanvas.SetActive(true);
                NpcManager.SetActive(true);
                miniMap.SetActive(false);
                
                fpsMain.SetActive(true);
                enemies.SetActive(true);
                dummyEnemy.SetActive(false);
                rccCamera.SetActive(false);

                gameObject.GetComponent<MapMarker>().isActive = false;

                // The Rigidbody is looked up on the collider or its parents; making it kinematic
                // stops the car from moving under physics.
                other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
                fpsMain.transform.GetChild(0).transform.position = playerPosition.transform.position;
                fpsMain.transform.GetChild(0).transform.rotation = playerPosition.transform.rotation;

                StartCoroutine(swapGun());
            }
        }
    }

    /// <summary>
    /// Only the player leaving the zone resets the fill, and the fills still pending are dropped.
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
        objectiveText.text = "Take down the robbers. They are heavily armed and very dangerous.";
        yield return new WaitForSecondsRealtime(1);

        objectiveDialog.SetActive(true);
        transform.parent.gameObject.SetActive(false);
    }

    IEnumerator swapGun()
    {
        // The toggle holds true for two real seconds, then false. The objective text and dialog
        // come one second later, about three seconds after parking.
        fpsMain.transform.GetChild(3).GetComponent<PlayerWeapons>().cameraToggleState = true;
        yield return new WaitForSecondsRealtime(2);
        fpsMain.transform.GetChild(3).GetComponent<PlayerWeapons>().cameraToggleState = false;
        StartCoroutine(ShowObjectiveDialog());
    }
    
}
