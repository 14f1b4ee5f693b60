/*
 * Plays the closing shot of the third level. Start shows the scene and alert lights, hides the
 * minimap, dog controls and dog camera, and halves Time.timeScale for slow motion.
 */
using UnityEngine;
using System.Collections;

public class EndCamLvl3 : MonoBehaviour {

	bool startScene;
	bool endScene;

	public GameObject fadeControl;
	public GameObject gamePlayScript;

	public GameObject sceneObjects;
	public GameObject alertLights;
  	public GameObject miniMap;

	public GameObject dogControls;
  	public GameObject dogCamera;
	
	// Use this for initialization
	void Start () 
	{
		startScene = true;
		endScene = false;
		
		sceneObjects.SetActive (true);
		alertLights.SetActive (true);
		miniMap.SetActive (false);
		dogControls.SetActive (false);
		dogCamera.SetActive (false);
		Time.timeScale = 0.5f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();

		StartCoroutine(EndGame());
	}

	IEnumerator EndGame()
	{
		startScene = false;
		// This waits 18 real seconds. With timeScale at 0.5, only 9 seconds of game time pass in
		// that span.
		yield return new WaitForSecondsRealtime(18);
		gamePlayScript.GetComponent<GamePlay>().showLevelComplete();
	}
}
