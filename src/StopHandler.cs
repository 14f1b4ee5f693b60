using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Parking zone: while the player stays inside, the bar fills; when full, the zone turns off and
/// the footprint objective shows.
/// </summary>
public class StopHandler : MonoBehaviour {

	public Image fillParkingImage;
	public GameObject startCamera3;
  	public GameObject clueObject;
	public GameObject footprints;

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
		// Only colliders tagged Player count.
		if (other.tag.Equals ("Player"))
		{
			// Every physics step starts its own coroutine, each adding 0.01 after 0.7 s, so the
			// fill rate depends on the physics step and not on 0.7 s per step.
			if (fillParkingImage.fillAmount < 1f)
				StartCoroutine ("FillImage");
			else if (!parked)
			{
				// The car stays inside after this, so the handover runs only once.
				parked = true;
				startCamera3.SetActive(true);
				clueObject.SetActive(true);
				footprints.SetActive(true);
				this.gameObject.GetComponent<MapMarker>().isActive = false;
				// The car becomes kinematic so it cannot drive off during the cutscene.
				other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
				StartCoroutine(ShowObjectiveDialog());
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		// Only the player leaving resets the progress, and the fills still pending are dropped.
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
		objectiveText.text = "Follow footsteps to catch the Robber. We may find any clue.";
      
		yield return new WaitForSecondsRealtime(1);

        objectiveDialog.SetActive(true);
		// Turning off the parent stops this trigger from firing again.
		this.gameObject.transform.parent.gameObject.SetActive(false);
	}
}
