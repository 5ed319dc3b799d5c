/*
 * Runs the sleep sequence started from the bed: saves if a save system exists, locks movement,
 * fades a panel in, sets the day clock to 8 while the screen is covered, fades the panel out, then
 * hides it and unlocks movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BedScript : MonoBehaviour
{
    [SerializeField] GameObject fadePanel;

    private void Start()
    {
        fadePanel.SetActive(false);
    }

    public void PressOnBed()
    {
        try
        {
            StartCoroutine(RunFadeWhenSave());
            // StartCoroutine runs the coroutine up to its first yield before returning, so the
            // save and the movement lock have already happened when the alert closes.
            PlayerUI.instance.CloseSleepAlert();
        }
        catch(System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    IEnumerator RunFadeWhenSave()
    {
        if (SaveLoadSystem.instance != null)
        {
            SaveLoadSystem.instance.Save();
        }
        PlayerBody.instance.DisableEnablePlayerMovement(false);

        bool forFade = true;
        fadePanel.SetActive(true);
        while (forFade)
        {
            if (fadePanel.GetComponent<CanvasGroup>().alpha < 1)
            {
                // Each frame adds deltaTime / 3, so each fade takes about three seconds at any
                // frame rate, e.g. about 0.0056 per frame over about 180 frames at 60 fps.
                fadePanel.GetComponent<CanvasGroup>().alpha += Time.deltaTime/3;
            }
            else
            {
                forFade = false;
            }
            
            yield return null;
        }

        if (DayAndNightCycle.instance != null)
        {
            DayAndNightCycle.instance.currentTime = 8;
        }
        while (fadePanel.GetComponent<CanvasGroup>().alpha > 0)
        {
            fadePanel.GetComponent<CanvasGroup>().alpha -= Time.deltaTime / 3;
            yield return null;
        }

        fadePanel.SetActive(false);
        PlayerBody.instance.DisableEnablePlayerMovement(true);
    }

}
