/*
 * Holds a shop shelf's build flag, points and slots. IsTheShelfEmpty is true only when no slot has
 * an item type, and also when slots is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShelfScript : MonoBehaviour
{

    [Header("----")]
    public bool isTheShelfBuilded = false;
    [Header("Points")]
    public List<Transform> points;
    public List<GameObject> slots;

    public bool IsTheShelfEmpty()
    {
        foreach (var slot in slots)
        {
            if (!slot.GetComponent<ShelfSlot>().IsSlotEmpty())
            {
                return false;
            }
        }

        return true;
    }
}
