/*
 * Plays the opening shot of the third level. Start makes the fade opaque and starts Talking, and
 * Update keeps fading out. Talking plays the two policemen's animations in turn and, after about
 * 6.2 real-time seconds, hands over to the second start camera.
 */
using UnityEngine;
using System.Collections;

public class StartCam1Lvl3 : MonoBehaviour {

	public GameObject fadeControl;
	bool startScene;
	public GameObject startCamera2;
	public GameObject sceneObjects;

	// Use this for initialization
	void Start () {
		startScene = true;

        fadeControl.GetComponent<FadingSript>().alpha = 1f;

		StartCoroutine(Talking());
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();
	}

	IEnumerator Talking()
	{
		yield return new WaitForSecondsRealtime(0.2f);

		// The policemen are found by child name under sceneObjects, so renaming them in the scene
		// makes Find return null and these calls throw.
		sceneObjects.transform.Find ("Police man").GetComponent<Animator> ().Play ("Talking1");
		sceneObjects.transform.Find ("Police man 1").GetComponent<Animator>().Play("Idle");
		yield return new WaitForSecondsRealtime(2);

		sceneObjects.transform.Find ("Police man 1").GetComponent<Animator>().Play("Talking2");
		yield return new WaitForSecondsRealtime(4);
		NextCamera ();
	}

	void NextCamera()
	{
		startCamera2.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
