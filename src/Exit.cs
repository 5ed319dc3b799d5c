/*
 * Buttons to quit the application or hide the exit panel.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    [SerializeField] private GameObject exit;

    public void ExitFromGame()
    {
        Application.Quit();
    }

    public void CloseExit()
    {
        exit.SetActive(false);
    }
}
