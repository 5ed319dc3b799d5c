/*
 * Lends a one-time cash bag and collects it back in daily instalments. GetCashBag picks an amount,
 * a daily repayment and a money threshold from three parallel tables by size. It then credits the
 * amount and starts the timer in Update. Every 24 real minutes one instalment is taken, but only
 * when the player's money exceeds the threshold. PayAll settles the rest at once, and RefreshUI
 * shows the borrowed and remaining amounts.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class BankScript : MonoBehaviour
{
    public static BankScript instance;
    /// <summary>
    /// Three parallel tables indexed by bag size 0 to 2, filled in Awake.
    /// </summary>
    List<float> amountList = new List<float>();
    List<float> refEachDayList = new List<float>();
    List<float> minAmountForRefoundList = new List<float>();

    public TMP_Text currentCashBagUI;
    public TMP_Text remainingCashBagUI;

    public bool isHaveBag;
    public float currentCashBag;
    public float remainingAmount;
    public float refundEachDay;
    public float minAmountForRef;

    public float time;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;

            amountList.Clear();
            amountList.Add(50);
            amountList.Add(200);
            amountList.Add(500);

            refEachDayList.Clear();
            refEachDayList.Add(10);
            refEachDayList.Add(20);
            refEachDayList.Add(50);

            minAmountForRefoundList.Clear();
            minAmountForRefoundList.Add(50);
            minAmountForRefoundList.Add(100);
            minAmountForRefoundList.Add(200);

            RefreshUI();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {
        if (isHaveBag)
        {
            time += Time.deltaTime / 60f;
            // The timer is reset even when the threshold check below fails, so that period's
            // instalment is skipped rather than retried.
            if (time > 24)
            {
                time = 0;
                if (minAmountForRef < MoneyManager.instance.GetMoney())
                {
                    // Example for size 1: 200 is borrowed at 20 per period, so ten instalments
                    // bring remainingAmount to 0. A remainder smaller than one instalment is taken
                    // whole.
                    if (remainingAmount >= refundEachDay)
                    {
                        remainingAmount -= refundEachDay;
                        MoneyManager.instance.SubMoney(refundEachDay, true);
                    }
                    else
                    {
                        MoneyManager.instance.SubMoney(remainingAmount, true);
                        remainingAmount = 0f;
                    }

                    // Clearing every bag field lets GetCashBag lend again.
                    if (remainingAmount == 0)
                    {
                        isHaveBag = false;
                        currentCashBag = 0f;
                        remainingAmount = 0f;
                        refundEachDay = 0f;
                        minAmountForRef = 0f;
                    }

                    RefreshUI();
                }
            }
        }
    }


    /// <summary>
    /// size must be 0, 1 or 2; any other value makes the list index throw. A second bag is refused
    /// while one is outstanding.
    /// </summary>
    public void GetCashBag(int size)
    {
        float amount = amountList[size];
        float ref_each_day = refEachDayList[size];
        float min_amount_for_refound = minAmountForRefoundList[size];

        if (!isHaveBag)
        {
            MoneyManager.instance.AddMoney(amount, true);
            currentCashBag = amount;
            remainingAmount = amount;
            refundEachDay = ref_each_day;
            minAmountForRef = min_amount_for_refound;
            isHaveBag = true;
            RefreshUI();
        }
        else
        {
            ToastManager.instance.RunToast("You already have a Cash Bag");
        }
    }

    /// <summary>
    /// Settles the remaining amount in one charge. If SubMoney fails, nothing changes and the daily
    /// instalments continue.
    /// </summary>
    public void PayAll()
    {
        if (isHaveBag)
        {
            //You need pay all
            if (MoneyManager.instance.SubMoney(remainingAmount, true))
            {
                isHaveBag = false;
                currentCashBag = 0f;
                remainingAmount = 0f;
                refundEachDay = 0f;
                minAmountForRef = 0f;
                time = 0;

                RefreshUI();
            }
        }
    }

    public void RefreshUI()
    {
        currentCashBagUI.text = currentCashBag.ToString();
        remainingCashBagUI.text = remainingAmount.ToString();
    }
}
