/*
 * Models a carried cardboard box whose slot groups hold item objects, one child per slot.
 * currentItemsInBoxType points to the group in use and currentItemsInBoxID to its item number, and
 * together they form the "type-ID" key used for prefabs, images and capacity. Items move to or
 * from a shelf slot hit by a ray from the player camera, or a slot passed in directly, and only
 * while the box is open. After each transfer the Refresh methods clear the type once the group
 * empties, then update the icon images and the count text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class CardboardScript : MonoBehaviour
{
    [HeaderAttribute("For Test")]
    public string Name;

    [HeaderAttribute("Array Of Item Slots")]
    public List<GameObject> arrayOfItemSlots;

    [HeaderAttribute("Slots Layer")]
    [SerializeField] private LayerMask slotsLayer;

    [HeaderAttribute("Counter")]
    public TMP_Text counterTextBox;

    [SpaceAttribute(20)][HeaderAttribute("Dont Fill This")]
    [SerializeField] private List<Image> currentItemImage;
    /// <summary>
    /// Null means the box is empty; IsBoxEmpty tests only this.
    /// </summary>
    [SerializeField] private GameObject currentItemsInBoxType;
    /// <summary>
    /// Set to -1 when the box empties.
    /// </summary>
    [SerializeField] private int currentItemsInBoxID;

    [SpaceAttribute(20)]
    [SerializeField] private Animation boxAnimation;

    private Vector3 start;
    private Vector3 direction;
    private RaycastHit hit;

    /// <summary>
    /// Starts true so the toggle in Start closes the box on spawn.
    /// </summary>
    public bool isOpen = true;
    private void Start()
    {
        OpenCloseBox();
    }
    public void OpenCloseBox()
    {
        // Calls made while an open or close clip is playing are ignored, so isOpen can't change
        // until the clip finishes.
        if (boxAnimation.isPlaying)
        {
            return;
        }

        if (isOpen)
        {
            isOpen = false;
            boxAnimation.Play("Close");
            StartCoroutine(HidenItemInBox());
            Debug.Log("Hi Minotec");
        }
        else
        {
            isOpen = true;
            boxAnimation.Play("Open");
            if (currentItemsInBoxType != null)
            {
                currentItemsInBoxType.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Hides the current group half a second after the close clip starts; the type may have been
    /// cleared in the meantime, hence the null check.
    /// </summary>
    private IEnumerator HidenItemInBox()
    {
        yield return new WaitForSeconds(0.5f);
        if (currentItemsInBoxType != null)
        {
            currentItemsInBoxType.SetActive(false);
        }
    }
    /// <summary>
    /// Expects id as "type-number", e.g. "Soap-03": the number parses to 3 and the key is rebuilt
    /// as "Soap-3", dropping leading zeros. If a group named Soap exists, one prefab copy goes into
    /// every slot of it; if none matches, nothing happens. Any exception from parsing or
    /// instantiating is logged, not thrown.
    /// </summary>
    public void FillCardboardWithSomeItemsOnCreate(string id)
    {
        try
        {
            string type = id.Split("-")[0];
            int typeID = int.Parse(id.Split("-")[1]);

            id = type + "-" + typeID;

            GameObject targetArray = GetTargetArray(type);

            if (targetArray != null)
            {
                currentItemsInBoxType = targetArray;

                currentItemsInBoxID = typeID;

                //Get Items By ID
                GameObject prefabItemLoaded = PrefabScriptManager.instance.GetItemPrefab(id);

                // Create New Items
                foreach (Transform targetSlotInCardboard in targetArray.transform)
                {
                    GameObject prefabItem = Instantiate(prefabItemLoaded, targetSlotInCardboard.transform.position, targetSlotInCardboard.transform.rotation);
                    prefabItem.name = id;
                    // Parenting the copy under its slot is what makes that slot count as filled
                    // (childCount 1) everywhere else.
                    prefabItem.transform.parent = targetSlotInCardboard;
                }

                RefreshCurrentItemImage();

                RefreshItemCounterText();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(Name + (currentItemsInBoxType != null ? currentItemsInBoxType.name : "") + "-" + currentItemsInBoxID + e);
        }
    }
    /// <summary>
    /// Returns the first slot group whose name equals type, or null.
    /// </summary>
    private GameObject GetTargetArray (string type)
    {
        //Get array of same type
        foreach(var targetArray in arrayOfItemSlots)
        {

            if (targetArray.name == type)
            {
                return targetArray;
            }
        }

        return null;
    }
    /// <summary>
    /// Moves one item from the box into the shelf slot under the camera ray, if the box is open and
    /// not empty.
    /// </summary>
    public void PutInTheShelfSlot()
    {
        if (IsBoxEmpty() || !isOpen)
        {
            return;
        }

        start = PlayerBody.instance.GetPlayerCamera().transform.position;
        direction = PlayerBody.instance.GetPlayerCamera().transform.forward;

        if (Physics.Raycast(start, direction, out hit, PlayerBody.instance.GetRaycastDistance(), slotsLayer))
        {
            try
            {
                // A hit object without ShelfSlot throws here; the error is only logged and the
                // refreshes below still run.
                hit.transform.GetComponent<ShelfSlot>().SetItemInThisSlot(GetTheItemNeedTransferIt());
            } catch(Exception e)
            {
                Debug.LogError(e);
            }
            
            // Runs first so an emptied box is reset to no type before the image and counter read
            // it.
            RefreshCurrentItemInSlotType();
            RefreshCurrentItemImage();
            RefreshItemCounterText();
        } 
    }
    /// <summary>
    /// Same transfer as PutInTheShelfSlot, but into a slot passed in instead of a raycast hit.
    /// </summary>
    public void PutInTheShelfSlot_ReStocker(GameObject slot)
    {
        if (IsBoxEmpty() || !isOpen)
            return;
        if (slot.GetComponent<ShelfSlot>() != null)
        {
            try
            {
                slot.transform.GetComponent<ShelfSlot>().SetItemInThisSlot(GetTheItemNeedTransferIt());
            } catch (Exception e)
            {
                Debug.LogError(e);
            }
            
            RefreshCurrentItemInSlotType();
            RefreshCurrentItemImage();
            RefreshItemCounterText();
        }
    }

    /// <summary>
    /// Pulls one item from the aimed-at shelf slot into the box's next free slot, if the box is
    /// open and not full.
    /// </summary>
    public void FillTheCardboardSlotFromShelf()
    {

        if (IsBoxFull() || !isOpen)
        {
            return;
        }

        start = PlayerBody.instance.GetPlayerCamera().transform.position;
        direction = PlayerBody.instance.GetPlayerCamera().transform.forward;

        if (Physics.Raycast(start, direction, out hit, PlayerBody.instance.GetRaycastDistance(), slotsLayer))
        {
            // If shelf slot is empty then skip
            if (hit.transform.GetComponent<ShelfSlot>().IsSlotEmpty())
            {
                return;
            }

            // Set target if box empty
            if (currentItemsInBoxType == null)
            {
                currentItemsInBoxType = GetTargetArray(hit.transform.GetComponent<ShelfSlot>().GetCurrentType());
                currentItemsInBoxID = hit.transform.GetComponent<ShelfSlot>().GetCurrentID();
                RefreshCurrentItemImage();
            }

            try
            {
                // If no group matched the shelf's type, the box stays typeless and a null slot is
                // passed.
                hit.transform.GetComponent<ShelfSlot>().GetItemFromThisSlot(GetNextEmptySlot(), currentItemsInBoxID);
                RefreshItemCounterText();
            } catch(Exception e)
            {
                Debug.LogError(e);
            }
        }
    }
    public bool IsBoxEmpty()
    {
        if (currentItemsInBoxType == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A typeless box counts as not full; otherwise it is full only when every slot has a child.
    /// </summary>
    private bool IsBoxFull()
    {

        if (currentItemsInBoxType == null)
        {
            return false;
        }

        foreach (Transform csLoop in currentItemsInBoxType.transform)
        {
            if (csLoop.childCount == 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Scans from the last slot backwards, so slots fill from the end; with 6 slots and slots 4 and
    /// 5 filled, index 3 is returned.
    /// </summary>
    private GameObject GetNextEmptySlot()
    {
        if(currentItemsInBoxType == null)
        {
            return null;
        }

        for (int i = currentItemsInBoxType.transform.childCount - 1; i >= 0; i--)
        {
            if(currentItemsInBoxType.transform.GetChild(i).childCount == 0)
            {
                return currentItemsInBoxType.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }
    /// <summary>
    /// Takes from the first slot holding exactly one child, so items leave from the front while
    /// filling goes from the back.
    /// </summary>
    private GameObject GetTheItemNeedTransferIt()
    {
        if (currentItemsInBoxType != null)
        {
            foreach (Transform csLoop in currentItemsInBoxType.transform)
            {
                if (csLoop.childCount == 1)
                {
                    return csLoop.transform.GetChild(0).gameObject;
                }
            }
        }
        return null;
    }
    public void SetCurrentItemsInBoxType(GameObject current)
    {
        currentItemsInBoxType = current;
    }

    /// <summary>
    /// Clears the type and sets the ID to -1 once no slot has a child, so IsBoxEmpty and the
    /// refreshes see an empty box.
    /// </summary>
    private void RefreshCurrentItemInSlotType()
    {
        if (currentItemsInBoxType == null)
        {
            return;
        }

        foreach (Transform csLoop in currentItemsInBoxType.transform)
        {
            if (csLoop.childCount > 0)
            {
                return;
            }
        }

        currentItemsInBoxType = null;
        currentItemsInBoxID = -1;
    }
    /// <summary>
    /// Every image gets the same sprite for the current key; if the lookup throws, all images are
    /// hidden and the error is logged.
    /// </summary>
    public void RefreshCurrentItemImage()
    {
        try
        {
            if (currentItemsInBoxType == null)
            {
                foreach (var image in currentItemImage)
                {
                    image.enabled = false;
                }
            }
            else
            {
                foreach (var image in currentItemImage)
                {
                    image.enabled = true;
                    image.sprite = ImageScriptManager.instance.GetItemImage(currentItemsInBoxType.name + "-" + currentItemsInBoxID);
                }
            }
        }
        catch(Exception e)
        {
            foreach (var image in currentItemImage)
            {
                image.enabled = false;
            }
            Debug.LogError(e);
        }


    }
    /// <summary>
    /// Shows "filled/capacity", e.g. 4 items in a box of 12 reads "4/12", with capacity looked up
    /// by key. Any exception is swallowed, leaving the previous text shown.
    /// </summary>
    public void RefreshItemCounterText()
    {
        if(currentItemsInBoxType == null)
        {
            counterTextBox.enabled = false;
            return;
        }

        try
        {
            counterTextBox.enabled = true;
            string itemNameSect = currentItemsInBoxType.name + "-" + currentItemsInBoxID;
            counterTextBox.text = GetCountItem_SAVE() + "/" + PrefabScriptManager.instance.GetItemCountInCardboard(itemNameSect);
          
        }
        catch
        {
        }
    }

    /// <summary>
    /// Restores a saved box with the same key parsing as FillCardboardWithSomeItemsOnCreate, but
    /// fills only the last count slots: 12 slots and count 4 fill indexes 8 to 11, matching the
    /// back-to-front order of GetNextEmptySlot. A count larger than the slot count makes GetChild
    /// fail, which is caught and logged.
    /// </summary>
    public void FillCardboardWithSomeItemsOnCreate_SAVE(string id, int count)
    {
        try
        {
            string type = id.Split("-")[0];
            int typeID = int.Parse(id.Split("-")[1]);

            id = type + "-" + typeID;

            GameObject targetArray = GetTargetArray(type);

            if (targetArray != null)
            {
                currentItemsInBoxType = targetArray;

                currentItemsInBoxID = typeID;

                //Get Items By ID
                GameObject prefabItemLoaded = PrefabScriptManager.instance.GetItemPrefab(id);

                // Create New Items
                for (int i = targetArray.transform.childCount - count; i < targetArray.transform.childCount; i++)
                {
                    GameObject prefabItem = Instantiate(prefabItemLoaded, targetArray.transform.GetChild(i).transform.position, targetArray.transform.GetChild(i).transform.rotation);
                    prefabItem.name = id;

                    prefabItem.transform.parent = targetArray.transform.GetChild(i);
                }

                RefreshCurrentItemImage();

                RefreshItemCounterText();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(Name + (currentItemsInBoxType != null ? currentItemsInBoxType.name : "") + "-" + currentItemsInBoxID + e);
        }
    }
    /// <summary>
    /// Counts slots holding exactly one child; 0 for a typeless box.
    /// </summary>
    public int GetCountItem_SAVE()
    {
        if(currentItemsInBoxType == null)
        {
            return 0;
        }

        int count = 0;
        foreach (Transform csLoop in currentItemsInBoxType.transform)
        {
            if(csLoop.childCount == 1)
            {
                count ++;
            }
        }
        return count;
    }

    /// <summary>
    /// Returns the "type-ID" key used for saving, or null when the box is empty.
    /// </summary>
    public string GetCurrentItemID_SAVE()
    {
        if(currentItemsInBoxType == null)
        {
            return null;
        }
        return currentItemsInBoxType.name + "-" + currentItemsInBoxID;
    }

}
