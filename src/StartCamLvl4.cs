/*
 * Shows a five-second opening shot with the minimap and car controls hidden. With the fade alpha
 * forced to 1, FadeOut runs each frame; after five real seconds FadeIn runs each frame instead.
 * When alpha is back at 1, the first start camera takes over and this camera deactivates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCamLvl4 : MonoBehaviour
{
    public GameObject fadeControl;
    bool startScene;
    bool endScene;

    public GameObject miniMap, carControlls;
    public GameObject startCamera1, fpsMain;
    public GameObject fpsControls, npcManager;

    void Start()
    {
        startScene = true;
        endScene = false;
        miniMap.SetActive(false);
        carControlls.SetActive(false);

        fadeControl.GetComponent<FadingSript>().alpha = 1;

        StartCoroutine(NextCamera());

    }

    void Update()
    {
        if(startScene)
        {
            fadeControl.GetComponent<FadingSript>().FadeOut();
        }

        if(endScene)
        {
            fadeControl.GetComponent<FadingSript>().FadeIn();
            FadeIn();
        }
    }

    IEnumerator NextCamera()
    {
        yield return new WaitForSecondsRealtime(5);

        startScene = false;
        endScene = true;
    }

    void FadeIn()
    {
        // The comparison is exact, so the switch waits until FadeIn leaves alpha at exactly 1.
        if(fadeControl.GetComponent<FadingSript>().alpha == 1)
        {
            startCamera1.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    IEnumerator enableFPS()
    {
        fpsMain.SetActive(true);
        fpsControls.SetActive(true);
        npcManager.SetActive(true);

        yield return new WaitForSecondsRealtime(4);
        fpsMain.SetActive(false);
        fpsControls.SetActive(false);
        npcManager.SetActive(false);
        
    }
}
