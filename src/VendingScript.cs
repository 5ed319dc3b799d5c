/*
 * Runs a vending machine whose stock is the set of active child items under the tier transforms,
 * counted by currentItemsCountInVending. GetItem shuffles the tiers and clones the first active
 * item at dropPlace. It then hides the original, decrements the count and adds moneyForOneItem to
 * vMoney, which CollectMoney later moves to MoneyManager. RefillVending charges for the missing
 * share and shows every item again, and FillVending_SAVE restores a saved count. Start must run
 * first to cache the Animator.
 */
using System.Collections.Generic;
using UnityEngine;

public class VendingScript : MonoBehaviour
{
    [Header("----")]
    public bool isTheShelfBuilded;
    /// <summary>
    /// The count is kept in step with visible items only by GetItem, RefillVending and
    /// FillVending_SAVE.
    /// </summary>
    public int maxItemsCountInVending = 102;
    public int currentItemsCountInVending = 102;
    public List<Transform> tiers;
    public float moneyForOneItem;
    [Header("Points")]
    public List<Transform> points;
    [Header("item drop place")]
    public Transform dropPlace;
    [Header("Money in Vending")]
    public float vMoney = 0;
    Animator animator;

    public AudioSource audioSource;
    public AudioClip TakeItemClip;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// Zero or negative counts both report empty.
    /// </summary>
    public bool IsVendingEmpty()
    {
        if (currentItemsCountInVending > 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public GameObject GetItem()
    {
        // The tiers are shuffled first, so the tier an item comes from varies; inside a tier,
        // children are scanned in hierarchy order.
        RandomizeCharacters();

        try
        {
            foreach (var t in tiers)
            {
                foreach (Transform item in t)
                {
                    if (item.gameObject.activeInHierarchy)
                    {

                        vMoney += moneyForOneItem;
                        GameObject newObjectsInstance;
                        // The clone is what the player gets; the original stays in its tier as a
                        // hidden slot that a refill shows again.
                        newObjectsInstance = Instantiate(item.gameObject);
                        newObjectsInstance.transform.parent = null;
                        audioSource.clip = TakeItemClip;
                        audioSource.Play();
                        newObjectsInstance.transform.position = dropPlace.position;
                        newObjectsInstance.transform.rotation = dropPlace.rotation;
                        try
                        {
                            // A failing animator call is ignored, so dispensing still finishes.
                            animator.SetTrigger("TakeVendingItem");
                        }
                        catch
                        {
                        }
                        currentItemsCountInVending--;
                        item.gameObject.SetActive(false);
                        try
                        {
                            // The panel is redrawn only while it is open, so its counts and money
                            // stay current.
                            if (PlayerUI.instance.vendingUI.activeInHierarchy)
                            {
                                PlayerUI.instance.vendingUI.GetComponent<VendingUIScript>().RefreshUI();
                            }
                        }
                        catch (System.Exception e)
                        {
                            Debug.LogError(e);
                        }
                        return newObjectsInstance;
                    }
                }
            }
            // Reached when no tier has an active item; the outer catch also yields null.
            return null;
        }
        catch
        {
            return null;

        }


    }

    public void PressToShowUI()
    {
        try
        {
            PlayerUI.instance.vendingUI.GetComponent<VendingUIScript>().TurnOnUI(transform.gameObject);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }
    public void RefillVending()
    {
        if (currentItemsCountInVending == maxItemsCountInVending)
        {
            // A full machine is never charged.
            return;
        }
        // Charge = full refill price minus the share already stocked, with the price looked up by
        // this object's name. For example, 51 of 102 items at a price of 200 gives 0.5 × 200 = 100
        // stocked and 200 − 100 = 100 to pay.
        float emptyPerFillPrice = ((float)currentItemsCountInVending / (float)maxItemsCountInVending) * (PrefabScriptManager.instance.GetRefillPrice(transform.name));
        emptyPerFillPrice = PrefabScriptManager.instance.GetRefillPrice(transform.name) - emptyPerFillPrice;

        if (MoneyManager.instance.SubMoney(emptyPerFillPrice, true))
        {

            // Stock changes only when SubMoney returns true.
            currentItemsCountInVending = maxItemsCountInVending;
            ActiveAllItems();
        }

    }
    void ActiveAllItems()
    {
        foreach (var t in tiers)
        {
            foreach (Transform item in t)
            {
                item.gameObject.SetActive(true);
            }
        }
    }

    public void CollectMoney()
    {
        // Returns early so AddMoney is not called with zero.
        if (vMoney == 0)
        {
            return;
        }
        MoneyManager.instance.AddMoney(vMoney, true);
        vMoney = 0;
    }

    /// <summary>
    /// Hides every item, shuffles the tiers, then shows the first itemsCount children in shuffled
    /// order. With itemsCount 3, children 1 to 3 are shown and the fourth finds count 4 &gt; 3 and
    /// returns. With 0, every item stays hidden.
    /// </summary>
    public void FillVending_SAVE(int itemsCount)
    {
        foreach (var t in tiers)
        {


            foreach (Transform item in t)
            {

                item.gameObject.SetActive(false);
            }
        }
        RandomizeCharacters();
        int count = 1;
        currentItemsCountInVending = itemsCount;
        foreach (var t in tiers)
        {
            foreach (Transform item in t)
            {

                if (count > itemsCount)
                {
                    return;
                }
                item.gameObject.SetActive(true);
                count++;
            }
        }

    }

    /// <summary>
    /// Swaps each index with a random index in [0, Count), reordering the tiers list in place.
    /// </summary>
    void RandomizeCharacters()
    {
        for (int i = 0; i < tiers.Count; i++)
        {
            var k = UnityEngine.Random.Range(0, tiers.Count);
            Transform tempItem = tiers[i];
            tiers[i] = tiers[k];
            tiers[k] = tempItem;
        }
    }
}
