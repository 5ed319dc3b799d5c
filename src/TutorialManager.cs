using TMPro;
using UnityEngine;

/// <summary>
/// Singleton that tracks the tutorial step the player is on; each step's caller checks
/// indexTutorialToCheck, shows the next step's text and moves the index on.
/// </summary>
public class TutorialManager : MonoBehaviour
{
    public static TutorialManager instance;

    public int indexTutorialToCheck;

    public bool checkFromBanner;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows the step's text on the tutorial panel of the HUD.
    /// </summary>
    public void FillTutorial(string text)
    {
        PlayerUI.instance.tutorialObject.GetComponentInChildren<TMP_Text>(true).text = text;
    }
}
