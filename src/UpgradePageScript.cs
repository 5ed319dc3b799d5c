/*
 * Drives four upgrade buttons, for space, decoration, bear and storage levels, each showing the
 * price of the next level or a greyed "Max Level". InitialValues sets all four from
 * CandyStoreManager when the page starts. Each press handler checks that there is a next level and
 * charges its price through MoneyManager.SubMoney; only if that returns true does it open the
 * level and refresh that one button. The four handlers share one pattern and differ only in which
 * CandyStoreManager methods they call, with storage also skipping RunVFXAndSounds.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UpgradePageScript : MonoBehaviour
{
    /// <summary>
    /// Each Image and TMP_Text pair belongs to one upgrade; the image turns grey and the text shows
    /// "Max Level" once there is no next level, and nothing here turns the grey back.
    /// </summary>
    public Image UpgradeSpaceButton;
    public TMP_Text UpgradeSpaceButtonText;
    public Image UpgradeDecorationButton;
    public TMP_Text UpgradeDecorationButtonText;
    public Image UpgradeBearButton;
    public TMP_Text UpgradeBearButtonText;
    public Image UpgradeStorageButton;
    public TMP_Text UpgradeStorageButtonText;

    private void Start()
    {
        InitialValues();
    }

    /// <summary>
    /// This Method Initial Text in UI if it is max level to block Upgrading.
    /// </summary>
    public void InitialValues()
    {
        // Runs once from Start, so the labels reflect the levels at that moment; each press
        // handler refreshes its own button afterwards.
        if(!CandyStoreManager.instance.IsThereNextSpaceLevel())
        {
            UpgradeSpaceButton.color = Color.grey;
            UpgradeSpaceButtonText.text = "Max Level";
        }
        else
        {
            UpgradeSpaceButtonText.text = CandyStoreManager.instance.GetNextSpaceLevelPrice().ToString();
        }

        if (!CandyStoreManager.instance.IsThereNextDecorationLevel())
        {
            UpgradeDecorationButton.color = Color.grey;
            UpgradeDecorationButtonText.text = "Max Level";
        }
        else
        {
            UpgradeDecorationButtonText.text = CandyStoreManager.instance.GetNextDecorationLevelPrice().ToString();
        }

        if (!CandyStoreManager.instance.IsThereNextBearLevel())
        {
            UpgradeBearButton.color = Color.grey;
            UpgradeBearButtonText.text = "Max Level";
        }
        else
        {
            UpgradeBearButtonText.text = CandyStoreManager.instance.GetNextBearLevelPrice().ToString();
        }

        if (!CandyStoreManager.instance.IsThereNextStorageLevel())
        {
            UpgradeStorageButton.color = Color.grey;
            UpgradeStorageButtonText.text = "Max Level";
        }
        else
        {
            UpgradeStorageButtonText.text = CandyStoreManager.instance.GetNextStorageLevelPrice().ToString();
        }
    }

    public void PressUpgradeSpaceButton()
    {
        // At max level the press does nothing, so no price is asked for and no money is charged.
        if (!CandyStoreManager.instance.IsThereNextSpaceLevel())
        {
            return;
        }

        // SubMoney is asked for the next level's price before anything opens; a false result
        // leaves the level and the label as they were.
        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextSpaceLevelPrice(), true))
        {
            CandyStoreManager.instance.OpenNewSpaceLevel();
            CandyStoreManager.instance.RunVFXAndSounds();
            // Checked again after opening because the level just advanced: the label now shows the
            // following level's price, or "Max Level" if this was the last.
            if (!CandyStoreManager.instance.IsThereNextSpaceLevel())
            {
                UpgradeSpaceButton.color = Color.grey;
                UpgradeSpaceButtonText.text = "Max Level";
            }
            else
            {
                UpgradeSpaceButtonText.text = CandyStoreManager.instance.GetNextSpaceLevelPrice().ToString();
            }
        }
    }

    public void PressUpgradeDecorationButton()
    {
        if (!CandyStoreManager.instance.IsThereNextDecorationLevel())
        {
            return;
        }

        // Same flow as the space upgrade, applied to the decoration level.
        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextDecorationLevelPrice(), true))
        {
            CandyStoreManager.instance.OpenNewDecorationLevel();
            CandyStoreManager.instance.RunVFXAndSounds();
            if (!CandyStoreManager.instance.IsThereNextDecorationLevel())
            {
                UpgradeDecorationButton.color = Color.grey;
                UpgradeDecorationButtonText.text = "Max Level";
            }
            else
            {
                UpgradeDecorationButtonText.text = CandyStoreManager.instance.GetNextDecorationLevelPrice().ToString();
            }
        }
    }

    public void PressUpgradeBearButton()
    {
        if (!CandyStoreManager.instance.IsThereNextBearLevel())
        {
            return;
        }

        // Same flow again for the bear level.
        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextBearLevelPrice(), true))
        {
            CandyStoreManager.instance.OpenNewBearLevel();
            CandyStoreManager.instance.RunVFXAndSounds();
            if (!CandyStoreManager.instance.IsThereNextBearLevel())
            {
                UpgradeBearButton.color = Color.grey;
                UpgradeBearButtonText.text = "Max Level";
            }
            else
            {
                UpgradeBearButtonText.text = CandyStoreManager.instance.GetNextBearLevelPrice().ToString();
            }
        }
    }

    public void PressUpgradeStorageButton()
    {
        if (!CandyStoreManager.instance.IsThereNextStorageLevel())
        {
            return;
        }

        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextStorageLevelPrice(), true))
        {
            // Unlike the other three upgrades, opening a storage level is not followed by
            // RunVFXAndSounds.
            CandyStoreManager.instance.OpenNewStorageLevel();
            if (!CandyStoreManager.instance.IsThereNextStorageLevel())
            {
                UpgradeStorageButton.color = Color.grey;
                UpgradeStorageButtonText.text = "Max Level";
            }
            else
            {
                UpgradeStorageButtonText.text = CandyStoreManager.instance.GetNextStorageLevelPrice().ToString();
            }
        }
    }
}
