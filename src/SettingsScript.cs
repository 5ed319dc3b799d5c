/*
 * Keeps one settings panel across scenes. Awake loads saved preferences into the audio mixer, the
 * screen and the controls, and each UI callback writes its change back to PlayerPrefs. Start
 * rebuilds the resolution dropdown from the screen's resolutions with duplicate sizes removed, and
 * SetResolution indexes that same filtered list, so the two must stay in step. The sensitivity
 * control is hidden in the Loppy scene and forwarded to PlayerBody whenever one exists.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsScript : MonoBehaviour
{
    public static SettingsScript instance;
    [SerializeField] private GameObject setting;
    [SerializeField] private AudioMixer audioMixer;
    [SerializeField] private Slider sfxSlider;
    [SerializeField] private Slider sensSlider;
    [SerializeField] private Toggle fullScreenToggle;
    [SerializeField] private Toggle vSyncToggle;
    [SerializeField] private TMP_Dropdown fpsRateDropdown;
    /// <summary>
    /// Frame-rate choices: dropdown index i means the entry at position i, so the dropdown options
    /// must list the rates in this order.
    /// </summary>
    private List<int> fps = new List<int>();
    [SerializeField] private TMP_Dropdown resolutionsDropdown;
    [SerializeField] private GameObject sensObject;
    Resolution[] resolutions;
    List<Resolution> filteredResolutionsList;
    int currentResolutionIndex;



    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);


            //FPS RATE
            fps.Clear();
            fps.Add(60);
            fps.Add(120);
            fps.Add(140);
            fps.Add(160);



            // A failure anywhere in this block leaves the later settings unloaded and falls back
            // to fullscreen on.
            try
            {
                // Defaults when nothing is saved: sensitivity 5, fullscreen on, volume 3, 60 fps,
                // vSync off.
                sensSlider.value = PlayerPrefs.GetFloat("Sens", 5);
                if (PlayerBody.instance != null)
                {
                    PlayerBody.instance.SetSens(sensSlider.value);
                }



                bool isFull = PlayerPrefs.GetInt("FullScreen", 1) == 1;
                Screen.fullScreen = isFull;
                fullScreenToggle.isOn = isFull;



                sfxSlider.value = PlayerPrefs.GetFloat("sfxVolume", 3);
                // The slider value is passed unchanged to the mixer's exposed "volume" parameter.
                audioMixer.SetFloat("volume", sfxSlider.value);



                int fpsRate = PlayerPrefs.GetInt("fpsRate", 60);
                Application.targetFrameRate = fpsRate;
                // A saved rate missing from the list still applies but leaves the dropdown on its
                // current choice.
                for (int i = 0; i < fps.Count; i++)
                {
                    if (fpsRate == fps[i])
                    {
                        fpsRateDropdown.value = i;
                        fpsRateDropdown.RefreshShownValue();
                    }
                }



                bool isOnVsync = PlayerPrefs.GetInt("vSyncCount", 0) == 1;
                QualitySettings.vSyncCount = isOnVsync ? 1 : 0;
                vSyncToggle.isOn = isOnVsync;
            }
            catch (System.Exception e)
            {
                Screen.fullScreen = true;
                fullScreenToggle.isOn = true;

                Debug.LogError(e);
            }


        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Start()
    {
        Scene scene = SceneManager.GetActiveScene();
        if (scene.name == "Loppy")
        {
            sensObject.SetActive(false);
        }
        else
        {
            sensObject.SetActive(true);
        }


        resolutions = Screen.resolutions;

        // Clear existing options and initialize the list
        filteredResolutionsList = new List<Resolution>();
        resolutionsDropdown.ClearOptions();

        // Create a HashSet to store unique resolution strings
        HashSet<string> uniqueResolutions = new HashSet<string>();
        List<string> filteredOptions = new List<string>();

        // Filter unique resolutions
        for (int i = 0; i < resolutions.Length; i++)
        {
            Resolution res = resolutions[i];
            // Sizes that repeat, for example at several refresh rates, are dropped and the first
            // occurrence is kept.
            string resString = res.width.ToString() + " x " + res.height.ToString();

            // Check if the resolution is already in the HashSet
            if (!uniqueResolutions.Contains(resString))
            {
                uniqueResolutions.Add(resString);

                // Add to the filtered list
                filteredResolutionsList.Add(res);

                // Add to dropdown options
                filteredOptions.Add(resString);

                // Check if it's the current resolution
                if (res.width == Screen.width && res.height == Screen.height)
                {
                    // The index points into the filtered list, not into Screen.resolutions; if no
                    // size matches the current screen, it stays 0.
                    currentResolutionIndex = filteredOptions.Count - 1;
                }
            }
        }

        // Add filtered options to the dropdown
        resolutionsDropdown.AddOptions(filteredOptions);
        resolutionsDropdown.value = currentResolutionIndex;
        resolutionsDropdown.RefreshShownValue();
    }


    public void SetVolume()
    {
        audioMixer.SetFloat("volume", sfxSlider.value);
        PlayerPrefs.SetFloat("sfxVolume", sfxSlider.value);
    }

    public void OnSensSlideChange()
    {
        PlayerPrefs.SetFloat("Sens", sensSlider.value);
        if (PlayerBody.instance != null)
        {
            PlayerBody.instance.SetSens(sensSlider.value);
        }
    }

    public void SetFullScreen(bool fullScreen)
    {
        Screen.fullScreen = fullScreen;
        PlayerPrefs.SetInt("FullScreen", fullScreen ? 1 : 0);
    }

    public void SetVSync(bool vsync)
    {
        QualitySettings.vSyncCount = vsync ? 1 : 0;
        PlayerPrefs.SetInt("vSyncCount", vsync ? 1 : 0);
    }

    public void SetFPS(int index)
    {
        // index comes from the fps dropdown and must lie between 0 and 3.
        Application.targetFrameRate = fps[index];
        PlayerPrefs.SetInt("fpsRate", fps[index]);
    }

    public void SetResolution(int resolutionIndex)
    {
        // Out-of-range indexes are ignored.
        if (resolutionIndex >= 0 && resolutionIndex < filteredResolutionsList.Count)
        {
            Resolution resolution = filteredResolutionsList[resolutionIndex];
            Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
            PlayerPrefs.SetInt("Resolution", resolutionIndex);
        }
    }



    public void CloseSetting()
    {
        setting.SetActive(false);
    }

}
