/*
 * Plays a fresh store through simulated input and checks stocking and furniture. It covers moving
 * items between boxes and shelves, storage slots, setting prices, selling furniture with the
 * phone, lifting and placing furniture, and restoring all of this through Continue. Deliver puts
 * objects into the store the way a delivery would and registers them with CustomerAiManager, whose
 * lists later checks read. Face and Play.LookAt aim the player at a target before each Press,
 * Click or Hold, so each input acts on whatever is being looked at. Game time is advanced
 * explicitly with RunSeconds or RunFrame, so holds and movements finish before their effects are
 * checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StockingTests
{
    static void NewStore()
    {
        Play.Start();
        Play.NewGame("Sweets");
    }

    /// <summary>What the delivery truck leaves in the store (CarDeliveryEngine): a shelf, a storage shelf or a box of items.</summary>
    static GameObject Deliver(string id, Vector3 at, bool built = false)
    {
        GameObject go;
        // The kind of object is chosen by the id prefix. For example "Shelf-0" gives a shelf,
        // "StorageShelf-0" a storage shelf, and anything else, such as "BigCake-3", a box filled
        // with that item.
        if (id.StartsWith("Shelf"))
        {
            go = Object.Instantiate(PrefabScriptManager.instance.GetShelfPrefab(id));
            go.transform.position = at;
            // The shelf is added to the list before its built flag is set, and the shelf points
            // are refreshed only after both.
            CustomerAiManager.instance.AddNewShelfOnArray(go);
            // Placed by the player (MoveDecorations) where it stands.
            go.GetComponent<ShelfScript>().isTheShelfBuilded = built;
            CustomerAiManager.instance.RefreshShelfPointArray();
        }
        else if (id.StartsWith("StorageShelf"))
        {
            go = Object.Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab(id));
            go.transform.position = at;
            CustomerAiManager.instance.AddNewStorageShelfOnArray(go);
            go.GetComponent<StorageShelfScript>().isTheShelfBuilded = built;
        }
        else
        {
            // Every box uses cardboard prefab 0, and the item id decides only its contents.
            go = Object.Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0));
            go.transform.position = at;
            CustomerAiManager.instance.AddNewCardboardOnArray(go);
            go.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate(id);
        }
        return go;
    }

    /// <summary>Stands in front of the target (where its furniture faces) and looks at it.</summary>
    static void Face(Transform target, float distance = 2.5f)
    {
        // The player stands 3 units along the target's root forward direction at height 1. The
        // root is used so that a slot or banner puts the player in front of its whole shelf. For
        // example, a shelf at (10, 0, -10) facing +z puts the player at (10, 1, -7).
        Vector3 front = target.position + target.root.forward * 3;
        PlayerBody.instance.transform.position = new Vector3(front.x, 1, front.z);
        Play.LookAt(target, distance);
    }

    static void Hold(KeyCode key, float seconds)
    {
        // The key is held for the whole span and then released. The extra frame lets the release
        // be handled before the caller asserts.
        Input.SetKey(key, true);
        Engine.RunSeconds(seconds);
        Input.SetKey(key, false);
        Engine.RunFrame();
    }

    /// <summary>A point to look at.</summary>
    static Transform Spot(Vector3 at)
    {
        // Creates an empty object only so that it can serve as a look-at target.
        Transform spot = new GameObject("Spot").transform;
        spot.position = at;
        return spot;
    }

    static GameObject Slot(GameObject shelf, int i) => shelf.GetComponent<ShelfScript>().slots[i];

    static ShelfBannerPrice Banner(GameObject slot) => slot.GetComponentInChildren<ShelfBannerPrice>();

    /// <summary>Picks up the box from the floor with E.</summary>
    static CardboardScript TakeBox(GameObject box)
    {
        // Game time passes before aiming, then E picks up the box and the test fails at once if
        // the hands hold anything else.
        Engine.RunSeconds(0.6f);
        Face(box.transform, 2);
        Play.Press(KeyCode.E);
        Assert.Same(box, PlayerBody.instance.theObjectInHands);
        return box.GetComponent<CardboardScript>();
    }

    [Fact]
    public void BoxOntoShelfMovesItemsBothWaysAndTheCountersFollow()
    {
        NewStore();
        // The tutorial is set to the step that checks shelving, so its advance can be seen below.
        TutorialManager.instance.indexTutorialToCheck = 4;
        GameObject shelf = Deliver("Shelf-0", new Vector3(10, 0, -10), true);
        CardboardScript box = TakeBox(Deliver("BigCake-3", new Vector3(8, 0.5f, -7)));
        GameObject slot = Slot(shelf, 0);
        // R opens the box in hand, and the icon shown on it is the item's.
        Play.Press(KeyCode.R);
        Assert.True(box.isOpen);
        Assert.Equal("BigCake-3", box.GetComponentInChildren<UnityEngine.UI.Image>().sprite.name);

        Face(slot.transform);
        Play.Click(0);
        // One left click moves one item from the box to the slot: the box goes from 6 to 5 and the
        // slot from 0 to 1, out of a capacity of 6 for this item. The banner shows the item's
        // default price.
        Assert.Equal("5/6", box.counterTextBox.text);
        Assert.Equal("1/6", Banner(slot).remainingItemText.text);
        Assert.Equal("11.9", Banner(slot).priceText.text);
        Assert.Equal("BigCake-3", slot.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite.name);
        // One item does not finish the tutorial step. The second click moves it from 4 to 5.
        Assert.Equal(4, TutorialManager.instance.indexTutorialToCheck);
        Play.Click(0);
        Assert.Equal("4/6", box.counterTextBox.text);
        Assert.Equal("2/6", Banner(slot).remainingItemText.text);
        Assert.Equal(5, TutorialManager.instance.indexTutorialToCheck);

        // The right button takes an item back from the slot into the box, undoing one placement.
        Play.Click(1);
        Assert.Equal("5/6", box.counterTextBox.text);
        Assert.Equal("1/6", Banner(slot).remainingItemText.text);
        Engine.RunSeconds(1);
        // After a second the items still on the slot have settled onto their parent anchor points.
        Assert.All(slot.GetComponentsInChildren<ItemScript>(), i => Assert.True(Vector3.Distance(i.transform.parent.position, i.transform.position) < 0.01f));

        // R closes the box again, and a left click with a closed box places nothing.
        Play.Press(KeyCode.R);
        Play.Click(0);
        Assert.False(box.isOpen);
        Assert.Equal("5/6", box.counterTextBox.text);
    }

    [Fact]
    public void ShelvingTakesOnlyTheSameItemWhileThereIsRoomAndOnlyOnBuiltShelves()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-0", new Vector3(10, 0, -10), true);
        GameObject other = Deliver("Shelf-2", new Vector3(14, 0, -10));
        GameObject full = Deliver("DolphinsTeddy-0", new Vector3(6, 0.5f, -6));
        GameObject more = Deliver("DolphinsTeddy-0", new Vector3(8, 0.5f, -6));
        GameObject cakes = Deliver("BigCake-3", new Vector3(10, 0.5f, -6));
        CardboardScript box = TakeBox(full);
        Play.Press(KeyCode.R);
        Face(Slot(shelf, 0).transform);
        // A Dolphins box holds 5 and the slot takes 5 of that item, so the box ends empty. An
        // empty box hides its counter and its icon.
        for (int i = 0; i < 5; i++)
        {
            Play.Click(0);
        }
        Assert.Equal("5/5", Banner(Slot(shelf, 0)).remainingItemText.text);
        Assert.True(box.IsBoxEmpty());
        Assert.False(box.counterTextBox.enabled);
        Assert.False(box.GetComponentInChildren<UnityEngine.UI.Image>().enabled);
        // The right button fills an empty box with the shelf's item.
        Play.Click(1);
        Assert.Equal("1/5", box.counterTextBox.text);
        // The taken item is put back, the slot is full again, and F drops the empty box.
        Play.Click(0);
        Play.Press(KeyCode.F);

        box = TakeBox(more);
        Play.Press(KeyCode.R);
        Face(Slot(shelf, 0).transform);
        // A full slot rejects the item, leaves the box at 5/5 and shows a toast. Slot 1 then gets
        // one Dolphins item, so that it holds a different item from the cakes.
        Play.Click(0);
        Assert.Equal("5/5", box.counterTextBox.text);
        Assert.Equal("The shelf is full!", PlayerUI.instance.toastObject.GetComponentInChildren<TMPro.TMP_Text>().text);
        Face(Slot(shelf, 1).transform);
        Play.Click(0);
        Play.Press(KeyCode.F);

        box = TakeBox(cakes);
        Play.Press(KeyCode.R);
        Face(Slot(shelf, 1).transform);
        // The cake is refused by slot 1, which holds another item, and by a slot on a shelf that
        // is not built, so the box stays at 6/6.
        Play.Click(0);
        Face(Slot(other, 0).transform);
        Play.Click(0);
        Assert.Equal("6/6", box.counterTextBox.text);
        Assert.Equal("1/5", Banner(Slot(shelf, 1)).remainingItemText.text);
        Assert.True(Slot(other, 0).GetComponent<ShelfSlot>().IsSlotEmpty());
    }

    [Fact]
    public void StorageSlotTakesTheBoxInHandAndGivesItBack()
    {
        NewStore();
        GameObject storage = Deliver("StorageShelf-0", new Vector3(10, 0, -10), true);
        GameObject box = Deliver("CatsTeddy-2", new Vector3(8, 0.5f, -6));
        TakeBox(box);
        var slot = storage.GetComponent<StorageShelfScript>().Slots[2].GetComponent<StorageShelfSlot>();
        Face(slot.transform);
        // E with a box in hand puts it into the storage slot. The box leaves the player's hands
        // and also the list of loose boxes, and the slot's banner shows its item.
        Play.Press(KeyCode.E);
        Assert.False(PlayerBody.instance.HandsFull());
        Assert.Same(box, slot.cardboardInSlot);
        Assert.DoesNotContain(box, CustomerAiManager.instance.CardboardOwned);
        Assert.Equal("CatsTeddy-2", slot.imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite.name);
        Engine.RunSeconds(1);
        // After a second the box has moved onto the slot's position.
        Assert.True(Vector3.Distance(slot.transform.position, box.transform.position) < 0.01f);

        // E on the occupied slot gives the box back, and it is added to the loose box list again.
        Play.Press(KeyCode.E);
        Assert.Same(box, PlayerBody.instance.theObjectInHands);
        Assert.True(slot.IsSlotEmpty());
        Assert.Contains(box, CustomerAiManager.instance.CardboardOwned);
    }

    [Fact]
    public void PriceBannerOpensThePanelAndANewPriceRedrawsEveryBannerOfTheItem()
    {
        NewStore();
        // The tutorial is set to the step that checks setting a price, which the slider change
        // advances to 7.
        TutorialManager.instance.indexTutorialToCheck = 6;
        GameObject shelf = Deliver("Shelf-0", new Vector3(10, 0, -10), true);
        GameObject second = Deliver("Shelf-3", new Vector3(14, 0, -10), true);
        // Slots are filled directly, so banners exist for the same item on two shelves and for
        // another item on one shelf.
        Slot(shelf, 0).GetComponent<ShelfSlot>().FillItemsInSlot_Save("BigCake-3", 3, "BigCake-3");
        Slot(second, 2).GetComponent<ShelfSlot>().FillItemsInSlot_Save("BigCake-3", 1, "BigCake-3");
        Slot(second, 0).GetComponent<ShelfSlot>().FillItemsInSlot_Save("BigCake-4", 1, "BigCake-4");
        Face(Banner(Slot(shelf, 0)).transform);
        Play.Press(KeyCode.E);

        var panel = Slot(shelf, 0).GetComponentInChildren<SetPricecPanalScript>();
        Assert.NotNull(panel);
        // While the price panel is open, player movement is turned off.
        Assert.False(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.Equal("BigCake-3", panel.icon.sprite.name);
        Assert.Equal("11.9", panel.canvasPriceText.text);
        // The profit shown is price minus a fixed cost: 11.9 - 5.4 = 6.5, and at 14 it is 14 - 6.5
        // = 7.5.
        Assert.Equal("5.4", panel.profitNumber.text);
        panel.canvasPriceSlider.value = 14f;
        Assert.Equal("14", panel.canvasPriceText.text);
        Assert.Equal("7.5", panel.profitNumber.text);
        Assert.Equal(7, TutorialManager.instance.indexTutorialToCheck);
        // The panel's button confirms the price. It is found with inactive objects included, which
        // the true argument allows.
        Play.Tap(panel.GetComponentInChildren<UnityEngine.UI.Button>(true));

        Assert.False(panel.gameObject.activeSelf);
        Assert.True(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.Equal(14f, PrefabScriptManager.instance.GetItemPrice("BigCake-3"));
        Assert.Equal("14", Banner(Slot(shelf, 0)).priceText.text);
        // The new price is stored for the item and redrawn on every banner of BigCake-3 on both
        // shelves. The BigCake-4 banner keeps its own price.
        Assert.Equal("14", Banner(Slot(second, 2)).priceText.text);
        Assert.Equal("10.6", Banner(Slot(second, 0)).priceText.text);
    }

    [Fact]
    public void PriceSliderStaysWithinItsRangeAndEscapeClosesThePanelKeepingThePrice()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-0", new Vector3(10, 0, -10), true);
        Slot(shelf, 0).GetComponent<ShelfSlot>().FillItemsInSlot_Save("BigCake-3", 1, "BigCake-3");
        Face(Banner(Slot(shelf, 0)).transform);
        Play.Press(KeyCode.E);
        var panel = Slot(shelf, 0).GetComponentInChildren<SetPricecPanalScript>();
        // Values outside the slider's range are clamped: for this item 100 becomes 17.85 and 0
        // becomes 4.59.
        panel.canvasPriceSlider.value = 100f;
        Assert.Equal("17.85", panel.canvasPriceText.text);
        panel.canvasPriceSlider.value = 0f;
        Assert.Equal("4.59", panel.canvasPriceText.text);
        // Escape closes the panel and still keeps the last slider value as the item's price.
        Play.Press(KeyCode.Escape);

        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(4.59f, PrefabScriptManager.instance.GetItemPrice("BigCake-3"));
        Assert.Equal("4.59", Banner(Slot(shelf, 0)).priceText.text);
    }

    [Fact]
    public void HoldingEWithThePhoneOnAnEmptyShelfSellsItForHalfItsPrice()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-2", new Vector3(10, 0, -10), true);
        Face(GameScene.phone.transform, 2);
        // E picks up the phone, which is needed before a piece of furniture can be sold.
        Play.Press(KeyCode.E);
        Assert.Same(GameScene.phone.gameObject, PlayerBody.instance.theObjectInHands);

        Face(shelf.transform);
        Input.SetKey(KeyCode.E, true);
        Engine.RunSeconds(1);
        // After 1 second of holding E on the empty shelf, the phone shows the sale price and the
        // progress ring is about half full. The sale therefore completes after about 2 seconds.
        Assert.Equal("17.45", ((TMPro.TMP_Text)GameScene.phone.Get("priceText")).text);
        Assert.True(PlayerUI.instance.LoadForSellObject.activeSelf);
        Assert.InRange(PlayerUI.instance.LoadForSellObjectImage.fillAmount, 0.4f, 0.6f);
        // This brings the hold to 2.1 seconds, past the point where the sale completes.
        Engine.RunSeconds(1.1f);
        Input.SetKey(KeyCode.E, false);
        Engine.RunFrame();

        // The equality test is used rather than Assert.Null because Unity reports a destroyed
        // object as equal to null. The shelf is also removed from the owned list, and money rises
        // by the sale price, 200 + 17.45 = 217.45.
        Assert.True(shelf == null);
        Assert.Empty(CustomerAiManager.instance.ShelvesOwned);
        Assert.Equal(217.45f, MoneyManager.instance.GetMoney(), 2);
        Assert.False(PlayerUI.instance.LoadForSellObject.activeSelf);
    }

    [Fact]
    public void ThePhoneRefusesAShelfThatHoldsItemsAndSellsAnEmptyStorageShelf()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-2", new Vector3(10, 0, -10), true);
        GameObject storage = Deliver("StorageShelf-0", new Vector3(14, 0, -10), true);
        Slot(shelf, 0).GetComponent<ShelfSlot>().FillItemsInSlot_Save("BigCake-3", 1, "BigCake-3");
        Face(GameScene.phone.transform, 2);
        Play.Press(KeyCode.E);
        Face(shelf.transform);
        // A shelf holding even one item is kept, no money is paid and the player is told why by a
        // toast.
        Hold(KeyCode.E, 2.2f);
        Assert.True(shelf != null);
        Assert.Equal(200f, MoneyManager.instance.GetMoney());
        Assert.Equal("Shelves must be emptied before selling", PlayerUI.instance.toastObject.GetComponentInChildren<TMPro.TMP_Text>().text);

        Face(storage.transform);
        // An empty storage shelf sells in the same way, paying 39.95.
        Hold(KeyCode.E, 2.2f);
        Assert.True(storage == null);
        Assert.Empty(CustomerAiManager.instance.StorageShelvesOwned);
        Assert.Equal(239.95f, MoneyManager.instance.GetMoney(), 2);
    }

    [Fact]
    public void HoldingELiftsAShelfTheWheelTurnsItAndTheLeftButtonPlacesIt()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-0", new Vector3(10, 0, -10));
        Face(shelf.transform);
        Input.SetKey(KeyCode.E, true);
        // After half a second the hold indicator is shown but the shelf is not yet lifted. It is
        // lifted only after the full hold, here 1.2 seconds.
        Engine.RunSeconds(0.5f);
        Assert.True(PlayerUI.instance.holdLoading.activeSelf);
        Assert.False(PlayerBody.instance.HandsFull());
        Engine.RunSeconds(0.7f);
        Input.SetKey(KeyCode.E, false);
        Engine.RunFrame();
        Assert.Same(shelf, PlayerBody.instance.theObjectInHands);
        // A lifted piece shows its build canvas until it is placed.
        Assert.True(shelf.GetComponent<PossibilityOfBuildScript>().buildCanvas.activeSelf);

        Transform spot = Spot(new Vector3(12, 0, -11));
        Play.LookAt(spot, 3);
        // While the scroll input is held for a second, the shelf turns to 15 degrees. The carried
        // shelf follows the point looked at, and its green outline means it can be placed there.
        Input.SetScroll(3);
        Engine.RunSeconds(1);
        Assert.Equal(15f, shelf.transform.eulerAngles.y, 1);
        Assert.True(Vector3.Distance(spot.position, shelf.transform.position) < 0.05f);
        Assert.Equal(Color.green, shelf.GetComponent<Outline>().OutlineColor);
        // Placing marks the shelf as built, removes the outline and build canvas, and makes its
        // collider solid.
        Play.Click(0);

        Assert.False(PlayerBody.instance.HandsFull());
        Assert.True(shelf.GetComponent<ShelfScript>().isTheShelfBuilded);
        Assert.Null(shelf.GetComponent<Outline>());
        Assert.False(shelf.GetComponent<PossibilityOfBuildScript>().buildCanvas.activeSelf);
        Assert.False(shelf.GetComponent<Collider>().isTrigger);
    }

    [Fact]
    public void ADecorationOverAnotherObjectShowsRedAndTheRightButtonPutsItBack()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-0", new Vector3(-4, 0, 9), true);
        GameObject decoration = GameScene.decoration;
        Vector3 from = decoration.transform.position;
        Face(decoration.transform);
        Hold(KeyCode.E, 1.2f);
        Assert.Same(decoration, PlayerBody.instance.theObjectInHands);

        Play.LookAt(shelf.transform, 3);
        // Over another object the outline turns red, and the left click then leaves the decoration
        // in hand.
        Engine.RunSeconds(1);
        Assert.Equal(Color.red, decoration.GetComponent<Outline>().OutlineColor);
        Play.Click(0);
        Assert.Same(decoration, PlayerBody.instance.theObjectInHands);
        // The right button cancels the move and returns the decoration to where it was picked up.
        // The shelf it overlapped is not moved.
        Play.Click(1);

        Assert.False(PlayerBody.instance.HandsFull());
        Assert.Equal(from, decoration.transform.position);
        Assert.Equal(-4f, shelf.transform.position.x);
    }

    [Fact]
    public void ABoxBinnedUnderTheCarriedDecorationNoLongerBlocksIt()
    {
        NewStore();
        GameObject box = Deliver("BigCake-3", new Vector3(-4, 0.3f, 9));
        GameObject decoration = GameScene.decoration;
        Face(decoration.transform);
        Hold(KeyCode.E, 1.2f);
        Play.LookAt(Spot(new Vector3(-4, 0, 9)), 3);
        Engine.RunSeconds(1);
        // The box lying at this spot blocks placement, which shows as a red outline.
        Assert.Equal(Color.red, decoration.GetComponent<Outline>().OutlineColor);

        // The restocker bins an empty box (TrashScript.PutObjectInTrash) while it lies there.
        Object.Destroy(box);
        // Once the box is destroyed, moving the aim elsewhere turns the outline green, so the
        // carried piece no longer counts the destroyed box as blocking it.
        Play.LookAt(Spot(new Vector3(-6, 0, 11)), 3);
        Engine.RunSeconds(1);
        Assert.Equal(Color.green, decoration.GetComponent<Outline>().OutlineColor);
        Play.Click(0);
        Assert.False(PlayerBody.instance.HandsFull());
    }

    [Fact]
    public void ShelvesBoxesStorageHandTruckAndTrashComeBackThroughContinueAsSaved()
    {
        NewStore();
        GameObject shelf = Deliver("Shelf-3", new Vector3(10, 0, -10), true);
        // The rotation is set after delivery so that it can be checked after loading.
        shelf.transform.rotation = Quaternion.Euler(0, 90, 0);
        GameObject storage = Deliver("StorageShelf-0", new Vector3(16, 0, -10), true);
        CardboardScript loose = TakeBox(Deliver("CatsTeddy-2", new Vector3(8, 0.5f, -4)));
        Play.Press(KeyCode.R);
        GameObject slot = Slot(shelf, 1);
        Face(slot.transform);
        // Two clicks move two items, leaving the box at 8 of 10 and the slot at 2 of 10.
        Play.Click(0);
        Play.Click(0);
        Face(Banner(slot).transform);
        Play.Press(KeyCode.E);
        slot.GetComponentInChildren<SetPricecPanalScript>().canvasPriceSlider.value = 9f;
        Play.Tap(slot.GetComponentInChildren<UnityEngine.UI.Button>(true));
        // F drops the open box, which then lies loose in the store.
        Play.Press(KeyCode.F);
        TakeBox(Deliver("BigCake-3", new Vector3(12, 0.5f, -4)));
        // The next box goes closed into storage slot 3, and the box after it onto hand truck slot
        // 2.
        Face(storage.GetComponent<StorageShelfScript>().Slots[3].transform);
        Play.Press(KeyCode.E);
        TakeBox(Deliver("SheepTeddy-1", new Vector3(4, 0.5f, -4)));
        Face(HandTruck.Instance.Slots[2].transform);
        Play.Press(KeyCode.E);
        // Pushed aside.
        GameScene.trash.transform.position = new Vector3(5, 0.5f, 1);
        Application.Quit();
        Engine.RunFrame();
        // The save is read back so the loose box's saved position can be compared. That box is
        // dropped and comes to rest on its own, so where it ends is not set by the test.
        var saved = JsonUtility.FromJson<DataClass>(System.IO.File.ReadAllText(System.IO.Path.Combine(Play.SaveFolder, "Sweets.ox")));

        Play.Restart();
        Play.Continue("Sweets");
        // Single also checks that loading created exactly one shelf, one loose box and one storage
        // shelf, with no duplicates.
        shelf = CustomerAiManager.instance.ShelvesOwned.Single();
        Assert.Equal(new Vector3(10, 0, -10), shelf.transform.position);
        Assert.Equal(90f, shelf.transform.eulerAngles.y, 1);
        Assert.True(shelf.GetComponent<ShelfScript>().isTheShelfBuilded);
        var restored = Slot(shelf, 1).GetComponent<ShelfSlot>();
        // The restored slot keeps its item, count, price and banner icon, and the other slot stays
        // empty.
        Assert.Equal("CatsTeddy-2", restored.GetCurrentType() + "-" + restored.GetCurrentID());
        Assert.Equal("2/10", Banner(restored.gameObject).remainingItemText.text);
        Assert.Equal("9", Banner(restored.gameObject).priceText.text);
        Assert.Equal("CatsTeddy-2", restored.imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite.name);
        Assert.True(Slot(shelf, 0).GetComponent<ShelfSlot>().IsSlotEmpty());

        loose = CustomerAiManager.instance.CardboardOwned.Single().GetComponent<CardboardScript>();
        Assert.True(Vector3.Distance(saved.cardboardSaves[0].cardboardPos, loose.transform.position) < 0.01f);
        // The loose box comes back open with 8 items, at its saved position.
        Assert.True(loose.isOpen);
        Assert.Equal("8/10", loose.counterTextBox.text);

        var storageSlot = CustomerAiManager.instance.StorageShelvesOwned.Single().GetComponent<StorageShelfScript>().Slots[3].GetComponent<StorageShelfSlot>();
        var stored = storageSlot.cardboardInSlot.GetComponent<CardboardScript>();
        Assert.Equal("BigCake-3", stored.GetCurrentItemID_SAVE());
        Assert.Equal("6/6", stored.counterTextBox.text);
        // The stored box comes back closed and full, and its slot's banner shows its item.
        Assert.False(stored.isOpen);
        Assert.Equal("BigCake-3", storageSlot.imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite.name);

        var onTruck = HandTruck.Instance.Slots[2].GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>();
        Assert.Equal("8/8", onTruck.counterTextBox.text);
        // The hand truck box comes back full, and the trash keeps the position it was pushed to.
        Assert.Equal(new Vector3(5, 0.5f, 1), GameScene.trash.transform.position);
    }
}
