/*
 * Acts as the pickup point for a group of shelf slots. GetItemFromAnySlot shuffles Slots in place,
 * remembers the first slot that has an item type, and returns what that slot's
 * GetItemWillTransferToOut gives. RefreshSlot later updates that remembered slot's type and count
 * once the item has left.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShelfPointScript : MonoBehaviour
{
    [Header("Slots In Shelf That Depend On This Point")]
    public List<GameObject> Slots;

    /// <summary>
    /// Set only by a GetItemFromAnySlot call that found a non-empty slot, so RefreshSlot needs such
    /// a call first.
    /// </summary>
    Transform lastSlot;

    public GameObject GetItemFromAnySlot()
    {
        // The shuffle reorders the shared Slots list, so which non-empty slot is picked varies
        // from call to call.
        RandomizeSlots();

        foreach (GameObject item in Slots)
        {
            if (!item.GetComponent<ShelfSlot>().IsSlotEmpty())
            {
                lastSlot = item.transform;
                return item.GetComponent<ShelfSlot>().GetItemWillTransferToOut();
            }
        }
        return null;
    }

    public bool IsAnySlotFull()
    {
        foreach (GameObject item in Slots)
        {
            if (!item.GetComponent<ShelfSlot>().IsSlotEmpty())
            {
                return true;
            }
        }

        return false;
    }

    public void RefreshSlot()
    {
        lastSlot.GetComponent<ShelfSlot>().RefreshCurrentItemInSlotType();
        lastSlot.GetComponent<ShelfSlot>().RefreshNumberOfItemOnSlot();
    }

    void RandomizeSlots()
    {
        for (int i = 0; i < Slots.Count; i++)
        {
            int rnd = Random.Range(0, Slots.Count);
            var temp = Slots[i];
            Slots[i] = Slots[rnd];
            Slots[rnd] = temp;
        }
    }
}
