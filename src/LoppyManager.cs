/*
 * Singleton for the menu scene: the first instance applies stored settings from PlayerPrefs, and
 * any later duplicate destroys itself. LoadLevelBtn swaps the main menu for the loading screen and
 * loads a scene asynchronously, driving the slider from load progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoppyManager : MonoBehaviour
{
    [HeaderAttribute("Menu Screens")]
    [SerializeField] private GameObject loadingScreen;
    [SerializeField] private GameObject mainMenu;

    [HeaderAttribute("Slider")]
    [SerializeField] Slider loadingSlider;

    [HeaderAttribute("Other Elemant")]

    public AudioMixer audioMixer;

    public static LoppyManager instance;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            // Forces normal speed regardless of what time scale was left set.
            Time.timeScale = 1.0f;
            try
            {
                //Settings
                //float Sens
                float sens = PlayerPrefs.GetFloat("Sens", 5f);
                // Sensitivity is applied only if a PlayerBody instance already exists.
                if (PlayerBody.instance != null)
                {
                    PlayerBody.instance.SetSens(sens);
                }

                //int FullScreen 
                Screen.fullScreen = (PlayerPrefs.GetInt("FullScreen", 1) == 1);

                //Float sfxVolume
                float vol = PlayerPrefs.GetFloat("sfxVolume", 3f);
                // Mixer volume parameters are in decibels, so the default 3 means +3 dB.
                audioMixer.SetFloat("volume", vol);

                //Int fpsRate
                Application.targetFrameRate = PlayerPrefs.GetInt("fpsRate", 60);

                //Int vSyncCount
                QualitySettings.vSyncCount = (PlayerPrefs.GetInt("vSyncCount", 0) == 1) ? 1 : 0;

            }
            catch (System.Exception e)
            {
                // If any settings step throws, the remaining steps are skipped and fullscreen is
                // forced on.
                Screen.fullScreen = true;
                Debug.LogError(e);
            }
          
        }
        else
        {
            // Destroys the whole GameObject, not just this component.
            Destroy(gameObject);
        }
    }
    public void LoadLevelBtn(string levelToLoad)
    {
        mainMenu.SetActive(false);
        loadingScreen.SetActive(true);
        StartCoroutine(LoadLevelAsync(levelToLoad));
    }

    IEnumerator LoadLevelAsync(string levelToLoad)
    {
        AsyncOperation loadOpreation = SceneManager.LoadSceneAsync(levelToLoad);

        while (!loadOpreation.isDone)
        {
            // Unity reports progress only up to 0.9 before activation, so dividing by 0.9 maps it
            // to 0..1; e.g. 0.45 becomes 0.5.
            float progressValue = Mathf.Clamp01(loadOpreation.progress / .9f);

            loadingSlider.value = progressValue;

            yield return null;
        }
    }
}
