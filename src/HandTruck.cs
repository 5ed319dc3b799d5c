/*
 * Keeps a single HandTruck, with any later copy destroying itself, and reports whether every slot
 * GameObject in Slots holds no cardboard; an empty Slots list counts as empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class HandTruck : MonoBehaviour
{
    public static HandTruck Instance;
    public List<GameObject> Slots;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public bool IsShelfEmpty()
    {
        foreach (GameObject _Slot in Slots)
        {
            if (!_Slot.GetComponent<HandTruckSlot>().IsHandTruckSlotEmpty())
            {
                return false;
            }
        }
        return true;
    }

}
