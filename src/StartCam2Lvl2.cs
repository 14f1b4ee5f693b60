/*
 * Moves the second level from its intro to driving. Start shows the static player car and minimap
 * and hides the skip button, alert lights and player camera. StartLevel turns on the alert lights
 * and siren after two real-time seconds, then calls FadeIn two seconds later.
 */
using UnityEngine;
using System.Collections;

public class StartCam2Lvl2 : MonoBehaviour {

	public GameObject fadePanel;
	public GameObject controlsPanel;
	public GameObject playerCamera;
	public GameObject fadeControl;
	public GameObject playerCar;
  	public GameObject alertLights;
	public RCC_Demo rccDemoScript;
	public GameObject miniMap;
	public GameObject skipButton;
	public GameObject objectiveDialog;
	public GameObject parking;

	bool startScene;
	bool endScene;

	// Use this for initialization
	void Start () 
	{
		skipButton.SetActive(false);
		alertLights.SetActive(false);
		startScene = true;
		endScene = false;
		playerCar.SetActive(true);

		playerCamera.SetActive(false);

		miniMap.SetActive (true);

		// reset fade control
		fadeControl.GetComponent<FadingSript>().alpha = 1f;

		StartCoroutine(StartLevel());
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();

		else if (endScene)
		{
			FadeIn();
		}
	}

	IEnumerator StartLevel()
	{
		yield return new WaitForSecondsRealtime(2);
		alertLights.SetActive(true);
		SoundManager.PlaySound(SoundManager.NameOfSounds.PoliceSiren);
		yield return new WaitForSecondsRealtime(2);
		FadeIn();
	}

	/// <summary>
	/// Does no fading itself. It spawns the drivable vehicle through RCC_Demo and points the
	/// minimap at its newVehicle, then hides the static car and fade panel, shows the objective,
	/// and disables this object, which also stops the fade-out in Update.
	/// </summary>
	void FadeIn()
	{
		playerCamera.SetActive(true);
		controlsPanel.SetActive(true);
		rccDemoScript.Spawn();

		miniMap.GetComponent<MapCanvasController>().playerTransform = rccDemoScript.newVehicle.transform;

		parking.SetActive(true);

		playerCar.SetActive(false);
		fadePanel.SetActive(false);
		showObjectiveDialog();

		this.gameObject.SetActive(false);
	}

	void showObjectiveDialog()
	{
		objectiveDialog.SetActive(true);
	}

}
