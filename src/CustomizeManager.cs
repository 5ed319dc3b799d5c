/*
 * Single-instance holder of the two customization panels, whose exit handlers undo what
 * StoreCustomizationPage did when opening them: the HUD headers, the Esc handler and player
 * interaction come back and the panel is hidden. Leaving the name-and-banner panel also restores
 * the store name and the banner colours from the originals kept by ChangeStoreNameBanner and
 * ChangeBannersColor.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomizeManager : MonoBehaviour
{
    public static CustomizeManager instance;

    public GameObject ChangeNameBanner;
    public GameObject ChangeFloorWalls;

    public Transform NameChanger;
    public Transform BannerChanger;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // Any later copy destroys itself, so the first one to wake stays the instance.
            Destroy(gameObject);
        }
    }

    public void ExitFromChangeNameBannerBtn()
    {

        try
        {
            NameChanger.GetComponent<ChangeStoreNameBanner>().nameInput.text = "";
            CandyStoreManager.instance.storeName.text = NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalName;
            CandyStoreManager.instance.storeName.fontSize = NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalFontSize;
            // The original colours are kept as hex without '#', so one is prefixed before parsing.
            ColorUtility.TryParseHtmlString("#" + NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalNameColor, out var primaryColors);

            CandyStoreManager.instance.storeName.color = primaryColors;
        }
        catch { }

        // A separate try means a failure restoring the name does not stop the banner colours, and
        // the HUD below is restored either way.
        try
        {
            ColorUtility.TryParseHtmlString("#" + BannerChanger.GetComponent<ChangeBannersColor>().OriginalPrimeColor, out var primaryColor);
            ColorUtility.TryParseHtmlString("#" + BannerChanger.GetComponent<ChangeBannersColor>().OriginalSecondaryColor, out var secondColor);

            CandyStoreManager.instance.primaryMat.color = primaryColor;
            CandyStoreManager.instance.secodaryMat.color = secondColor;
        }
        catch { }

        PlayerUI.instance.GetComponent<EscManager>().enabled = true;
        PlayerUI.instance.MoneyHeader.SetActive(true);
        PlayerUI.instance.LevelHeader.SetActive(true);
        PlayerUI.instance.TimeHeader.SetActive(true);
        PlayerUI.instance.RightBotHeader.SetActive(true);
        ChangeNameBanner.SetActive(false);
        PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled = true;
    }

    public void ExitFromChangeFloorWallsBtn()
    {
        PlayerUI.instance.GetComponent<EscManager>().enabled = true;
        PlayerUI.instance.MoneyHeader.SetActive(true);
        PlayerUI.instance.LevelHeader.SetActive(true);
        PlayerUI.instance.TimeHeader.SetActive(true);
        PlayerUI.instance.RightBotHeader.SetActive(true);
        // Hiding the panel disables the ChangeStoreFloorWallMaterials under it, whose OnDisable
        // reapplies the saved floor and wall look.
        ChangeFloorWalls.SetActive(false);
        PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled = true;
    }
}
