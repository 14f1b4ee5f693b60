/*
 * Second start camera of the third level. Talking plays the two policemen's talking animations two
 * seconds apart. NextCamera then waits four more real-time seconds, activates the third start
 * camera and disables this one, about eight seconds in total.
 */
using UnityEngine;
using System.Collections;

public class StartCam2Lvl3 : MonoBehaviour {

	public GameObject startCamera3;
	public GameObject sceneObjects;

	// Use this for initialization
	void Start () {
		
		StartCoroutine(Talking());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator Talking()
	{
		yield return new WaitForSecondsRealtime(2);

		sceneObjects.transform.Find ("Police man").GetComponent<Animator> ().Play ("Talking2");
		yield return new WaitForSecondsRealtime(2);
		sceneObjects.transform.Find ("Police man 1").GetComponent<Animator>().Play("Talking1");
		StartCoroutine (NextCamera ());
	}

	IEnumerator NextCamera()
	{
		yield return new WaitForSecondsRealtime(4);
		startCamera3.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
