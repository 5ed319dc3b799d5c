/*
 * Opens one of the two customization panels from button presses, first freezing player movement,
 * turning off the Esc handler and interaction, and hiding the HUD headers. CustomizeManager's exit
 * methods turn the Esc handler, interaction and headers back on.
 */
using UnityEngine;

public class StoreCustomizationPage : MonoBehaviour
{
    public void ChangeNameBannerBtn()
    {
        PlayerBody.instance.DisableEnablePlayerMovement(false);
        PlayerUI.instance.GetComponent<EscManager>().enabled = false;
        PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled = false;

        PlayerUI.instance.MoneyHeader.SetActive(false);
        PlayerUI.instance.LevelHeader.SetActive(false);
        PlayerUI.instance.TimeHeader.SetActive(false);
        PlayerUI.instance.RightBotHeader.SetActive(false);

        CustomizeManager.instance.ChangeNameBanner.SetActive(true);
    }

    public void ChangeFloorWallsBtn()
    {
        PlayerBody.instance.DisableEnablePlayerMovement(false);
        PlayerUI.instance.GetComponent<EscManager>().enabled = false;
        PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled = false;

        PlayerUI.instance.MoneyHeader.SetActive(false);
        PlayerUI.instance.LevelHeader.SetActive(false);
        PlayerUI.instance.TimeHeader.SetActive(false);
        PlayerUI.instance.RightBotHeader.SetActive(false);

        // Enabling this panel runs ChangeStoreFloorWallMaterials.OnEnable, which rebuilds its
        // buttons from the saved look.
        CustomizeManager.instance.ChangeFloorWalls.SetActive(true);
    }
}
