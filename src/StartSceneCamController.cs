/*
 * Plays a two-person dialogue on a panel that Awake hides along with the game canvas.
 * DealingStartEvent types each line out character by character with alternating speaker name and
 * portrait. FinishConversation then hides the panel and raises goNext, which the start camera
 * scripts poll to move on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StartSceneCamController : MonoBehaviour
{
    public GameObject gameCanvas;
    public string[] sequenceWiseDialogues;
    public GameObject DialoguePanel;
    public Image characterImage;
    public Sprite char1Image, char2Image;
    public string firstPerson, secondPerson;
    public Text NameText, DialogueText;
    public bool goNext;

    void Awake()
    {
        goNext = false;
        DialoguePanel.SetActive(false);
        gameCanvas.SetActive(false);
    }

    public void DealingStartEvent()
    {
        StartCoroutine(StartConversation());
    }

    IEnumerator StartConversation()
    {
        DialoguePanel.SetActive(true);

        for(int i=0;i<sequenceWiseDialogues.Length;i++)
        {
            SoundManager.PlaySound(SoundManager.NameOfSounds.Typing);
            string cutoutText = string.Empty;

            // Even entries go to firstPerson and odd ones to secondPerson, so the array must
            // alternate speakers starting with the first.
            if(i%2 == 0){
                characterImage.overrideSprite = char1Image;
                NameText.text = firstPerson;
            }
            else{
                 characterImage.overrideSprite = char2Image;
                 NameText.text = secondPerson;
            }
                       
            // Typing takes one character per 0.01 real seconds, followed by a four-second hold, so
            // a 200-character line takes about 6 s.
            for(int j=0;j<sequenceWiseDialogues[i].Length;j++)
            {
                cutoutText = cutoutText+ sequenceWiseDialogues[i][j];
                DialogueText.text = cutoutText;
                yield return new WaitForSecondsRealtime(0.01f);
            }
            
            cutoutText = string.Empty;
             SoundManager.PlaySound(SoundManager.NameOfSounds.Silent);
            yield return new WaitForSecondsRealtime(4f);
        }

        FinishConversation();
    }

    public void FinishConversation()
    {
        DialoguePanel.SetActive(false);
        goNext = true;
         SoundManager.PlaySound(SoundManager.NameOfSounds.Silent);
    }
    
}
