/*
 * Phone-call intro of the third level that leads into driving. Start hides the minimap and
 * wireless object, shows the skip button and leaves the fade transparent. TalkingOnPhone plays the
 * phone animation, shows the wireless object and disables the other policeman's Animator, then
 * after nine real-time seconds asks StartSceneCamController to deal the start event. Once goNext
 * is set, Update starts a fade-in and calls StartLevel in the same frame.
 */
using UnityEngine;
using System.Collections;

public class StartCam3Lvl3 : MonoBehaviour {

	public GameObject fadeControl;

	bool endScene;
	public GameObject objectiveDialog;
	public GameObject carControls;
	public GameObject rccCamera;
	public GameObject rccDemoScript;
	public GameObject sceneObjects;
	public GameObject miniMap;
	public GameObject skipButton;
	public GameObject wireless;
    public GameObject alertLights;
    public GameObject parking;

	// Use this for initialization
	void Start () 
	{
		endScene = false;

		miniMap.SetActive(false);
		skipButton.SetActive(true);
		wireless.SetActive(false);

		fadeControl.GetComponent<FadingSript>().alpha = 0f;
		StartCoroutine(TalkingOnPhone ());
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (this.gameObject.GetComponent<StartSceneCamController>().goNext)
		{
			endScene = true;

			if (endScene)
			{
				fadeControl.GetComponent<FadingSript>().FadeIn();
				StartLevel();
			}
		}
	}

	IEnumerator TalkingOnPhone()
	{
		yield return new WaitForSecondsRealtime(4);
		sceneObjects.transform.Find("Police man 1").GetComponent<Animator>().Play("TalkingOnPhone");
		yield return new WaitForSecondsRealtime(1);
		wireless.SetActive(true);
		sceneObjects.transform.Find("Police man").GetComponent<Animator>().enabled = false;
		yield return new WaitForSecondsRealtime(4);

		this.gameObject.GetComponent<StartSceneCamController>().DealingStartEvent();
	}

	/// <summary>
	/// Runs in the frame goNext is first seen, without waiting for the fade. It hides the fade
	/// panel and intro objects, spawns the car, and points both the minimap and RCC camera at the
	/// new vehicle. It then shows the objective and disables this object.
	/// </summary>
	void StartLevel()
	{
		fadeControl.GetComponent<FadingSript>().fadePanel.SetActive(false);
		skipButton.SetActive(false);
		sceneObjects.SetActive (false);

		alertLights.SetActive(true);

		parking.SetActive(true);
		carControls.SetActive (true);
		rccDemoScript.GetComponent<RCC_Demo> ().Spawn ();

		miniMap.SetActive(true);
		miniMap.GetComponent<MapCanvasController>().playerTransform = rccDemoScript.GetComponent<RCC_Demo>().newVehicle.transform;

		rccCamera.SetActive (true);
		rccCamera.GetComponent<RCC_Camera> ().playerCar = rccDemoScript.GetComponent<RCC_Demo> ().newVehicle.transform;

		showObjectiveDialog();
		
		this.gameObject.SetActive (false);
	}

	void showObjectiveDialog()
	{
		objectiveDialog.SetActive(true);
	}
}
