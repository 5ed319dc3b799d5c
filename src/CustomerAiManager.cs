/*
 * Keeps one shared registry of the shelves, vending machines, storage shelves and cardboard the
 * store owns, spawns customers on a timer, and gives them routes and shopping targets. Awake
 * claims the static instance, builds the list of shelf and vending points and starts the spawn
 * loop. Later AddNewShelfOnArray calls rebuild that point list. Each spawned customer walks the
 * next path in rotation, uses the next prefab in a shuffled rotation, and calls GetNextTargetPoint
 * to find a stocked point. CustomersInTheMap is shared with customers, which remove themselves
 * when they leave the map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CustomerAiManager : MonoBehaviour
{
    [Header("Shelves")]
    public List<GameObject> ShelvesOwned;
    [Header("Vending")]
    public List<GameObject> VendingOwned;
    [Header("Storage Shelves")]
    public List<GameObject> StorageShelvesOwned;
    [Header("Cardboard")]
    public List<GameObject> CardboardOwned;
    [Space(15)]
    [Header("Curren Customer In The Map")]
    public List<GameObject> CustomersInTheMap;
    [Header("Paths")]
    public List<Transform> Paths;
    [Header("Characters Prefabs")]
    public List<GameObject> CharactersPrefab;
    [Header("Time Between Spawn Customer And Another")]
    public float spawnTime;
    /// <summary>
    /// The first manager to wake is kept; any later one destroys its own GameObject in Awake.
    /// </summary>
    public static CustomerAiManager instance;
    /// <summary>
    /// Position in the shuffled prefab list; wraps back to 0 after the last prefab.
    /// </summary>
    int characterIndex;
    /// <summary>
    /// Rebuilt by RefreshShelfPointArray and reshuffled on every GetNextTargetPoint call.
    /// </summary>
    List<Transform> allAvilablePoints = new List<Transform>();
    int indexOfPointTargetNow = -1;
    /// <summary>
    /// Starts at 0 and is incremented before use. With 3 paths the order is Paths[1], Paths[2],
    /// Paths[0], Paths[1] and so on.
    /// </summary>
    int indexOfPath;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            // Points are gathered before the spawn loop starts, so every customer spawned
            // afterwards can be given a target.
            RefreshShelfPointArray();
            StartSpawnCustomers();
        }
        else
        {
            Destroy(gameObject);
        }
    }
    public void StartSpawnCustomers()
    {
        RandomizeCharacters();
        StartCoroutine(SpawnCustomersLoop());
    }
    IEnumerator SpawnCustomersLoop()
    {
        while (true)
        {
            // The wait comes first, so the first customer appears spawnTime seconds after start.
            // While 60 customers are present, a tick spawns nothing but the loop keeps running.
            yield return new WaitForSeconds(spawnTime);
            if (CustomersInTheMap.Count < 60)
            {
                Transform path = GetNextPath();
                // Each customer is created at the path's first child, with that child's rotation,
                // and parented under this manager.
                GameObject customer = Instantiate(CharactersPrefab[characterIndex], path.GetChild(0).position, path.GetChild(0).rotation, transform);
                customer.GetComponent<CustomerScript>().StartWalk(path);
                CustomersInTheMap.Add(customer);
                // With 4 prefabs the index goes 0, 1, 2, 3, 0.
                characterIndex++;
                if (characterIndex >= CharactersPrefab.Count)
                {
                    characterIndex = 0;
                }
            }
        }
    }
    public Transform GetNextPath()
    {
        indexOfPath++;
        if (indexOfPath >= Paths.Count)
        {
            indexOfPath = 0;
        }
        return Paths[indexOfPath];
    }
    public Transform GetNextTargetPoint()
    {
        // The shuffle makes repeated calls return different stocked points. The loop returns the
        // first point whose shelf has any full slot or whose vending machine has any full entry,
        // and null if none qualifies. An exception thrown by a point is swallowed and that point
        // is skipped.
        RandomizePoints();
        for (int i = 0; i < allAvilablePoints.Count; i++)
        {
            try
            {
                if (allAvilablePoints[i].GetComponent<ShelfPointScript>() != null && allAvilablePoints[i].GetComponent<ShelfPointScript>().IsAnySlotFull())
                {
                    return allAvilablePoints[i];
                }
                if (allAvilablePoints[i].GetComponent<VendingPointScript>() != null && allAvilablePoints[i].GetComponent<VendingPointScript>().IsVendingAnyFull())
                {
                    return allAvilablePoints[i];
                }
            }
            catch
            {
                
            }
        }
        return null;
    }
    public void AddNewShelfOnArray(GameObject shelf)
    {
        // The kind is read from the name text before the first "-", so "Shelf-3" goes to
        // ShelvesOwned. A name matching neither kind is not stored, but the point list is still
        // rebuilt.
        if (shelf.name.Split("-")[0] == "Shelf")
        {
            ShelvesOwned.Add(shelf);
        }
        else if (shelf.name.Split("-")[0] == "VendingMachine")
        {
            VendingOwned.Add(shelf);
        }

        RefreshShelfPointArray();
    }
    /// <summary>
    /// Storage shelves and cardboard are only recorded; they never add customer points.
    /// </summary>
    public void AddNewStorageShelfOnArray(GameObject shelf)
    {
        StorageShelvesOwned.Add(shelf);
    }
    public void AddNewCardboardOnArray(GameObject cardboard)
    {
        CardboardOwned.Add(cardboard);
    }
    public void RefreshShelfPointArray()
    {
        allAvilablePoints.Clear();
        for (int i = 0; i < ShelvesOwned.Count; i++)
        {
            // Only built shelves add points. A shelf that is built later contributes nothing until
            // the next refresh.
            if (ShelvesOwned[i].GetComponent<ShelfScript>().isTheShelfBuilded)
            {
                for (int j = 0; j < ShelvesOwned[i].GetComponent<ShelfScript>().points.Count; j++)
                {
                    allAvilablePoints.Add(ShelvesOwned[i].GetComponent<ShelfScript>().points[j]);
                }
            }
        }
        for (int i = 0; i < VendingOwned.Count; i++)
        {
            if (VendingOwned[i].GetComponent<VendingScript>().isTheShelfBuilded)
            {
                for (int j = 0; j < VendingOwned[i].GetComponent<VendingScript>().points.Count; j++)
                {
                    allAvilablePoints.Add(VendingOwned[i].GetComponent<VendingScript>().points[j]);
                }
            }
        }
        RandomizePoints();
    }
    void RandomizePoints()
    {
        // Swaps each position with a random position anywhere in the list.
        for (int i = 0; i < allAvilablePoints.Count; i++)
        {
            int index = Random.Range(0, allAvilablePoints.Count);
            Transform target = allAvilablePoints[i];
            allAvilablePoints[i] = allAvilablePoints[index];
            allAvilablePoints[index] = target;
        }
    }
    void RandomizeCharacters()
    {
        // Same swap shuffle for prefabs, run once when spawning starts.
        for (int i = 0; i < CharactersPrefab.Count; i++)
        {
            int index = Random.Range(0, CharactersPrefab.Count);
            GameObject target = CharactersPrefab[i];
            CharactersPrefab[i] = CharactersPrefab[index];
            CharactersPrefab[index] = target;
        }
    }



    public Transform GetCasherPoint()
    {
        return null;
    }
}
