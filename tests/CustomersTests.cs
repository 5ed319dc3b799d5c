/*
 * Runs the candy store game frame by frame to check how customers, hired staff and passers-by
 * behave, and how a vending machine and a moved checkout come back after a save. Each test starts
 * a game through Play and builds what it needs with the static helpers. It then advances game time
 * with Engine and RunUntil and asserts on the game's singleton managers. Placed shelves, machines
 * and boxes are flagged as built or added to CustomerAiManager's lists, the same lists the tests
 * read back later. Some tests seed UnityEngine.Random at a set moment so the rolls customers make
 * after it repeat from run to run.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CustomersTests
{
    /// <summary>Runs frames until the condition holds, failing after the given seconds of game time.</summary>
    static void RunUntil(Func<bool> done, float seconds)
    {
        // The loop adds Time.deltaTime after each frame, so t counts game time, not iterations. If
        // the condition already holds, no frame runs. If time runs out first, the final assertion
        // fails the test. Example: with a 1-second limit and 0.02-second frames, at most 50 frames
        // run.
        for (float t = 0; t < seconds && !done(); t += Time.deltaTime)
        {
            Engine.RunFrame();
        }
        Assert.True(done());
    }

    static void NewStore(string name)
    {
        // Every test calls Start before NewGame or Continue.
        Play.Start();
        Play.NewGame(name);
    }

    static void NewOpenStore(string name)
    {
        NewStore(name);
        // Pressing E on the open/close banner must leave the store open, or the helper fails the
        // test.
        Play.LookAt(GameScene.openCloseBanner.transform);
        Play.Press(KeyCode.E);
        Assert.True(CandyStoreManager.instance.StoreOpenStatus);
    }

    /// <summary>A one-slot shelf delivered and placed by the player, its slot stocked as a saved store loads it.</summary>
    static ShelfSlot StockedShelf(string item, int count, Vector3 at) => StockedShelf("Shelf-2", item, at, count)[0];

    /// <summary>
    /// Builds the shelf from its prefab, flags it as built and adds it to CustomerAiManager's shelf
    /// list. It then fills the first slots in order through the save-loading fill. There must be no
    /// more counts than the shelf has slots, and slots past the counts stay as the prefab left
    /// them. Example: counts 2, 8 put two items in slot 0 and eight in slot 1. All slots come back,
    /// filled or not.
    /// </summary>
    static ShelfSlot[] StockedShelf(string kind, string item, Vector3 at, params int[] counts)
    {
        GameObject shelf = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetShelfPrefab(kind), at, Quaternion.identity);
        shelf.GetComponent<ShelfScript>().isTheShelfBuilded = true;
        CustomerAiManager.instance.AddNewShelfOnArray(shelf);
        var slots = shelf.GetComponent<ShelfScript>().slots.Select(s => s.GetComponent<ShelfSlot>()).ToArray();
        for (int i = 0; i < counts.Length; i++)
        {
            slots[i].FillItemsInSlot_Save(item, counts[i], item);
        }
        return slots;
    }

    /// <summary>A vending machine delivered and placed by the player.</summary>
    static VendingScript PlacedVending(int index, Vector3 at)
    {
        // The prefab name is built from the index, so index 2 asks for VendingMachine-2. The
        // machine goes on the same list that AddNewShelfOnArray fills for shelves.
        GameObject machine = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetVendingPrefab("VendingMachine-" + index), at, Quaternion.identity);
        machine.GetComponent<VendingScript>().isTheShelfBuilded = true;
        CustomerAiManager.instance.AddNewShelfOnArray(machine);
        return machine.GetComponent<VendingScript>();
    }

    /// <summary>A storage shelf delivered and placed by the player.</summary>
    static StorageShelfScript PlacedStorageShelf(Vector3 at)
    {
        // Storage shelves go on their own CustomerAiManager list, apart from shelves and vending
        // machines.
        GameObject shelf = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab("StorageShelf-0"), at, Quaternion.identity);
        shelf.GetComponent<StorageShelfScript>().isTheShelfBuilded = true;
        CustomerAiManager.instance.AddNewStorageShelfOnArray(shelf);
        return shelf.GetComponent<StorageShelfScript>();
    }

    /// <summary>A delivered box of that item, loose on the floor (as CarDeliveryEngine leaves it).</summary>
    static GameObject DeliveredBox(string item, Vector3 at)
    {
        // The box is added to the cardboard list before it is filled. Because Instantiate gets no
        // parent, it starts at the scene root; the storage-manager test relies on this for the box
        // nobody claims.
        GameObject box = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0), at, Quaternion.identity);
        CustomerAiManager.instance.AddNewCardboardOnArray(box);
        box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate(item);
        return box;
    }

    /// <summary>
    /// The first place in the checkout queue. Its CasherPoint tells who stands there.
    /// </summary>
    static Transform FirstPoint => CasherScript.instance.CasherPoint[0];

    /// <summary>Runs until a customer stands at the counter with its items laid on the table.</summary>
    static CustomerScript CustomerAtTheCounter(float seconds = 60)
    {
        // All three checks must hold. A customer is booked on the first point. It has reached that
        // point exactly rather than still walking to it. The first item point on the table holds
        // an item. The default 60 seconds covers spawning, shopping and the walk to the counter.
        RunUntil(() => CasherScript.instance.IsThereCustomerOnFirstPoint()
            && FirstPoint.GetComponent<CasherPoint>().customer.transform.position == FirstPoint.position
            && CasherScript.instance.itemPointOnTable.GetChild(0).childCount == 1, seconds);
        return FirstPoint.GetComponent<CasherPoint>().customer.GetComponent<CustomerScript>();
    }

    /// <summary>
    /// The player behind the counter looks at an item on the table and presses E; the scan runs its
    /// course. A seed, if given, sets the rolls that follow the scan's end.
    /// </summary>
    static void Scan(Transform point, int seed = -1)
    {
        Transform counter = CasherScript.instance.transform;
        // Puts the player 2 units out along the counter's forward axis and 1 unit up, then looks
        // at the item from 2 units.
        PlayerBody.instance.transform.position = counter.position + counter.forward * 2 + Vector3.up;
        Play.LookAt(point, 2);
        Play.Press(KeyCode.E);
        // The scan runs in two parts: up to 0.06 seconds before it ends, then the rest. A seed can
        // therefore be set just before the scan ends, fixing the rolls that follow. Without a
        // seed, the two parts simply add up to GameScene.ScanEventTime.
        Engine.RunSeconds(GameScene.ScanEventTime - 0.06f);
        if (seed >= 0)
        {
            UnityEngine.Random.InitState(seed);
        }
        Engine.RunSeconds(0.06f);
    }

    /// <summary>
    /// Finds the panel's child by name and taps its Button. A wrong name leaves Find returning
    /// null, and the call then fails.
    /// </summary>
    static void Click(Component panel, string button) => Play.Tap(panel.transform.Find(button).GetComponent<UnityEngine.UI.Button>());

    [Fact]
    public void CustomersComeInWhileTheStoreIsOpenTakeWhatTheShelvesHoldAndQueueAtTheCheckout()
    {
        NewOpenStore("Open");
        ShelfSlot slot = StockedShelf("CatsTeddy-5", 10, new Vector3(-7, 0, 4));
        Transform path = CustomerAiManager.instance.Paths[1];

        // No customer exists at 14.5 seconds, yet one must appear within about a second more. So
        // the first spawn comes roughly 15 seconds after opening.
        Engine.RunSeconds(14.5f);
        Assert.Null(Play.Find<CustomerScript>());
        RunUntil(() => Play.Find<CustomerScript>() != null, 1);
        var customer = Play.Find<CustomerScript>();
        // The customer starts exactly on the first child of path 1.
        Assert.Equal(path.GetChild(0).position, customer.transform.position);
        // The customer's bag must turn active within 40 s. After that, this same customer must be
        // the one standing at the counter.
        RunUntil(() => customer.bag.activeSelf, 40);
        Assert.Same(customer, CustomerAtTheCounter());

        int bought = customer.TheItemsCustomerNeedBuyIt.Count;
        // A single customer's purchase must be between 1 and 6 items.
        Assert.InRange(bought, 1, 6);
        // The next customer may be at the shelf by now.
        Assert.True(slot.GetItemCountInSlot() <= 10 - bought);
        // Each bought item lies on its own table point, so the count of occupied points equals the
        // list count. One bag waits at the bag place.
        Assert.Equal(bought, CasherScript.instance.itemPointOnTable.Cast<Transform>().Count(p => p.childCount == 1));
        Assert.Equal(1, CasherScript.instance.bagPlace.childCount);
    }

    [Fact]
    public void ACustomerWhoEmptiedOneShelfWalksOnToAnother()
    {
        NewOpenStore("Two");
        ShelfSlot[] slots = { StockedShelf("CatsTeddy-5", 1, new Vector3(-7, 0, 4)), StockedShelf("CatsTeddy-5", 1, new Vector3(-3, 0, 4)) };
        // With this seed the first customer means to take more than one item.
        UnityEngine.Random.InitState(1);
        // A 16-second limit covers the roughly 15-second wait before the first customer.
        RunUntil(() => Play.Find<CustomerScript>() != null, 16);
        var customer = Play.Find<CustomerScript>();

        // Each shelf holds one item, so taking two means the customer emptied the first shelf and
        // went on to the second. Both slots must then be empty.
        RunUntil(() => customer.TheItemsCustomerNeedBuyIt.Count == 2, 30);
        Assert.All(slots, s => Assert.True(s.IsSlotEmpty()));
    }

    [Fact]
    public void WithTheStoreClosedCustomersPassByTheDoor()
    {
        NewStore("Closed");
        ShelfSlot slot = StockedShelf("CatsTeddy-5", 10, new Vector3(-7, 0, 4));
        RunUntil(() => Play.Find<CustomerScript>() != null, 16);
        var customer = Play.Find<CustomerScript>();
        Transform path = customer.Path;

        // With the store closed, the customer follows its whole path. It leaves CustomersInTheMap
        // within 20 s and ends within 0.5 units of the path's last point. The shelf keeps all 10
        // items. Unity's == treats a destroyed object as null, so the last wait checks that the
        // customer is destroyed within 3 s.
        RunUntil(() => !CustomerAiManager.instance.CustomersInTheMap.Contains(customer.gameObject), 20);
        Assert.True(Vector3.Distance(path.GetChild(path.childCount - 1).position, customer.transform.position) < 0.5f);
        Assert.Equal(10, slot.GetItemCountInSlot());
        RunUntil(() => customer == null, 3);
    }

    [Fact]
    public void APriceFarAboveTheOriginalMakesCustomersComplainAndTakeNothing()
    {
        NewOpenStore("Dear");
        ShelfSlot slot = StockedShelf("CatsTeddy-5", 10, new Vector3(-7, 0, 4));
        // CatsTeddy-5 is priced at 20, which the test treats as far above its original price.
        PrefabScriptManager.instance.SetItemPrice("CatsTeddy-5", 20f);
        RunUntil(() => Play.Find<CustomerScript>() != null, 16);
        var customer = Play.Find<CustomerScript>();
        var emoji = customer.headUI.GetComponent<EmojiUIScript>();
        // The slot sits two levels below its ShelfScript. The customer reaching that shelf's first
        // point is the moment the seed is set.
        Transform point = slot.transform.parent.parent.GetComponent<ShelfScript>().points[0];
        RunUntil(() => customer.transform.position == point.position, 20);
        // The customer's rolls at the shelf are those of this seed: it declines each time.
        UnityEngine.Random.InitState(6);

        // The expensive emoji must show. Nothing is bought, so stock stays at 10 and money at the
        // opening 200.
        RunUntil(() => emoji.expensiveEmpjis.Any(e => e.gameObject.activeSelf), 30);
        RunUntil(() => customer == null, 40);
        Assert.Equal(10, slot.GetItemCountInSlot());
        Assert.Equal(200f, MoneyManager.instance.GetMoney());
    }

    [Fact]
    public void ScanningTheItemsPaysTheTotalAtTodaysPricesOnceAndTheQueueMovesUp()
    {
        NewOpenStore("Checkout");
        StockedShelf("CatsTeddy-5", 10, new Vector3(-7, 0, 4));
        CustomerScript first = CustomerAtTheCounter();
        // A second customer must stand on queue point 1 before scanning begins, so that its
        // move-up can be checked afterwards.
        Transform second = CasherScript.instance.CasherPoint[1];
        RunUntil(() => second.GetComponent<CasherPoint>().customer != null
            && second.GetComponent<CasherPoint>().customer.transform.position == second.position, 40);
        var next = second.GetComponent<CasherPoint>().customer.GetComponent<CustomerScript>();
        // The price changes to 9 only after the items lie on the table. The payment still uses 9,
        // so the total is worked out at scan time.
        PrefabScriptManager.instance.SetItemPrice("CatsTeddy-5", 9f);
        int bought = first.TheItemsCustomerNeedBuyIt.Count;
        var items = CasherScript.instance.itemPointOnTable.Cast<Transform>().Where(p => p.childCount == 1).ToList();

        // Scanning each item but the last removes it from its point without paying anything.
        // Payment comes with the last scan.
        foreach (Transform point in items.Take(bought - 1))
        {
            Scan(point);
            Assert.Equal(0, point.childCount);
            Assert.Equal(200f, MoneyManager.instance.GetMoney());
        }
        // With this seed the customer's mood roll shows the happy emoji.
        Scan(items.Last(), 3);

        // Example: with 3 items bought, money goes from 200 to 227, paid once.
        Assert.Equal(200f + 9f * bought, MoneyManager.instance.GetMoney(), 3);
        Assert.True(items.Last().GetComponent<ParticleSystem>().isPlaying && items.Last().GetComponent<AudioSource>().isPlaying);
        // Each item sold gives one XP, and the check counts each earlier level as 6 XP. Example: 6
        // items mean level 2 with 0 XP, and 4 items mean level 1 with 4 XP.
        Assert.Equal(bought, (LevelManagerScript.instance.GetLevel() - 1) * 6 + LevelManagerScript.instance.GetXP());
        // The Steam stat count_item_sell must equal the number of items sold in this store.
        Steamworks.SteamUserStats.GetStat("count_item_sell", out int sold);
        Assert.Equal(bought, sold);
        Assert.Equal(0, CasherScript.instance.bagPlace.childCount);
        RunUntil(() => first.headUI.GetComponent<EmojiUIScript>().happyEmpjis.Any(e => e.gameObject.activeSelf), 1);
        // Within 10 s the next customer takes the first point and stands on it. The paid customer
        // is destroyed within 20 s.
        RunUntil(() => FirstPoint.GetComponent<CasherPoint>().customer == next.gameObject && next.transform.position == FirstPoint.position, 10);
        RunUntil(() => first == null, 20);
    }

    [Fact]
    public void ALevelUpCarriesTheExtraXPAndTheBarCountsItAgainstTheNewLevel()
    {
        NewStore("Levels");
        Play.LookAt(GameScene.computer.transform);
        Play.Press(KeyCode.E);
        Play.Tap("EmployeeButton");
        var overlay = Play.Find<LevelChecker>();
        Assert.True(overlay.gameObject.activeInHierarchy);
        // A new store starts at level 1, which the checkout test's XP count also assumes. The
        // employee page is covered by an overlay whose level text reads 2.
        Assert.Equal("2", overlay.lvlText.text);

        // 10 XP at level 1 works out as follows: 6 complete the level, and 4 carry into level 2.
        // The bar then reads 4 out of 11. The 20 frames let the level-up mark settle at scale 1
        // and the overlay close.
        LevelManagerScript.instance.IncreaseXP(10);
        Engine.RunFrames(20);

        Assert.Equal(2, LevelManagerScript.instance.GetLevel());
        Assert.Equal(4, LevelManagerScript.instance.GetXP());
        Assert.Equal("2", PlayerUI.instance.levelText.text);
        Assert.Equal(4f / 11f, PlayerUI.instance.levelSlider.value, 4);
        Assert.Equal(1f, PlayerUI.instance.newLevelObject.transform.localScale.x, 3);
        Assert.False(overlay.gameObject.activeSelf);
    }

    [Fact]
    public void CustomersBuyFromAVendingMachineAndItsPanelRefillsAndCollects()
    {
        NewOpenStore("Vending");
        VendingScript machine = PlacedVending(0, new Vector3(-7, 0, 4));
        RunUntil(() => machine.vMoney > 0, 40);
        RunUntil(() => Play.Find<CustomerScript>().transform.position != machine.points[0].position, 20);
        // The machine starts with 24 items and each sale brings in 3. So takings are 3 times the
        // items gone, and the active item objects across the tiers match what is left.
        int sold = 24 - machine.currentItemsCountInVending;
        Assert.Equal(3f * sold, machine.vMoney);
        Assert.Equal(24 - sold, machine.tiers.Sum(t => t.Cast<Transform>().Count(i => i.gameObject.activeSelf)));

        // R at 2 units opens the machine's panel. Example with 6 sold: it shows 75.0% full, a
        // refill price of 50.0 (the missing share of 200) and 18.0 money in.
        Play.LookAt(machine.transform, 2);
        Play.Press(KeyCode.R);
        var panel = PlayerUI.instance.vendingUI.GetComponent<VendingUIScript>();
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal($"{(24 - sold) / 24f * 100:0.0}%", panel.emptyPer.text);
        Assert.Equal($"{sold / 24f * 200:0.0}", panel.emptyPerFillPrice.text);
        Assert.Equal($"{3f * sold:0.0}", panel.moneyIn.text);

        // Refill charges the refill price and brings the machine back to 100.0%. Collect then adds
        // the takings and resets money in to 0.0. Example with 6 sold: 200 - 50 = 150, then 150 +
        // 18 = 168.
        Click(panel, "RefillButton");
        Assert.Equal(200f - sold / 24f * 200, MoneyManager.instance.GetMoney(), 3);
        Assert.Equal("100.0%", panel.emptyPer.text);
        Click(panel, "CollectButton");
        Assert.Equal(200f - sold / 24f * 200 + 3f * sold, MoneyManager.instance.GetMoney(), 3);
        Assert.Equal("0.0", panel.moneyIn.text);
        // The panel closes from its Close button and from Escape, and R opens it again.
        Click(panel, "CloseButton");
        Assert.False(panel.gameObject.activeSelf);
        Play.Press(KeyCode.R);
        Assert.True(panel.gameObject.activeSelf);
        Play.Press(KeyCode.Escape);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void AHiredCashierScansTheFirstCustomersItemsAndTheMoneyComesIn()
    {
        NewOpenStore("Cashier");
        StockedShelf("CatsTeddy-5", 10, new Vector3(-7, 0, 4));
        // The cashier is hired through EmployeePage and makes every scan. No player scan is made,
        // yet the customer's list empties within 10 s.
        EmployeePage.Instance.EmploymentCashier();
        CustomerScript customer = CustomerAtTheCounter();
        int bought = customer.TheItemsCustomerNeedBuyIt.Count;

        RunUntil(() => customer.TheItemsCustomerNeedBuyIt.Count == 0, 10);
        Assert.Equal(100f + 7.1f * bought, MoneyManager.instance.GetMoney(), 3);
        Assert.Equal(0, CasherScript.instance.itemPointOnTable.Cast<Transform>().Sum(p => p.childCount));
        RunUntil(() => customer == null, 20);
    }

    [Fact]
    public void ARestockerFillsShortSlotsFromStorageBinsTheEmptyBoxAndRests()
    {
        NewStore("Restock");
        // On Shelf-0, slot 0 holds 2 and slot 1 holds 8, leaving two slots short.
        ShelfSlot[] slots = StockedShelf("Shelf-0", "CatsTeddy-5", new Vector3(-7, 0, 4), 2, 8);
        // This box is not added to the cardboard list. It goes straight into storage slot 1
        // through the save-loading path.
        GameObject box = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0));
        box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate("CatsTeddy-5");
        PlacedStorageShelf(new Vector3(-2, 0, 11)).Slots[1].GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_SAVE(box, "CatsTeddy-5");
        EmployeePage.Instance.EmploymentReStocker(0);
        // The restocker's starting spot is kept to check that it returns there.
        var worker = EmployeeManagerScript.instance.currentRestockersInMap[0].GetComponent<RestockerScript>();
        Vector3 place = worker.transform.position;

        // The restocker first takes the stored box, then fills both slots, then the emptied box is
        // destroyed, each within its own limit. The cardboard list ends empty.
        RunUntil(() => worker.theObjectInHands == box, 30);
        RunUntil(() => slots.All(s => s.IsSlotFull()), 30);
        RunUntil(() => box == null, 20);
        Assert.Empty(CustomerAiManager.instance.CardboardOwned);
        RunUntil(() => worker.transform.position == place, 20);
    }

    [Fact]
    public void AStorageManagerTakesLooseBoxesToTheSlotLabelledWithTheirItem()
    {
        NewStore("Storage");
        // Slot 2's banner is labelled CatsTeddy-5. The SweetCarton-3 box has no labelled slot
        // anywhere.
        var slot = PlacedStorageShelf(new Vector3(-2, 0, 11)).Slots[2].GetComponent<StorageShelfSlot>();
        slot.imgBanner.GetComponent<ImgBannerScript>().SetImage("CatsTeddy-5");
        GameObject box = DeliveredBox("CatsTeddy-5", new Vector3(2, 0.2f, 6));
        GameObject other = DeliveredBox("SweetCarton-3", new Vector3(-2, 0.2f, 7));
        EmployeePage.Instance.EmploymentStorageManager(0);
        var worker = EmployeeManagerScript.instance.currentStorageManagerInMap[0].GetComponent<StorageManagerScript>();
        Vector3 place = worker.transform.position;

        // The matching box ends in the slot and parented to it. The other box stays on the
        // cardboard list, still at the scene root after the worker is back at its start.
        RunUntil(() => slot.cardboardInSlot == box, 60);
        Assert.Equal(slot.transform, box.transform.parent);
        Assert.Equal(new[] { other }, CustomerAiManager.instance.CardboardOwned);
        RunUntil(() => worker.transform.position == place, 20);
        Assert.Null(other.transform.parent);
    }

    [Fact]
    public void PassersByWalkTheirPathsAndThoseWithActionsSitIdleAndWave()
    {
        // No store is opened; the street characters come with the new game alone.
        Play.Start();
        Play.NewGame("Street");
        var walker = Play.Find<NotCustomerScript>();
        var actor = Play.Find<NotCustomerWithActions>();
        Transform path = actor.path;
        Animator animator = actor.GetComponent<Animator>();

        // The actor sits at SitdownPoint, then stands and walks, stops at Idle, and waves at the
        // Wave point. The plain walker is destroyed within 10 s and the actor within a further 30.
        RunUntil(() => animator.GetBool("Sitdown"), 20);
        Assert.Equal(path.Find("SitdownPoint").position, actor.transform.position);
        RunUntil(() => !animator.GetBool("Sitdown") && animator.GetBool("Walk"), 30);
        RunUntil(() => actor.transform.position == path.Find("Idle").position && !animator.GetBool("Walk"), 20);
        RunUntil(() => animator.currentState == "Wave", 40);
        Assert.Equal(path.Find("Wave").position, actor.transform.position);
        RunUntil(() => walker == null, 10);
        RunUntil(() => actor == null, 30);
    }

    [Fact]
    public void VendingMachinesWithTheirStockAndTakingsAndTheMovedCheckoutComeBackThroughContinue()
    {
        NewOpenStore("Saved");
        VendingScript machine = PlacedVending(2, new Vector3(-7, 0, 4));
        RunUntil(() => machine.vMoney > 0, 40);
        RunUntil(() => Play.Find<CustomerScript>().transform.position != machine.points[0].position, 20);

        Transform counter = CasherScript.instance.transform;
        Play.LookAt(counter, 2.5f);
        // Holding E for 1.2 s, not a single press, puts the counter itself in the player's hands.
        Input.SetKey(KeyCode.E, true);
        Engine.RunSeconds(1.2f);
        Input.SetKey(KeyCode.E, false);
        Assert.Equal(counter.gameObject, PlayerBody.instance.theObjectInHands);
        // A marker object at (3, 0, 7) is looked at from 3 units. After a second, the left click
        // sets the counter down and empties the player's hands.
        Play.LookAt(Make.Obj("Spot", null, new Vector3(3, 0, 7)).transform, 3);
        Engine.RunSeconds(1);
        Play.Click(0);
        Assert.Null(PlayerBody.instance.theObjectInHands);
        Vector3 moved = counter.position;
        // The only rule on where the counter lands is that it be more than 2 units from (6, 0, 8).
        // Its exact spot is kept for the reload check.
        Assert.True(Vector3.Distance(moved, new Vector3(6, 0, 8)) > 2, moved.ToString());

        // Quitting plus one frame writes the save. Stock and takings are read after that frame, so
        // they are the values that went into the save.
        Application.Quit();
        Engine.RunFrame();
        int stock = machine.currentItemsCountInVending;
        float takings = machine.vMoney;
        // After Restart and Continue, exactly one vending machine is owned. It is a clone of the
        // VendingMachine-2 prefab at its old spot, still built, with the same takings, count and
        // active items.
        Play.Restart();
        Play.Continue("Saved");

        Assert.Equal(moved, CasherScript.instance.transform.position);
        VendingScript restored = CustomerAiManager.instance.VendingOwned.Single().GetComponent<VendingScript>();
        Assert.Equal("VendingMachine-2-Prefab(Clone)", restored.name);
        Assert.Equal(new Vector3(-7, 0, 4), restored.transform.position);
        Assert.True(restored.isTheShelfBuilded);
        Assert.Equal(takings, restored.vMoney);
        Assert.Equal(stock, restored.currentItemsCountInVending);
        Assert.Equal(stock, restored.tiers.Sum(t => t.Cast<Transform>().Count(i => i.gameObject.activeSelf)));
    }
}
