/*
 * First start camera of the third level. Start hides the minimap, car controls and robber, shows
 * the police car and makes the fade opaque. Update fades out for nine real-time seconds, then
 * fades in every frame until alpha reaches exactly 1, when it activates startCamera1 and disables
 * this object.
 */
using UnityEngine;
using System.Collections;

public class StartCamLvl3 : MonoBehaviour {

	public GameObject fadeControl;


	bool startScene;
	bool endScene;
	public GameObject startCamera1;
	public GameObject carControlls;
	public GameObject policeCar;
	public GameObject robber;
	public GameObject playerCarCamera;

	public GameObject miniMap;

	// Use this for initialization
	void Start () {
		startScene = true;
		endScene = false;

		miniMap.SetActive (false);

		carControlls.SetActive (false);
		policeCar.SetActive (true);
		robber.SetActive (false);
		
		fadeControl.GetComponent<FadingSript>().alpha = 1f;
		StartCoroutine(NextCamera());
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();
		if (endScene)
		{
			fadeControl.GetComponent<FadingSript>().FadeIn();
			FadeIn();
		}
	}

	IEnumerator NextCamera()
	{
		yield return new WaitForSecondsRealtime(9);
		startScene = false;
		endScene = true;
	}

	void FadeIn()
	{
		if (fadeControl.GetComponent<FadingSript>().alpha == 1f)
		{
			startCamera1.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}


}
