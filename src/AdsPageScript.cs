/*
 * Charges recurring fees for the small and big ad subscriptions and handles buying and cancelling
 * them through CandyStoreManager. On each Update, a timer advances by one unit per real minute for
 * every ad type whose next-level check returns false. Once that timer passes 24 units, the fee
 * from AdsCosts is charged. If the charge fails or throws, the subscription is reverted through
 * CandyStoreManager, its index is set to -1 and the button pair is swapped back. The two button
 * pairs show which action is currently offered for each ad type.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdsPageScript : MonoBehaviour
{
    public GameObject ActiveSmallAdsButton;
    public GameObject DeActiveSmallAdsButton;
    public GameObject ActiveBigAdsButton;
    public GameObject DeActiveBigAdsButton;
    public float currentTimeForSmallAds = 0;
    public float currentTimeForBigAds = 0;

    /// <summary>
    /// Single instance set in Awake; any second copy destroys its own GameObject.
    /// </summary>
    public static AdsPageScript instance;

    /// <summary>
    /// Fee per ad type, looked up in Update by the keys "SmallAds" and "BigAds".
    /// </summary>
    public Dictionary<string, float> AdsCosts = new Dictionary<string, float>
    {
        {"SmallAds",40 },
        {"BigAds",60 },
    };


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {
        if (!CandyStoreManager.instance.IsThereNextSmallAdsLevel())
        {
            try
            {
                // Dividing by 60 counts real minutes, so the fee falls due just after 24 minutes
                // (1440 seconds) of running time.
                currentTimeForSmallAds += Time.deltaTime / 60f;
                if (currentTimeForSmallAds > 24f)
                {
                    try
                    {
                        // SubMoney returns false when the charge is not made. On success, only the
                        // timer restarts and the subscription stays.
                        if (MoneyManager.instance.SubMoney(AdsCosts["SmallAds"], true))
                        {
                            ToastManager.instance.RunToast("The daily subscription fee for the small Ad has been paid");
                            currentTimeForSmallAds = 0;
                        }
                        else
                        {
                            ToastManager.instance.RunToast("The subscription for the small Ad has been canceled due to the lack of the daily subscription amount");
                            CandyStoreManager.instance.ActiveBeforeSmallAds();
                            CandyStoreManager.instance.UnActiveSmallAds();
                            // CancelUpgradeSmallAdsButton uses this same -1 reset.
                            CandyStoreManager.instance.currentSmallAdsIndex = -1;
                            currentTimeForSmallAds = 0f;

                            ActiveSmallAdsButton.SetActive(true);
                            DeActiveSmallAdsButton.SetActive(false);
                        }
                    }
                    catch (System.Exception v)
                    {
                        CandyStoreManager.instance.ActiveBeforeSmallAds();
                        CandyStoreManager.instance.UnActiveSmallAds();
                        CandyStoreManager.instance.currentSmallAdsIndex = -1;

                        ActiveSmallAdsButton.SetActive(true);
                        DeActiveSmallAdsButton.SetActive(false);

                        currentTimeForSmallAds = 0f;
                        Debug.LogError(v);
                    }
                }
            }
            catch
            {

            }
        }

        // Same cycle as above for the big ad, with its own timer and the "BigAds" fee.
        if (!CandyStoreManager.instance.IsThereNextBigAdsLevel())
        {
            try
            {
                currentTimeForBigAds += Time.deltaTime / 60f;
                if (currentTimeForBigAds > 24f)
                {
                    try
                    {
                        if (MoneyManager.instance.SubMoney(AdsCosts["BigAds"], true))
                        {
                            ToastManager.instance.RunToast("The daily subscription fee for the big Ad has been paid");
                            currentTimeForBigAds = 0;
                        }
                        else
                        {
                            ToastManager.instance.RunToast("The subscription for the big Ad has been canceled due to the lack of the daily subscription amount");
                            CandyStoreManager.instance.ActiveBeforeBigAds();
                            CandyStoreManager.instance.UnActiveBigAds();
                            CandyStoreManager.instance.currentBigAdsIndex = -1;
                            currentTimeForBigAds = 0f;

                            ActiveBigAdsButton.SetActive(true);
                            DeActiveBigAdsButton.SetActive(false);
                        }
                    }
                    catch (System.Exception v)
                    {
                        CandyStoreManager.instance.ActiveBeforeBigAds();
                        CandyStoreManager.instance.UnActiveBigAds();
                        CandyStoreManager.instance.currentBigAdsIndex = -1;

                        ActiveBigAdsButton.SetActive(true);
                        DeActiveBigAdsButton.SetActive(false);

                        currentTimeForBigAds = 0f;
                        Debug.LogError(v);
                    }
                }
            }
            catch
            {

            }
        }
    }
    /// <summary>
    /// Does nothing when no next small ad level exists. Otherwise it buys that level for its price
    /// and swaps the buttons only if SubMoney succeeds.
    /// </summary>
    public void PressUpgradeSmallAdsButton()
    {
        if (!CandyStoreManager.instance.IsThereNextSmallAdsLevel())
        {
            return;
        }

        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextSmallAdsLevelPrice(), true))
        {
            CandyStoreManager.instance.ActiveSmallAds();
            ActiveSmallAdsButton.SetActive(false);
            DeActiveSmallAdsButton.SetActive(true);
        }
    }
    /// <summary>
    /// Reverts the small ad and resets its timer and index. Exceptions are swallowed, so any steps
    /// after the one that threw are skipped.
    /// </summary>
    public void CancelUpgradeSmallAdsButton()
    {
        try
        {
            CandyStoreManager.instance.UnActiveSmallAds();
            CandyStoreManager.instance.ActiveBeforeSmallAds();
            ActiveSmallAdsButton.SetActive(true);
            DeActiveSmallAdsButton.SetActive(false);
            currentTimeForSmallAds = 0;
            CandyStoreManager.instance.currentSmallAdsIndex = -1;
        }
        catch
        {

        }
    }

    /// <summary>
    /// Big ad counterpart of PressUpgradeSmallAdsButton, priced by GetNextBigAdsLevelPrice.
    /// </summary>
    public void PressUpgradeBigAdsButton()
    {
        if (!CandyStoreManager.instance.IsThereNextBigAdsLevel())
        {
            return;
        }

        if (MoneyManager.instance.SubMoney(CandyStoreManager.instance.GetNextBigAdsLevelPrice(), true))
        {
            CandyStoreManager.instance.ActiveBigAds();
            ActiveBigAdsButton.SetActive(false);
            DeActiveBigAdsButton.SetActive(true);
        }
    }

    /// <summary>
    /// Big ad counterpart of CancelUpgradeSmallAdsButton, resetting currentTimeForBigAds and
    /// currentBigAdsIndex.
    /// </summary>
    public void CancelUpgradeBigAdsButton()
    {
        try
        {
            CandyStoreManager.instance.UnActiveBigAds();
            CandyStoreManager.instance.ActiveBeforeBigAds();
            ActiveBigAdsButton.SetActive(true);
            DeActiveBigAdsButton.SetActive(false);
            currentTimeForBigAds = 0;
            CandyStoreManager.instance.currentBigAdsIndex = -1;
        }
        catch
        {

        }
    }
}
