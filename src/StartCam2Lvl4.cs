using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Second level-4 shot: shows the recording panel for ten seconds, then switches to the third
/// camera.
/// </summary>
public class StartCam2Lvl4 : MonoBehaviour
{
    public GameObject recPanel;
    public GameObject startCamera3;
    // Start is called before the first frame update
    void Start()
    {
        recPanel.SetActive(true);
        StartCoroutine(NextCamera());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator NextCamera()
    {
        yield return new WaitForSecondsRealtime(10);
        startCamera3.SetActive(true);  
        recPanel.SetActive(false); 
        gameObject.SetActive(false);   
    }
}
