/*
 * Sets the fade alpha to 1 and calls FadeOut every frame while startScene holds. It shows robbers,
 * hostages and the reporter and chains their animations on timers, and the reporter's phone call
 * starts the dialogue on the StartSceneCamController of this object. Once that controller sets
 * goNext, the second start camera takes over after one second and this one deactivates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartCam1Lvl4 : MonoBehaviour
{
    public GameObject fadeControl;
    bool startScene;
    bool endScene;
    public GameObject startCamera2;
    public GameObject robbers, hostages, reporter, mobilePhone,skip;
    public GameObject[] toSkip;

    void Start()
    {
        startScene = true;
        endScene = false;
        fadeControl.GetComponent<FadingSript>().alpha = 1;
        skip.SetActive(true);
        // toSkip goes to the GamePlay found in the scene; when none exists, this step is passed
        // over and the intro still runs.
        GamePlay gp = GameObject.FindObjectOfType<GamePlay>();
        if(gp != null){
            gp.toSkip = toSkip;
        }
        
        robbers.SetActive(true);
        SoundManager.PlaySound(SoundManager.NameOfSounds.HandsUp);
        hostages.SetActive(true);
        reporter.SetActive(true);
        StartCoroutine(PlayAnimations());
    }

    void Update()
    {
        if(startScene)
        {
            fadeControl.GetComponent<FadingSript>().FadeOut();
        }

        if(gameObject.GetComponent<StartSceneCamController>().goNext)
        {
            endScene = true;            
            if(endScene){
                StartCoroutine(NextCamera());
            }
        }      
    }

    IEnumerator PlayAnimations()
    {
        // Real seconds from Start: robber animators enabled at 10, hostages' HandsUp and the
        // reporter animator at 12, phone shown at 12.5, dialogue started at 15.5.
        yield return new WaitForSecondsRealtime(10);
        for(int i=0;i<robbers.transform.childCount;i++)
        {
            // Each robber's Animator sits on its first child, unlike the hostages below.
            robbers.transform.GetChild(i).transform.GetChild(0).GetComponent<Animator>().enabled = true;
        }

        yield return new WaitForSecondsRealtime(2);
        for(int j=0;j<hostages.transform.childCount;j++)
        {
            hostages.transform.GetChild(j).GetComponent<Animator>().Play("HandsUp");
        }
        StartCoroutine(TalkingOnPhone());
    }

    IEnumerator TalkingOnPhone()
    {
        reporter.GetComponent<Animator>().enabled = true;
        yield return new WaitForSecondsRealtime(.5f);
        mobilePhone.SetActive(true);


        yield return new WaitForSecondsRealtime(3);        
        gameObject.GetComponent<StartSceneCamController>().DealingStartEvent();
        
    }

    IEnumerator NextCamera()
    {
        yield return new WaitForSecondsRealtime(1);
        startCamera2.SetActive(true);  
        gameObject.SetActive(false);  
    }
}
