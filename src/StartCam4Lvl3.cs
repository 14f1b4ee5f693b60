/*
 * Switches the third level from the police car to the dog. Start hides the car and dog controls
 * and the car camera, moves the dog to the spawned vehicle's DogPosition and the policeman to the
 * dog's PolicemanPosition, and points the minimap at the dog. Six real-time seconds later
 * StartLevel flips the flags, and Update calls FadeIn, which shows the dog camera, the robber and
 * the dog controls before disabling this object.
 */
using UnityEngine;
using System.Collections;

public class StartCam4Lvl3 : MonoBehaviour {

	public GameObject dogData;
	public GameObject dogPosition;
	public GameObject policeman;
	public GameObject carControls;
	public GameObject dogControls;
	public GameObject rccCamera;
	public GameObject miniMap;

	public RCC_Demo rccDemoScript;
	public GameObject robber;

	public GameObject fadeControl;

	bool startScene;
	bool endScene;

	// Use this for initialization
	void Start () 
	{
		startScene = true;
		endScene = false;
		fadeControl.GetComponent<FadingSript>().alpha = 1f;

		dogControls.SetActive (false);

		carControls.SetActive (false);
		dogData.SetActive (true);

		dogData.transform.Find ("Police man").gameObject.SetActive (true);
		dogData.transform.Find ("Dog").gameObject.SetActive (true);
		dogData.transform.Find ("Main Camera").gameObject.SetActive (false);

		// The vehicle must already be spawned with a DogPosition child when this object becomes
		// active. Otherwise the lookup throws.
		dogData.transform.Find ("Dog").gameObject.transform.position = rccDemoScript.newVehicle.transform.Find ("DogPosition").transform.position;
		dogData.transform.Find ("Dog").gameObject.transform.rotation = rccDemoScript.newVehicle.transform.Find ("DogPosition").transform.rotation;

		dogData.transform.Find ("Police man").gameObject.transform.position = dogData.transform.Find ("Dog").gameObject.transform.Find ("PolicemanPosition").gameObject.transform.position;

		miniMap.GetComponent<MapCanvasController>().playerTransform = dogData.transform.Find ("Dog").gameObject.transform;

		rccCamera.SetActive (false);

		StartCoroutine (StartLevel ());
	}

	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();
		else if(endScene)
			FadeIn ();
	}

	IEnumerator StartLevel () 
	{
		yield return new WaitForSecondsRealtime (6);
		startScene = false;
		endScene = true;
	}

	void FadeIn()
	{
		dogData.transform.Find ("Main Camera").gameObject.SetActive (true);
		// The robber is shown only here, at the handover to dog control.
		robber.SetActive (true);
		dogControls.SetActive (true);

		this.gameObject.SetActive (false);
	}
}
