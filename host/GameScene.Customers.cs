/*
 * Builds the customer side of the scene: two pavement paths and two customer prefabs for the
 * spawner, the checkout counter with its queue and table item points, four vending machine prefabs
 * and their HUD panel, a pedestrian manager with its paths and prefabs, and the worker objects the
 * staff page hires. Like the other builders, it fills objects it does not create (customers,
 * casher, prefabs, hud, employeePage), either through fields or through Set calls that name a
 * member. BuildCustomers reads employeePage.CashierEmploymentBtn, so BuildStaff must have run
 * before it. MakeCashier is called from there.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The customers' part of "Game": their paths and prefabs, the checkout with its queue and table,
/// the vending machines and their panel, the passers-by, and the staff workers' objects.
/// </summary>
public static partial class GameScene
{
    /// <summary>Seconds for an item point's scan animation to reach its DestroyItem event.</summary>
    public const float ScanEventTime = 0.5f;

    static partial void BuildCustomers()
    {
        // Customers come along the pavement from either side, stop at the store's door and walk on.
        Transform paths = Make.Obj("CustomerPaths").transform;
        // Both paths run along z = -6 between x = -10 and x = 10, in opposite directions, and
        // share the FrontOfStoreDoor stop.
        customers.Paths = new List<Transform>
        {
            PavementPath("CustomerPath-0", paths, new Vector3(-10, 0, -6), new Vector3(10, 0, -6)),
            PavementPath("CustomerPath-1", paths, new Vector3(10, 0, -6), new Vector3(-10, 0, -6)),
        };
        // Two customer prefabs for the spawner, with a spawnTime of 15.
        customers.CharactersPrefab = new List<GameObject> { MakeCustomer(0), MakeCustomer(1) };
        customers.spawnTime = 15f;

        BuildCheckout();
        // Prices by list order: machines 0 and 1 charge 3, machine 2 charges 2, and machine 3
        // charges 1.5.
        prefabs.VendingsPrefab = new List<GameObject> { MakeVending(0, 3f), MakeVending(1, 3f), MakeVending(2, 2f), MakeVending(3, 1.5f) };
        BuildVendingUI();
        BuildPopulation();

        // An overlay on the staff page until level 2.
        GameObject levelLock = Make.Obj("StaffLevelLock", employeePage.CashierEmploymentBtn.transform.parent);
        var checker = levelLock.AddComponent<LevelChecker>();
        checker.lvl = 2;
        checker.lvlText = Make.Text("LevelText", levelLock.transform);
    }

    /// <summary>
    /// The three points are added in walking order: spawn, then the door stop, then the end.
    /// </summary>
    static Transform PavementPath(string name, Transform parent, Vector3 from, Vector3 to)
    {
        Transform path = Make.Add<Path>(name, parent).transform;
        Make.Obj("SpawnPoint", path, from);
        Make.Obj("FrontOfStoreDoor", path, new Vector3(0, 0, -1.5f));
        Make.Obj("EndPoint", path, to);
        return path;
    }

    static GameObject MakeCustomer(int index)
    {
        GameObject go = Make.Obj("Customer-" + index + "-Prefab");
        // Customers walk at 2, faster than pedestrians at 1.5 and slower than workers at 2.5.
        go.AddComponent<NavMeshAgent>().speed = 2f;
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>().loop = true;
        var customer = go.AddComponent<CustomerScript>();
        customer.handPoint = Make.Obj("HandPoint", go.transform, new Vector3(0.3f, 1f, 0.3f)).transform;
        // The bag starts hidden under the hand point, so it follows the hand once shown.
        customer.bag = Make.Obj("Bag", customer.handPoint, false);
        customer.headUI = Make.Obj("HeadUI", go.transform, new Vector3(0, 2.1f, 0)).transform;
        // Each mood gets its own two hidden images under the head UI.
        var emoji = customer.headUI.gameObject.AddComponent<EmojiUIScript>();
        emoji.happyEmpjis = Emojis("Happy", customer.headUI);
        emoji.sadEmpjis = Emojis("Sad", customer.headUI);
        emoji.expensiveEmpjis = Emojis("Expensive", customer.headUI);
        return Engine.MakePrefab(go);
    }

    /// <summary>
    /// Returns the transforms of two hidden images named mood + "Emoji-0" and mood + "Emoji-1".
    /// </summary>
    static List<Transform> Emojis(string mood, Transform headUI)
    {
        var list = new List<Transform>();
        for (int i = 0; i < 2; i++)
        {
            list.Add(Make.Add<Image>(mood + "Emoji-" + i, headUI, false).transform);
        }
        return list;
    }

    /// <summary>The checkout: the counter the player scans at from behind, the queue in front, the table's item points.</summary>
    static void BuildCheckout()
    {
        // The counter is the existing casher object, moved to (6, 0, 8) and turned 90 degrees. The
        // layer name must exist in the project, because NameToLayer returns -1 for an unknown
        // name.
        GameObject counter = casher.gameObject;
        counter.transform.position = new Vector3(6, 0, 8);
        counter.transform.rotation = Quaternion.Euler(0, 90, 0);
        counter.layer = LayerMask.NameToLayer("MovableDecorationCantSell");
        counter.AddComponent<BoxCollider>();
        Buildable(counter);

        casher.CasherPoint = new List<Transform>();
        // Five queue points stepping back one unit each: local z = -1.2 - i, so -1.2 for the first
        // customer and -5.2 for the last.
        for (int i = 0; i < 5; i++)
        {
            string name = i == 0 ? "FirstCustomerWhoMustAccounting" : "CasherPoint-" + i;
            casher.CasherPoint.Add(Make.Add<CasherPoint>(name, counter.transform).transform);
            casher.CasherPoint[i].localPosition = new Vector3(0, 0, -1.2f - i);
        }

        casher.itemPointOnTable = Make.Add<AccountingItemsOnTableScript>("ItemsOnTable", counter.transform).transform;
        casher.itemPointOnTable.localPosition = new Vector3(0, 0.7f, 0);
        for (int i = 0; i < 6; i++)
        {
            // Six points 0.25 apart, centred on the table: x = -0.625, -0.375, -0.125, 0.125,
            // 0.375 and 0.625. At scale 0.22, neighbours leave a 0.03 gap.
            GameObject point = Make.Obj("ItemPoint-" + i, casher.itemPointOnTable, new Vector3(-0.625f + 0.25f * i, 0, 0));
            point.tag = "AccountingOnTable";
            point.transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
            point.AddComponent<BoxCollider>();
            point.AddComponent<AudioSource>();
            var item = point.AddComponent<ItemOnTableScript>();
            item.Set("cashierScanner", Make.Clip("CashierScanner"));
            // The point holds nothing but the item it shows, so the scan effect sits on the point itself.
            item.particleSystem = point.AddComponent<ParticleSystem>();
            // The Transfer clip calls DestroyItem on the point at ScanEventTime, so the scanned
            // item is removed partway through the animation.
            point.AddComponent<Animator>().AddEvent("Transfer", ScanEventTime, "DestroyItem");
        }
        // The bag place sits to one side of the counter and the phone place to the other, both at
        // table height.
        casher.bagPlace = Make.Obj("BagPlace", counter.transform, new Vector3(0.9f, 0.55f, 0)).transform;
        casher.phonePlace = Make.Obj("PhonePlace", counter.transform, new Vector3(-0.9f, 0.55f, 0.3f)).transform;
    }

    /// <summary>What MoveDecorations needs on a movable object: the placement check and its canvas.</summary>
    static void Buildable(GameObject go)
    {
        // Kinematic means physics does not push the object around, while it still keeps a body for
        // its colliders.
        go.AddComponent<Rigidbody>().isKinematic = true;
        var check = go.AddComponent<PossibilityOfBuildScript>();
        // Only the Terrain layer is passed to the placement check, and its canvas with a State
        // image starts hidden.
        check.layers = LayerMask.GetMask("Terrain");
        check.buildCanvas = Make.Add<Canvas>("BuildCanvas", go.transform, false).gameObject;
        Make.Add<Image>("State", check.buildCanvas.transform);
    }

    /// <summary>A vending machine prefab: four tiers of six items, full, a customer point, a drop place.</summary>
    static GameObject MakeVending(int index, float price)
    {
        GameObject go = Make.Obj("VendingMachine-" + index + "-Prefab");
        go.tag = "VendingMachine";
        go.layer = LayerMask.NameToLayer("MovableDecoration");
        go.AddComponent<BoxCollider>();
        go.AddComponent<Animator>();
        var vending = go.AddComponent<VendingScript>();
        vending.audioSource = go.AddComponent<AudioSource>();
        vending.TakeItemClip = Make.Clip("TakeVendingItem");
        vending.moneyForOneItem = price;
        // Four tiers of six items give 24, the same number set as both the maximum and the current
        // count, so each machine starts full.
        vending.maxItemsCountInVending = vending.currentItemsCountInVending = 24;
        vending.tiers = new List<Transform>();
        for (int t = 0; t < 4; t++)
        {
            Transform tier = Make.Obj("Tier-" + t, go.transform).transform;
            for (int i = 0; i < 6; i++)
            {
                Make.Obj("VendingItem", tier);
            }
            vending.tiers.Add(tier);
        }
        vending.dropPlace = Make.Obj("DropPlace", go.transform, new Vector3(0, 0.2f, 0.55f)).transform;
        GameObject point = Make.Obj("VendingPoint", go.transform, new Vector3(0, 0, 1.2f));
        // The customer point knows its machine through myVending, and it is the only entry in the
        // machine's points list.
        point.AddComponent<VendingPointScript>().myVending = go;
        vending.points = new List<Transform> { point.transform };
        Buildable(go);
        return Engine.MakePrefab(go);
    }

    static void BuildVendingUI()
    {
        // The panel already exists on the HUD; this only adds its script, texts and the refill,
        // collect and close buttons.
        Transform panel = hud.vendingUI.transform;
        var ui = panel.gameObject.AddComponent<VendingUIScript>();
        ui.VenImg = Make.Add<Image>("VendingImage", panel);
        ui.emptyPer = Make.Text("FullPercent", panel);
        ui.emptyPerFillPrice = Make.Text("RefillPrice", panel);
        ui.moneyIn = Make.Text("MoneyIn", panel);
        Make.Button("RefillButton", panel, ui.RefillItems);
        Make.Button("CollectButton", panel, ui.CollectMoney);
        Make.Button("CloseButton", panel, ui.CloseUI);
    }

    /// <summary>Passers-by on the pavement's far side; one path has a bench, an idle spot and a wave spot.</summary>
    static void BuildPopulation()
    {
        Transform root = Make.Add<PopulationAiManager>("PopulationAiManager").transform;
        // The plain path crosses at z = -8 from west to east.
        Transform plain = Make.Add<Path>("PopulationPath-0", root).transform;
        Make.Obj("Start", plain, new Vector3(-12, 0, -8));
        Make.Obj("Middle", plain, new Vector3(0, 0, -8));
        Make.Obj("End", plain, new Vector3(12, 0, -8));
        // The action path crosses at z = -9 from east to west, with its stops at x = 8, 3 and -2
        // in walking order.
        Transform actions = Make.Add<Path>("PopulationActionPath-0", root).transform;
        Make.Obj("Start", actions, new Vector3(12, 0, -9));
        Make.Obj("SitdownPoint", actions, new Vector3(8, 0, -9));
        Make.Obj("Idle", actions, new Vector3(3, 0, -9));
        Make.Obj("Wave", actions, new Vector3(-2, 0, -9));
        Make.Obj("End", actions, new Vector3(-12, 0, -9));
        var characters = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            GameObject go = Make.Obj("Pedestrian-" + i + "-Prefab");
            go.AddComponent<NavMeshAgent>().speed = 1.5f;
            go.AddComponent<Animator>();
            go.AddComponent<AudioSource>().loop = true;
            characters.Add(Engine.MakePrefab(go));
        }
        // Each list given to the manager holds one path, and it gets three pedestrian prefabs.
        root.GetComponent<PopulationAiManager>().Set("paths", new List<Transform> { plain })
            .Set("pathsWithActions", new List<Transform> { actions }).Set("characters", characters);
    }

    /// <summary>The hired cashier behind the counter, off until hired (EmployeePage.CashierEmployeeObject).</summary>
    public static GameObject MakeCashier()
    {
        // As a child placed 1.2 behind the counter's origin, the cashier keeps that spot wherever
        // the counter is moved, including by BuildCheckout. It is created switched off.
        GameObject go = Make.Obj("CashierEmployee", casher.transform, new Vector3(0, 0, 1.2f), false);
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        go.AddComponent<CashierEmployeeScript>().cashSound = Make.Clip("CashSound");
        return go;
    }

    /// <summary>The restocker prefab (EmployeePage.ReStockerEmployeeObjectPrefab).</summary>
    public static GameObject MakeRestocker() => Worker<RestockerScript>("ReStockerEmployee");

    /// <summary>The storage manager prefab (EmployeePage.StorageManagerEmployeeObjectPrefab).</summary>
    public static GameObject MakeStorageManager() => Worker<StorageManagerScript>("StorageManagerEmployee");

    /// <summary>
    /// Restockers and storage managers share this shape: an agent, an animator, a hand point, and a
    /// ForHandsVib child, both handed to T by member name.
    /// </summary>
    static GameObject Worker<T>(string name) where T : MonoBehaviour
    {
        GameObject go = Make.Obj(name);
        go.AddComponent<NavMeshAgent>().speed = 2.5f;
        go.AddComponent<Animator>();
        Transform hand = Make.Obj("Hand", go.transform, new Vector3(0, 1.1f, 0.45f)).transform;
        Transform vib = Make.Obj("ForHandsVib", hand).transform;
        go.AddComponent<T>().Set("handTransform", hand).Set("forHandsVib", vib);
        return Engine.MakePrefab(go);
    }
}
