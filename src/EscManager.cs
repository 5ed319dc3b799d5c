/*
 * Runs the pause menu: Escape toggles between Pause and Resume, which show or hide the menu, turn
 * player movement and interaction off or on, set Time.timeScale to 0 or 1, and pause or unpause
 * the audio sources found at Start. Menu buttons call OpenSetting, Resume, BackToLoppy and Exit,
 * and the last two save through SaveLoadSystem before loading the lobby scene or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EscManager : MonoBehaviour
{
    [SerializeField] private GameObject menuEscUI;

    [SerializeField] private GameObject setting;

    private AudioSource[] allAudioSources;

    [System.Obsolete]
    private void Start()
    {
        // The sources are collected once, so any audio source created after Start is not paused or
        // resumed by this menu.
        allAudioSources = FindObjectsOfType<AudioSource>();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The menu's own visibility is the pause state, so no separate flag has to be kept in
            // step with it.
            if (menuEscUI.activeSelf)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void BackToLoppy()
    {
        // A failed save is reported, and leaving the game still goes ahead.
        try
        {
            SaveLoadSystem.instance.Save();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
        SceneManager.LoadScene("Loppy");
    }

    public void OpenSetting()
    {
        setting.SetActive(true);
    }

    public void Exit()
    {
        try
        {
            SaveLoadSystem.instance.Save();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
        Application.Quit();
    }

    public void Resume()
    {
        setting.SetActive(false);
        menuEscUI.SetActive(false);
        PlayerBody.instance.DisableEnablePlayerMovement(true);
        PlayerBody.instance.transform.GetComponent<PlayerInteractManager>().enabled = true;
        Time.timeScale = 1;

        foreach (AudioSource source in allAudioSources)
        {
            // Unity's overloaded null check also skips sources destroyed since Start, which the
            // cached array still holds.
            if (source != null && source.gameObject != null)
            {
                source.UnPause();
            }
        }
    }

    public void Pause()
    {
        setting.SetActive(false);
        menuEscUI.SetActive(true);
        PlayerBody.instance.DisableEnablePlayerMovement(false);
        PlayerBody.instance.transform.GetComponent<PlayerInteractManager>().enabled = false;
        Time.timeScale = 0;

        foreach (AudioSource source in allAudioSources)
        {
            if (source != null && source.gameObject != null)
            {
                source.Pause();
            }
        }
    }

}
