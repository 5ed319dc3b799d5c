/*
 * Groups a storage shelf's slots, build flag and the shelfPoint workers walk to. IsShelfEmpty is
 * true only when no slot holds a box, and also for an empty Slots list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StorageShelfScript : MonoBehaviour
{
    public List<GameObject> Slots;

    [Header("----")]
    public bool isTheShelfBuilded = false;

    public GameObject shelfPoint;

    public bool IsShelfEmpty()
    {
        foreach (var slot in Slots)
        {
            if (!slot.GetComponent<StorageShelfSlot>().IsSlotEmpty())
            {
                return false;
            }
        }

        return true;
    }
}
