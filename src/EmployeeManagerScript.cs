/*
 * Single-instance registry of spawn points and slot lists for restockers and storage managers.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmployeeManagerScript : MonoBehaviour
{
    public static EmployeeManagerScript instance;

    public List<Transform> RestockerPos = new List<Transform>();
    public List<Transform> StorageManagerPos = new List<Transform>();



    /// <summary>
    /// The 2 is a capacity, not a count, so the list starts empty unless filled in the Inspector,
    /// and the Add methods need an existing slot at their index.
    /// </summary>
    public List<GameObject> currentRestockersInMap = new List<GameObject>(2);
    public List<GameObject> currentStorageManagerInMap = new List<GameObject>(2);

    private void Awake()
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

    public void RemoveReStocker(GameObject re)
    {
        // Only destroys the object; its slot in the list keeps the destroyed reference.
        Destroy(re);
    }
    public void RemoveStorageManager(GameObject re)
    {
        Destroy(re);
    }

    public void AddReStocker(GameObject re, int index)
    {
        currentRestockersInMap[index] = re;
    }

    public void AddStorageManager(GameObject re, int index)
    {
        currentStorageManagerInMap[index] = re;
    }
}
