/*
 * Shows one saved game's number and name in a list entry; its join button builds the save path
 * from the trimmed name plus ".ox", sets the status to JoinGame and loads the Game scene.
 */
using System;
using TMPro;
using UnityEngine;

public class AvilableGameItemScript : MonoBehaviour
{
    public TMP_Text number;
    public TMP_Text gameName;

    public void JoinButton()
    {
        try
        {
            SaveLoadSystem.instance.currentFileWillOpenAndInteractWith = SaveLoadSystem.instance.DirSave + gameName.text.Trim() + ".ox";
            SaveLoadSystem.instance.currentStatus = "JoinGame";
            LoppyManager.instance.LoadLevelBtn("Game");
        }
        catch (Exception e)
        {
            Debug.LogError("Some Error When Load Game From Continue" + e.Message);
        }
    }
    public void SetNameAndNumber(string name, int number)
    {
        gameName.text = name;
        // A number of 3 is shown as "3-".
        this.number.text = number + "-";
    }
}
