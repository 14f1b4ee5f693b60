using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Second parking zone: filling it brings up the fourth start camera and the objective to chase the
/// robber.
/// </summary>
public class StopHandler2 : MonoBehaviour {

	public GameObject startCamera4;
	public Image fillParkingImage;
  
  	public GameObject objectiveDialog;
  	public Text objectiveText;
  
	bool parked;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag.Equals ("Player"))
		{
			// A coroutine is started on each physics step while the bar is below 1, each adding
			// 0.01 after 0.7 s.
			if (fillParkingImage.fillAmount < 1f)
				StartCoroutine ("FillImage");
			else if (!parked)
			{
				// The car stays inside after this, so the handover runs only once.
				parked = true;
				startCamera4.SetActive(true);
				this.gameObject.GetComponent<MapMarker>().isActive = false;
				// Freezes the player car for the dog cutscene.
				other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;								
				StartCoroutine(ShowObjectiveDialog());				
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		// Only the player leaving the zone resets the bar, and the fills still pending are dropped.
		if (other.tag.Equals ("Player"))
		{
			StopCoroutine ("FillImage");
			fillParkingImage.fillAmount = 0f;
		}
	}

	IEnumerator FillImage()
	{
		yield return new WaitForSecondsRealtime(0.7f);
		fillParkingImage.fillAmount = fillParkingImage.fillAmount + 0.01f;
	}

	IEnumerator ShowObjectiveDialog()
	{
		objectiveText.text = "Chase robber and attack him.";
      
		yield return new WaitForSecondsRealtime(1);
        
        objectiveDialog.SetActive(true);
		// Turning off the parent ends the trigger.
		this.gameObject.transform.parent.gameObject.SetActive(false);
	}
    
}
