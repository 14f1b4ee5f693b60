/*
 * Fades the scene in and shows the recording panel with the minimap and car controls hidden. After
 * five real seconds it starts the dialogue on the StartSceneCamController attached to this same
 * object. When that dialogue sets goNext, the panel is hidden one second later and the first start
 * camera replaces this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCamLvl5 : MonoBehaviour
{
    public GameObject fadeControl;
    bool startScene;
    bool endScene;

    public GameObject miniMap, carControlls, recPanel;
    public GameObject startCamera1;
    public GameObject skip;
    public GameObject[] toSkip;

    // Start is called before the first frame update
    void Start()
    {
        startScene = true;
        endScene = false;

        fadeControl.GetComponent<FadingSript>().alpha = 1;
        skip.SetActive(true);
        GamePlay gp = GameObject.FindObjectOfType<GamePlay>();
        if(gp != null){
            gp.toSkip = toSkip;
        }
        recPanel.SetActive(true);
        miniMap.SetActive(false);
        carControlls.SetActive(false);
        StartCoroutine(TalkingOnPhone());
    }

    // Update is called once per frame
    void Update()
    {
        if(startScene)
        {
            fadeControl.GetComponent<FadingSript>().FadeOut();
        }

        // goNext is raised when the dialogue finishes, so this handover needs the
        // StartSceneCamController on this object. The flag is polled every frame rather than
        // signalled.
        if(gameObject.GetComponent<StartSceneCamController>().goNext)
        {
            endScene = true;            
            if(endScene){
                StartCoroutine(NextCamera());
            }
        }                
    }

    IEnumerator NextCamera()
    {
        yield return new WaitForSecondsRealtime(1);
        recPanel.SetActive(false);
        startCamera1.SetActive(true);  
        gameObject.SetActive(false);  
    }

    IEnumerator TalkingOnPhone()
    {
        yield return new WaitForSecondsRealtime(5);        
        gameObject.GetComponent<StartSceneCamController>().DealingStartEvent();
    }
}
