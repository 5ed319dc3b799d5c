/*
 * Holds the player's HUD references and shows or hides its panels: welcome, tutorial, sleep alert
 * and the level-up banner. One instance is kept and reached through PlayerUI.instance. The welcome
 * panel also locks and unlocks player movement through PlayerBody.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class PlayerUI : MonoBehaviour
{
    public static PlayerUI instance; //Singleton
    [Header("Headers")]
    public GameObject MoneyHeader;
    public GameObject LevelHeader;
    public GameObject TimeHeader;
    public GameObject RightBotHeader;

    [Header("Money")]

    public GameObject positionOfNavigatMoney;
    public TMP_Text moneyText;
    public GameObject MoneyNavigatPrefab;

    [Header("Move Decorations")]
    public Image circleLoadImage;
    public GameObject holdLoading;

    [Header("Rows For Notation System")]
    public List<GameObject> rows;

    [Header("Level Elements")]
    public TMP_Text levelText;
    public Slider levelSlider; //Barra de progreso -> se actualiza con L.M
    [Header("Move Objects")]
    public GameObject LoadForMoveObject;
    public Image LoadForMoveObjectImage;
    [Header("Sell Objects")]
    public GameObject LoadForSellObject;
    public Image LoadForSellObjectImage;
    [Header("Toast Object")]
    public GameObject toastObject;
    [Header("Welcome Object")]
    public GameObject welcomeObject;
    [Header("Tutorial Object")]
    public GameObject tutorialObject;
    [Header("Alert Sleep Object")]
    public GameObject alertSleepObject;
    [Header("New Level Object")]
    public GameObject newLevelObject;
    [Header("Vending Machine")]
    public GameObject vendingUI;

    private AudioSource levelUpAudioSource;
    private void Awake() //En caso de que en otras escenas, el UI del player exista, eliminarlo
    {
        // Only the first instance sets the level text to "1" and empties the bar; any later copy
        // destroys its whole GameObject.
        if(instance == null)
        {
            instance = this;
            levelText.text = "1";
            levelSlider.value = 0;
        }
        else
        {
            Destroy(gameObject);
        }
      
    }
    private void Start()
    {
       // The level-up banner starts at zero scale and stays hidden until TweenNewLevel grows it.
       newLevelObject.transform.localScale = Vector2.zero;
       levelUpAudioSource = newLevelObject.GetComponent<AudioSource>();
    }

    #region Welcome


        public void ActiveWelcome()
        {
          welcomeObject.SetActive(true);
          welcomeObject.transform.localScale = Vector3.one;
          // Movement stays off until CloseWelcome turns it back on.
          PlayerBody.instance.DisableEnablePlayerMovement(false);
        }

        public void CloseWelcome()
        {
          // Scaled to zero and left active; ActiveWelcome scales it back up.
          welcomeObject.transform.LeanScale(Vector2.zero,.3f);
          PlayerBody.instance.DisableEnablePlayerMovement(true);
        }
#endregion
#region Tutorial


        public void ActiveTutorial()
        {
          tutorialObject.SetActive(true);
          // Scale is reset to one because closing leaves the panel at zero scale.
          tutorialObject.transform.localScale = Vector3.one;
        }

        public void CloseTutorial()
        {
          tutorialObject.transform.LeanScale(Vector2.zero,.3f);
        }

#endregion

#region Sleep Alert UI

        public void ActiveSleepAlert()
        {
            alertSleepObject.SetActive(true);
        }

        public void CloseSleepAlert()
        {
            alertSleepObject.SetActive(false);
        }
#endregion

    /// <summary>
    /// Coroutine, so it must be run with StartCoroutine. It grows the banner over 0.3 s and plays
    /// its sound if the banner has an AudioSource. It then waits 3 s and shrinks the banner over
    /// 0.5 s.
    /// </summary>
    public IEnumerator TweenNewLevel()
    {
        newLevelObject.transform.LeanScale(Vector2.one,.3f);
        if(levelUpAudioSource != null)
        {
          levelUpAudioSource.Play(); //Tween con sonido
        }
        yield return new WaitForSeconds(3f);
        newLevelObject.transform.LeanScale(Vector2.zero,.5f);
    }
}
