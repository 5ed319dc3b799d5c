/*
 * Button handlers that open two fixed web pages through Application.OpenURL; any exception is
 * logged with its message instead of being passed to the caller.
 */
using System;
using UnityEngine;

public class OpenLinks : MonoBehaviour
{
    public void OpenDiscord()
    {
        try
        {
            Application.OpenURL("https://invite.example/community");
        }
        catch (Exception e)
        {
            Debug.LogError("Failed to open Discord: " + e.Message);
        }
    }

    public void OpenSteam()
    {
        try
        {
            Application.OpenURL("https://store.example/curator/studio");
        }
        catch (Exception e)
        {
            Debug.LogError("Failed to open Steam: " + e.Message);
        }
    }
}
