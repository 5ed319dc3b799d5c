/*
 * Switches between the new game, saved games, settings and exit panels: each button handler hides
 * all four, then shows its own, so only one stays visible.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
    [SerializeField] private GameObject newGameMenu;
    [SerializeField] private GameObject yourGames;
    [SerializeField] private GameObject settingMenu;
    [SerializeField] private GameObject exitMenu;


    public void OnClickNewGame()
    {
        CloseAllMenus();
        newGameMenu.SetActive(true);
    }
    public void OnClickContinue()
    {
        CloseAllMenus();
        yourGames.SetActive(true);
    }
    public void OnClickSetting()
    {
        CloseAllMenus();
        settingMenu.SetActive(true);
    }

    public void OnClickExit()
    {
        CloseAllMenus();   
        exitMenu.SetActive(true);
    }
    /// <summary>
    /// All four panel references must be assigned, or any handler throws here.
    /// </summary>
    private void CloseAllMenus()
    {
        newGameMenu.SetActive(false);
        yourGames.SetActive(false);
        settingMenu.SetActive(false);
        exitMenu.SetActive(false);
    }
}
