/*
 * Final intro camera of the first level, handing over to driving. Start hides the skip button and
 * alert lights, shows the static player car and makes the fade opaque, and Update fades out while
 * startScene is set. StartLevel waits seven real-time seconds, then turns on the lights and siren
 * and calls FadeIn.
 */
using UnityEngine;
using System.Collections;

public class StartCam3 : MonoBehaviour {

	public GameObject fadePanel;
	public GameObject controlsPanel;
	public GameObject playerCamera;
	public GameObject fadeControl;
	public GameObject playerCar;
  	public GameObject alertLights;
	public GameObject robberCar;
	public RCC_Demo rccDemoScript;
	public GameObject miniMap;
	public GameObject skipButton;
	public GameObject objectiveDialog;
	public GameObject lifeBar;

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

		// reset fade control
		fadeControl.GetComponent<FadingSript>().alpha = 1f;

		StartCoroutine(StartLevel());
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();
	}

	IEnumerator StartLevel()
	{
		yield return new WaitForSecondsRealtime(7);
		alertLights.SetActive(true);
		SoundManager.PlaySound(SoundManager.NameOfSounds.PoliceSiren);
		FadeIn();
	}

	/// <summary>
	/// Spawns the player's vehicle and enables the robber's minimap marker. It shows the minimap
	/// tracking the new vehicle and the life bar, then hides the static car and fade panel and
	/// disables this object, which ends the fade-out in Update.
	/// </summary>
	void FadeIn()
	{
		playerCamera.SetActive(true);
		controlsPanel.SetActive(true);
		rccDemoScript.Spawn();
		robberCar.GetComponent<MapMarker>().enabled = true;
		miniMap.SetActive(true);
		miniMap.GetComponent<MapCanvasController>().playerTransform = rccDemoScript.newVehicle.transform;
		lifeBar.SetActive(true);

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
