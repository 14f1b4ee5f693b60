/*
 * Switches the second level from the police car to the dog. Start hides the car and dog controls
 * and the car camera, puts the dog at the spawned vehicle's DogPosition and the policeman at the
 * dog's PolicemanPosition, and points the minimap at the dog. After six real-time seconds
 * StartLevel flips the flags. The next Update then calls FadeIn, which turns on the dog camera and
 * controls and disables this object.
 */
using UnityEngine;
using System.Collections;

public class StartCam3Lvl2 : MonoBehaviour {

	public GameObject dogData;
	public GameObject dogPosition;
	public GameObject policeman;
	public GameObject carControls;
	public GameObject dogControls;
	public GameObject rccCamera;
	public GameObject miniMap;

	public RCC_Demo rccDemoScript;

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
		dogData.transform.Find ("Main Camera").gameObject.SetActive (true);
		dogData.transform.Find ("Main Camera").gameObject.SetActive (false);

		// This needs rccDemoScript.newVehicle to exist already with a child named DogPosition. If
		// this object is activated before the vehicle is spawned, the lookup throws.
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
		dogControls.SetActive (true);

		this.gameObject.SetActive (false);
	}
}
