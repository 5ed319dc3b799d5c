/*
 * Manages one shop shelf slot that holds a single item type at a time. Items are named type-ID.
 * The type picks a child of arrays whose own children are positions, each holding at most one
 * item. That child becomes currentItemInSlotType, and the ID is kept in currentItemSlotId. Placing
 * fills the first empty position and taking empties the last filled one, with the price banner's
 * count refreshed after each move. RefreshCurrentItemInSlotType clears the type once every
 * position is empty, which makes IsSlotEmpty true again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShelfSlot : MonoBehaviour
{
    [Header("Elemants")]
    [SerializeField] GameObject priceBanner;
    public GameObject imgBanner;
    [SerializeField] GameObject arrays;

    [Space(30)]
    [Header("Don't Fill This")]
    [SerializeField] GameObject currentItemInSlotType;
    [SerializeField] int currentItemSlotId;

    public void SetItemInThisSlot(GameObject item)
    {
        if (item == null)
        {
            return;
        }

        // Placement is refused silently unless the ShelfScript two levels up is marked built.
        if(!transform.parent.parent.GetComponent<ShelfScript>().isTheShelfBuilded)
        {
            return;
        }

        try
        {

            // For a name such as "Juice-4", type is "Juice" and ID is 4. A name without a dash, or
            // with a non-numeric second part, throws and ends in the outer catch with the
            // placement toast.
            string type = item.name.Split("-")[0];
            int ID=int.Parse(item.name.Split("-")[1]);

            if (IsSlotEmpty())
            {
                // An empty slot accepts any type that arrays has a child for. An unknown type
                // makes GetArrayOfPositionsTarget return null, and the .gameObject access throws
                // into the outer catch.
                SetCurrentItem(GetArrayOfPositionsTarget(type).gameObject,ID);

                Transform a = GetEmptySmallSlot();
                if (a != null)
                {
                    item.GetComponent<ItemScript>().TransferItemTo(a);
                    RefreshNumberOfItemOnSlot();
                }
            }
            else
            {
                // A slot that already has a type takes only the same type and ID. Any other item
                // is ignored here without a toast.
                if(IsThisItemAllowedNow(type, ID))
                {
                    Transform a = GetEmptySmallSlot();
                    if (a != null)
                    {

                        try
                        {
                            // A matching placement while the tutorial's check index is 4 advances
                            // it to 5. The empty catch keeps tutorial errors from stopping the
                            // placement.
                            if (TutorialManager.instance != null)
                            {
                                if (TutorialManager.instance.indexTutorialToCheck == 4)
                                {
                                    TutorialManager.instance.FillTutorial("Dispose of the cardboard by pressing 'E' on the trash");
                                    TutorialManager.instance.checkFromBanner = true;
                                    TutorialManager.instance.indexTutorialToCheck = 5;
                                }
                            }
                        }
                        catch { }
                        
                        item.GetComponent<ItemScript>().TransferItemTo(a);
                        RefreshNumberOfItemOnSlot();
                    }
                    else
                    {
                        ToastManager.instance.RunToast("The shelf is full");
                    }
                }
            }

            try
            {
                // Runs after either branch, so the banner image follows the current type even when
                // the item was ignored. With no type set, the access throws and the empty catch
                // skips it.
                string imgId = currentItemInSlotType.name + "-" + currentItemSlotId.ToString();
                imgBanner.GetComponent<ImgBannerScript>().SetImage(imgId);
            }
            catch { }

        }
        catch (System.Exception e)
        {
            Debug.LogWarning("This item cannot be placed here! " + e);
            ToastManager.instance.RunToast("This item cannot be placed here");
        }
    }

    /// <summary>
    /// Restores a slot from saved data: itemID uses the type-ID form, and count new prefab
    /// instances are parented into successive empty positions. If count exceeds the positions,
    /// GetEmptySmallSlot returns null and the next access throws. The catch logs it, and the items
    /// already created stay, but the count and image refresh are skipped.
    /// </summary>
    public void FillItemsInSlot_Save(string itemID, int count, string imgId)
    {
        try
        {
           
            string type = itemID.Split("-")[0];
            int ID = int.Parse(itemID.Split("-")[1]);

            SetCurrentItem(GetArrayOfPositionsTarget(type).gameObject, ID);

            string currentType = type + "-" + ID.ToString();

            for (int i = 0; i < count; i++)
            {
                Transform a = GetEmptySmallSlot();

                Instantiate(PrefabScriptManager.instance.GetItemPrefab(currentType),
                                        a.position,
                                        a.rotation,
                                        a);
            }
            RefreshNumberOfItemOnSlot();
            imgBanner.GetComponent<ImgBannerScript>().SetImage(imgId);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    

    /// <summary>
    /// Moves the item GetItemWillTransferToOut picks into slot, but only when slot's parent is
    /// named like the current type and ID matches. A null or mismatched slot returns early.
    /// Otherwise RefreshCurrentItemInSlotType clears the slot if it is now empty.
    /// </summary>
    public void GetItemFromThisSlot(GameObject slot, int ID)
    {
        try
        {
            var target = GetItemWillTransferToOut();

            if (target != null)
            {

                if (slot == null || !IsThisSlotAllowToTakeItem(slot.transform.parent.name, ID))
                {
                    return;
                }

               
                target.transform.GetComponent<ItemScript>().TransferItemTo(slot.transform);
                RefreshNumberOfItemOnSlot();
            }

            RefreshCurrentItemInSlotType();

        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    bool IsThisSlotAllowToTakeItem(string name,int ID)
    {

        if (currentItemInSlotType == null)
        {
            return false;
        }

        if (currentItemInSlotType.name == name && currentItemSlotId == ID)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Scans positions from last to first, so items leave in reverse of the fill order. With
    /// positions 0 and 1 filled, the item in position 1 goes first.
    /// </summary>
    public GameObject GetItemWillTransferToOut()
    {
        if(currentItemInSlotType==null)
        {
            return null;
        }

        for (int i = currentItemInSlotType.transform.childCount - 1; i >= 0; i--)
        {
            if (currentItemInSlotType.transform.GetChild(i).childCount == 1)
            {
                return currentItemInSlotType.transform.GetChild(i).GetChild(0).gameObject;
            }
        }

        return null;
    }

    public bool IsSlotEmpty()
    {
        if (currentItemInSlotType == null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Full means every position holds an item: with 6 positions, 5 items is not full and 6 is.
    /// </summary>
    public bool IsSlotFull()
    {
        if (currentItemInSlotType == null)
        {
            return false;
        }

        if(GetItemCountInSlot()< currentItemInSlotType.transform.childCount)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The final true is reached only when no type is set; SetItemInThisSlot calls this only for a
    /// slot that already has one.
    /// </summary>
    bool IsThisItemAllowedNow(string type,int ID)
    {
        if (currentItemInSlotType != null)
        {
            if (currentItemInSlotType.name == type && currentItemSlotId == ID)
            {
                return true;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Needs currentItemInSlotType set; each caller here sets or checks it first. Returns null when
    /// every position is taken.
    /// </summary>
    Transform GetEmptySmallSlot()
    {
        foreach(Transform item in currentItemInSlotType.transform)
        {
            if(item.childCount ==0)
            {
                return item;
            }
        }

        return null;
    }

    Transform GetArrayOfPositionsTarget(string type)
    {
        foreach(Transform item in arrays.transform)
        {
            if(item.name == type)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Any position still holding a child keeps the type. Only when all are empty is the type
    /// cleared, the ID set to -1 and the banner switched off.
    /// </summary>
    public void RefreshCurrentItemInSlotType()
    {
        if (currentItemInSlotType == null)
        {
            return;
        }

        foreach (Transform item in currentItemInSlotType.transform)
        {
            if (item.childCount > 0)
            {
                return;
            }
        }

        currentItemInSlotType = null;
        currentItemSlotId = -1;
        priceBanner.GetComponent<ShelfBannerPrice>().SetBannerOff();
    }

    /// <summary>
    /// The shown price comes from PrefabScriptManager, keyed by the same type-ID string used in
    /// item names.
    /// </summary>
    void SetCurrentItem(GameObject currentType,int currentID)
    {
        currentItemInSlotType = currentType;
        currentItemSlotId = currentID;

        string id =currentItemInSlotType.name + "-" + currentItemSlotId.ToString();

        priceBanner.GetComponent<ShelfBannerPrice>().SetBannerOn(PrefabScriptManager.instance.GetItemPrice(id).ToString());
    }

    /// <summary>
    /// Counts positions holding exactly one child and shows that against the number of positions,
    /// for example 3 of 8.
    /// </summary>
    public void RefreshNumberOfItemOnSlot()
    {
        if(currentItemInSlotType == null)
        {
            return;
        }
        int count = 0;
        foreach (Transform item in currentItemInSlotType.transform)
        {
            if(item.childCount==1)
            {
                count += 1;
            }

        }

        priceBanner.GetComponent<ShelfBannerPrice>().SetRemainingItemCount(count, currentItemInSlotType.transform.childCount);
    }

    public string GetCurrentType()
    {
        return currentItemInSlotType.name;
    }

    public GameObject GetCurrentObjectType_Array()
    {
        return currentItemInSlotType;
    }

    public int GetCurrentID()
    {
        return currentItemSlotId;
    }

    public int GetItemCountInSlot()
    {
        if (currentItemInSlotType == null)
        {
            return 0;
        }

        int count = 0;
        foreach (Transform item in currentItemInSlotType.transform)
        {
            if (item.childCount == 1)
            {
                count += 1;
            }
        }

        return count;
    }

    /// <summary>
    /// Writes only the price text and leaves the banner's state and count as they are; needs a type
    /// set.
    /// </summary>
    public void RefreshSlotBanner()
    {
        priceBanner.GetComponent<ShelfBannerPrice>().priceText.text = PrefabScriptManager.instance.
            GetItemPrice(currentItemInSlotType.name+"-"+currentItemSlotId.ToString()).ToString();
    }

    /// <summary>
    /// Rebuilds the type from the scene: it takes the first child of arrays whose first position
    /// holds an item, then reads the ID from that item's type-ID name. Only the first position of
    /// each child is checked.
    /// </summary>
    void RefreshWhatInSlotFromScene()
    {
        foreach (Transform item in arrays.transform)
        {
            if (item.GetChild(0).childCount!=0)
            {

                int id =int.Parse(item.GetChild(0).GetChild(0).name.Split("-")[1]);
                currentItemInSlotType = item.gameObject;
                currentItemSlotId = id;

                priceBanner.GetComponent<ShelfBannerPrice>().SetBannerOn(PrefabScriptManager.instance.
                    GetItemPrice(item.GetChild(0).GetChild(0).name).ToString());
                RefreshNumberOfItemOnSlot();
                return;
            }
        }
    }
}
