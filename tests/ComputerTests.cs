/*
 * Drives the store's computer the way a player would, through xUnit tests. Each test first calls
 * NewStore, which resets the game's singletons and the static cart list. The test then taps
 * on-screen buttons by name through Play and advances the engine by frames or seconds. Finally it
 * checks money, which objects are shown, toast text, Steam stats and achievements, and what comes
 * back after a save. Daily timers are pushed close to their end before running a second, instead
 * of waiting out a whole day. Toasts are read through ToastText, which first runs a frame.
 */
using System.Linq;
using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComputerTests
{
    /// <summary>A new store, the player at the computer; the cart is a static list the game keeps across loads, so it starts empty here.</summary>
    static void NewStore(float money = 200, bool atComputer = true)
    {
        Play.Start();
        ShoppingScript.listOfItemInCard.Clear();
        Play.NewGame("Sweets");
        // Money is set after NewGame, so it replaces whatever sum a new game starts with; the
        // price arithmetic in every test starts from this value.
        MoneyManager.instance.SetMoney(money);
        if (atComputer)
        {
            // Passing false leaves the player outside the computer, so a test can move the player
            // first or check the E press itself.
            UseComputer();
        }
    }

    static void UseComputer()
    {
        // The computer is entered only by looking at it and pressing E, as a player does; the view
        // must be on the computer when E is pressed.
        Play.LookAt(GameScene.computer.transform);
        Play.Press(KeyCode.E);
    }

    /// <summary>
    /// Matches every engine object by name and needs activeInHierarchy, so an object under an
    /// inactive parent counts as hidden. One active object with the name is enough.
    /// </summary>
    static bool Shown(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);

    static float Money => MoneyManager.instance.GetMoney();

    /// <summary>
    /// True only when the read succeeds and the achievement is set, so an unknown name also gives
    /// false.
    /// </summary>
    static bool Achieved(string name) => SteamUserStats.GetAchievement(name, out bool got) && got;

    [Fact]
    public void EOnTheComputerMovesTheViewToTheScreenAndEAgainGivesMovementBack()
    {
        NewStore(200, false);
        PlayerBody player = PlayerBody.instance;
        UseComputer();
        // Two seconds give the view time to travel to the screen; the check allows 0.05 of
        // distance left.
        Engine.RunSeconds(2);
        GameObject screenCamera = (GameObject)GameScene.computer.Get("computerCamera");
        Transform view = ((GameObject)GameScene.computer.Get("viewPoint")).transform;
        Assert.True(screenCamera.activeSelf);
        Assert.False(player.playerCamera.GetComponent<Camera>().enabled);
        Assert.False(player.GetComponent<PlayerMovement>().enabled);
        Assert.True(Vector3.Distance(view.position, screenCamera.transform.position) < 0.05f);

        Play.Press(KeyCode.E);
        Engine.RunSeconds(0.5f);
        Assert.False(screenCamera.activeSelf);
        Assert.True(player.playerCamera.GetComponent<Camera>().enabled);
        Assert.True(player.GetComponent<PlayerMovement>().enabled);

        // Escape leaves the computer too; after Resume a single E uses it again.
        UseComputer();
        Play.Press(KeyCode.Escape);
        // Escape takes effect at once, with no frame run before the check; Resume then closes the
        // pause menu so E reaches the computer again.
        Assert.False(screenCamera.activeSelf);
        Play.Tap("ResumeButton");
        UseComputer();
        Engine.RunSeconds(1);
        Assert.True(screenCamera.activeSelf);
        Assert.False(player.playerCamera.GetComponent<Camera>().enabled);
    }

    [Fact]
    public void EachPageButtonShowsItsPageAndHidesTheOthers()
    {
        NewStore();
        string[] pages = { "Items", "Cart", "Upgrade", "Licenses", "Bank", "Employee", "StoreRating", "StoreCustomize", "Ads", "Home" };
        foreach (string page in pages)
        {
            Play.Tap(page + "Button");
            // Comparing with a one-element sequence checks both that the tapped page is shown and
            // that all nine others are hidden.
            Assert.Equal(new[] { page }, pages.Where(p => ((GameObject)GameScene.monitor.Get(p + "Page")).activeSelf));
        }
    }

    /// <summary>
    /// The item entries of the shop grid, in child order; their ids carry the "-Prefab" suffix,
    /// unlike the cart's ids.
    /// </summary>
    static ItemUIPrefabScript[] Grid() =>
        Play.Find<ShoppingScript>().gridItems.GetComponentsInChildren<ItemUIPrefabScript>();

    /// <summary>
    /// Single throws unless the id is on the grid now shown, so the category holding the item must
    /// be tapped first.
    /// </summary>
    static void AddToCart(string id) => Play.Tap(Grid().Single(e => e.id == id).GetComponentInChildren<Button>());

    /// <summary>
    /// Inactive children are included, so a hidden row still counts toward the length checks.
    /// </summary>
    static CartUIItemPrefab[] CartRows() => Play.Find<CartScript>().itemsInCard.GetComponentsInChildren<CartUIItemPrefab>(true);

    [Fact]
    public void TheShopListsItsCategoriesAndTheCartPaysAndSendsTheOrder()
    {
        NewStore(500);
        // Sets the tutorial to the ordering step, so a paid order moves it to 3, as checked at the
        // end.
        TutorialManager.instance.indexTutorialToCheck = 2;
        Play.Tap("ItemsButton");
        Assert.Equal(new[] { "FruitsVTeddy-2-Prefab", "CircleTeddy-0-Prefab", "CatsTeddy-5-Prefab" }, Grid().Select(e => e.id));
        ItemUIPrefabScript apple = Grid()[0];
        Assert.Equal(("FruitsVTeddy-2", "Red apple", "8", "26.6"), (apple.itemImage.sprite.name, apple.itemName.text, apple.itemsCountInCardboard.text, apple.price.text));
        Play.Tap("CandyButton");
        Assert.Equal(new[] { "CandyBucket-1-Prefab", "SweetCarton-3-Prefab", "SweetCarton-13-Prefab" }, Grid().Select(e => e.id));
        Play.Tap("CakeButton");
        Assert.Equal(new[] { "CakeVCandy-3-Prefab" }, Grid().Select(e => e.id));
        Play.Tap("VendingButton");
        Assert.Equal(4, Grid().Length);
        Assert.Equal(("VendingMachine-0-Prefab", "Green Vending Machine", "1", "449.9"), (Grid()[0].id, Grid()[0].itemName.text, Grid()[0].itemsCountInCardboard.text, Grid()[0].price.text));
        Play.Tap("StorageShelvesButton");
        Assert.Equal(("StorageShelf-0-Prefab", "Storage shelf", "1", "79.9"), (Grid()[0].id, Grid()[0].itemName.text, Grid()[0].itemsCountInCardboard.text, Grid()[0].price.text));
        Play.Tap("ShelvesButton");
        Assert.Equal(6, Grid().Length);
        AddToCart("Shelf-0-Prefab");
        AddToCart("Shelf-5-Prefab");
        Play.Tap("ToysButton");
        AddToCart("FruitsVTeddy-2-Prefab");
        // A frame is run before reading the cart counter, which is read only after it.
        Engine.RunFrame();
        Assert.Equal("3", Play.Find<ShoppingScript>().ItemsInCart.text);

        Play.Tap("GoToCartButton");
        Assert.Equal(new[] { "Metal shelf", "Double-sided shelf", "Red apple" }, CartRows().Select(r => r.itemName.text));
        // 436.4 = 59.9 + 349.9 + 26.6; removing the second row (349.9) leaves 86.5, the sum paid
        // at Done.
        Assert.Equal("436.4", Play.Find<CartScript>().totalPrice.text);
        Play.Tap(CartRows()[1].GetComponentInChildren<Button>());
        Engine.RunFrame();
        Assert.Equal(2, CartRows().Length);
        Assert.Equal("86.5", Play.Find<CartScript>().totalPrice.text);

        Play.Tap("DoneButton");
        // 500 - 86.5 = 413.5, compared to two decimal places.
        Assert.Equal(500 - 86.5f, Money, 2);
        Assert.Empty(CartRows());
        Assert.Equal("0.0", Play.Find<CartScript>().totalPrice.text);
        Assert.Single(Engine.Objects, o => o.name == "DeliveryCar(Clone)");
        Assert.Equal(3, TutorialManager.instance.indexTutorialToCheck);
        Assert.Equal("Wait seconds for the goods delivery vehicle to arrive", GameScene.hud.tutorialObject.GetComponentInChildren<TMP_Text>(true).text);
    }

    [Fact]
    public void DoneIsRefusedWithAToastWhenMoneyIsShortAndAShelfBannerAddsItsItemToTheCart()
    {
        NewStore(50, false);
        // The shelf is placed near the spot the player is moved to, and its last banner is aimed
        // at; left click on a banner adds its item to the cart.
        GameObject shelf = Object.Instantiate(PrefabScriptManager.instance.GetShelfPrefab("Shelf-0"), new Vector3(3, 0, -2), Quaternion.identity);
        ImgBannerScript banner = shelf.GetComponentsInChildren<ImgBannerScript>().Last();
        banner.SetImage("CatsTeddy-5");
        Engine.RunFrame();
        PlayerBody.instance.transform.position = new Vector3(3, 1, 1);
        Play.LookAt(banner.transform);
        Play.Click(0);
        // The cart list holds plain item ids, without the "-Prefab" suffix of the grid ids.
        Assert.Equal(new[] { "CatsTeddy-5" }, ShoppingScript.listOfItemInCard);
        Assert.Equal("Cat", CartRows().Single().itemName.text);
        Assert.Equal("38.2", Play.Find<CartScript>().totalPrice.text);

        // A second click adds a second Cat, 2 × 38.2 = 76.4, more than the 50 held, so Done must
        // be refused; the money and both rows stay.
        Play.Click(0);
        Play.Tap("CartButton");
        Play.Tap("DoneButton");
        Assert.Equal(50, Money);
        Assert.Equal("Not enough money", ToastText());
        Assert.Equal(2, CartRows().Length);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "DeliveryCar(Clone)");
    }

    [Fact]
    public void TheTruckUnloadsEachOrderedBoxAndFixtureAtTheFreePlaces()
    {
        NewStore(1000);
        // Starts the tutorial at the delivery step, so the finished delivery moves it to 4.
        TutorialManager.instance.indexTutorialToCheck = 3;
        Play.Tap("ItemsButton");
        AddToCart("FruitsVTeddy-2-Prefab");
        AddToCart("CatsTeddy-5-Prefab");
        Play.Tap("ShelvesButton");
        AddToCart("Shelf-3-Prefab");
        Play.Tap("StorageShelvesButton");
        AddToCart("StorageShelf-0-Prefab");
        Play.Tap("VendingButton");
        AddToCart("VendingMachine-0-Prefab");
        Play.Tap("GoToCartButton");
        Play.Tap("DoneButton");

        // Six seconds cover the truck's arrival and unloading; the two boxes hold the per-box
        // counts shown in the shop (8 apples, 10 cats).
        Engine.RunSeconds(6);
        var boxes = CustomerAiManager.instance.CardboardOwned.Select(b => b.GetComponent<CardboardScript>()).ToArray();
        Assert.Equal(new[] { ("FruitsVTeddy-2", 8), ("CatsTeddy-5", 10) }, boxes.Select(b => (b.GetCurrentItemID_SAVE(), b.GetCountItem_SAVE())));
        Transform places = (Transform)GameScene.delivery.Get("CardboardPlace");
        // The second box stands at the second cardboard place, compared on x to two decimals.
        Assert.Equal(places.GetChild(1).position.x, boxes[1].transform.position.x, 2);
        Assert.Equal("Shelf-3-Prefab(Clone)", CustomerAiManager.instance.ShelvesOwned.Single().name);
        Assert.Equal("StorageShelf-0-Prefab(Clone)", CustomerAiManager.instance.StorageShelvesOwned.Single().name);
        Assert.Equal("VendingMachine-0-Prefab(Clone)", CustomerAiManager.instance.VendingOwned.Single().name);
        Assert.Equal(2, Stat("count_order_cardboard"));
        Assert.Equal(2, Stat("count_order_shelves"));
        Assert.Equal(4, TutorialManager.instance.indexTutorialToCheck);

        // Six more seconds and the truck is gone from the scene.
        Engine.RunSeconds(6);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "DeliveryCar(Clone)");
    }

    /// <summary>
    /// A stat that cannot be read gives 0, the same as a stat that is zero.
    /// </summary>
    static int Stat(string name) => SteamUserStats.GetStat(name, out int value) ? value : 0;

    [Fact]
    public void ALicenceWhoseLevelIsReachedCanBeBoughtAndOpensItsItemsInTheShop()
    {
        NewStore(150);
        // Level 3 is enough for the first licence card, which opens at 3, but not for the second,
        // which opens at 7 and shows "Locked".
        LevelManagerScript.instance.SetLevelAndXP_SAVE(3, 0);
        Play.Tap("LicensesButton");
        LicensItemScript[] cards = Play.Find<LicensesScript>().gridParent.GetComponentsInChildren<LicensItemScript>();
        Assert.Equal(27, cards.Length);
        Assert.Equal(("3", "119.9", true), (cards[0].levelWillOpenText.text, cards[0].priceButtonText.text, cards[0].btn.GetComponent<Button>().interactable));
        Assert.Equal(("7", "Locked", false), (cards[1].levelWillOpenText.text, cards[1].priceButtonText.text, cards[1].btn.GetComponent<Button>().interactable));

        Play.Tap(cards[0].btn.GetComponent<Button>());
        // 150 - 119.9 = 30.1 left.
        Assert.Equal(150 - 119.9f, Money, 2);
        Assert.Equal("Opened", cards[0].priceButtonText.text);
        Assert.Contains("CandyBucket-0", LevelManagerScript.instance.licensesOpened);
        Play.Tap("ItemsButton");
        // The licence opens items in two categories: a teddy on the items page and a bucket on the
        // candy page.
        Assert.Contains(Grid(), e => e.id == "CatsTeddy-8-Prefab");
        Play.Tap("CandyButton");
        Assert.Contains(Grid(), e => e.id == "CandyBucket-0-Prefab");

        Play.Tap("LicensesButton");
        // The cards are read again after the page is reopened, rather than reusing the old array.
        cards = Play.Find<LicensesScript>().gridParent.GetComponentsInChildren<LicensItemScript>();
        Assert.Equal(27, cards.Length);
        Assert.Equal(("Opened", false), (cards[0].priceButtonText.text, cards[0].btn.GetComponent<Button>().interactable));
    }

    [Fact]
    public void ALicenceIsRefusedWhenMoneyIsShort()
    {
        NewStore(100);
        LevelManagerScript.instance.SetLevelAndXP_SAVE(3, 0);
        Play.Tap("LicensesButton");
        // 100 is short of the first licence's 119.9, so the purchase is refused.
        Play.Tap(Play.Find<LicensesScript>().gridParent.GetComponentsInChildren<LicensItemScript>()[0].btn.GetComponent<Button>());
        Assert.Equal(100, Money);
        Assert.DoesNotContain("CandyBucket-0", LevelManagerScript.instance.licensesOpened);
        Assert.Equal("Not enough money", ToastText());
    }

    [Fact]
    public void UpgradesOpenTheNextLevelForItsPriceAndUnlockTheirAchievements()
    {
        NewStore(5000);
        Play.Tap("UpgradeButton");
        var page = Play.Find<UpgradePageScript>();
        Assert.Equal("299.9", page.UpgradeSpaceButtonText.text);
        Assert.Equal("149.9", page.UpgradeDecorationButtonText.text);

        Play.Tap("SpaceButton");
        Play.Tap("DecorationButton");
        Play.Tap("BearButton");
        Play.Tap("StorageButton");

        // 5000 - 299.9 - 149.9 - 499.9 - 499.9 = 3550.4; after one step each, space costs 599.9
        // and the bear 799.9.
        Assert.Equal(5000 - 299.9f - 149.9f - 499.9f - 499.9f, Money, 2);
        Assert.False(Shown("SpaceLevels-0"));
        Assert.True(Shown("SpaceLevels-1"));
        Assert.True(Shown("DecorationLevels-0"));
        Assert.True(Shown("TeddyBearLevels-0"));
        Assert.False(Shown("StorageLevels-0"));
        Assert.True(GameScene.candyStore.storageDoors.All(d => d.GetComponent<DoorScript>().enabled));
        Assert.Equal("599.9", page.UpgradeSpaceButtonText.text);
        Assert.Equal("799.9", page.UpgradeBearButtonText.text);
        Assert.Equal(new[] { "UPGRADE_STORE_LVL_1", "UPGRADE_DECORATION_LEVEL_1", "ACTIVE_TEDDY_BEAR", "OPEN_STORAGE" }.Where(Achieved).Count(), 4);
        Assert.False(Achieved("UPGRADE_DECORATION_LEVEL_3"));
    }

    [Fact]
    public void UpgradesAreRefusedWhenMoneyIsShortAndStopAtTheLastLevel()
    {
        NewStore(100);
        Play.Tap("UpgradeButton");
        // 100 is short of the first space upgrade at 299.9.
        Play.Tap("SpaceButton");
        Assert.Equal(100, Money);
        Assert.True(Shown("SpaceLevels-0"));
        Assert.Equal("Not enough money", ToastText());

        MoneyManager.instance.SetMoney(2000);
        // Four taps, but only three are paid (149.9, 299.9, 799.9), leaving 750.3; the fourth, at
        // the last level, takes nothing and the label reads "Max Level".
        for (int i = 0; i < 4; i++)
        {
            Play.Tap("DecorationButton");
        }
        Assert.Equal(2000 - 149.9f - 299.9f - 799.9f, Money, 2);
        Assert.Equal("Max Level", Play.Find<UpgradePageScript>().UpgradeDecorationButtonText.text);
        Assert.True(Achieved("UPGRADE_DECORATION_LEVEL_3"));
    }

    [Fact]
    public void AnAdShowsInPlaceOfItsPlaceholdersUntilCancelled()
    {
        NewStore();
        Play.Tap("AdsButton");
        Play.Tap("BuySmallAdButton");
        Play.Tap("BuyBigAdButton");
        // 200 - 100 for both ads together; the small ad costs 40 (see the save test), so the big
        // one costs 60.
        Assert.Equal(100, Money);
        Assert.True(Shown("SmallAds-0") && Shown("BigAds-0"));
        Assert.False(Shown("BeforeSmallAds-0") || Shown("BeforeBigAds-1"));

        Play.Tap("CancelSmallAdButton");
        Assert.False(Shown("SmallAds-0"));
        Assert.True(Shown("BeforeSmallAds-0") && Shown("BeforeSmallAds-1") && Shown("BuySmallAdButton"));
        Assert.True(Shown("BigAds-0"));
    }

    [Fact]
    public void TheDailyAdFeeIsTakenAndALapsedAdIsCancelledWithAToast()
    {
        NewStore();
        Play.Tap("AdsButton");
        Play.Tap("BuySmallAdButton");
        Play.Tap("BuyBigAdButton");
        // A day is 24 minutes of play; the timers are brought just short of it.
        GameScene.ads.currentTimeForSmallAds = 23.99f;
        Engine.RunSeconds(1);
        // Only the small ad's timer was pushed, so its daily fee alone is taken: 100 - 40 = 60,
        // and the timer starts over near zero.
        Assert.Equal(60, Money, 2);
        Assert.True(GameScene.ads.currentTimeForSmallAds < 0.1f);
        Engine.RunSeconds(3);

        GameScene.ads.currentTimeForBigAds = 23.99f;
        MoneyManager.instance.SetMoney(50);
        Engine.RunSeconds(1);
        // With 50 held the big ad's fee is not taken, the money stays at 50 and the ad is
        // cancelled.
        Assert.Equal(50, Money);
        // SubMoney's own toast shows; the cancel toast asked for in the same frame is dropped.
        Assert.Equal("Not enough money", ToastText());
        Assert.False(Shown("BigAds-0"));
        Assert.True(Shown("BeforeBigAds-0") && Shown("BuyBigAdButton") && Shown("SmallAds-0"));
    }

    [Fact]
    public void ACashBagIsLentOnceAndPaidBackDailyOrAllAtOnce()
    {
        NewStore();
        Play.Tap("BankButton");
        Play.Tap("CashBag-1");
        // CashBag-1 lends 200: 200 + 200 = 400; asking for CashBag-2 while owing changes nothing.
        Assert.Equal(400, Money);
        Play.Tap("CashBag-2");
        Assert.Equal(400, Money);
        Assert.Equal("You already have a Cash Bag!", ToastText());

        GameScene.bank.time = 23.99f;
        Engine.RunSeconds(1);
        // The day's instalment is 20: money 400 → 380, and the debt 200 → 180.
        Assert.Equal(380, Money);
        Assert.Equal("180", GameScene.bank.remainingCashBagUI.text);

        // Paying all takes the remaining 180, 380 → 200, and clears the bag.
        Play.Tap("PayAllButton");
        Assert.Equal(200, Money);
        Assert.False(GameScene.bank.isHaveBag);
        Assert.Equal("0", GameScene.bank.remainingCashBagUI.text);
    }

    [Fact]
    public void AnInstalmentWaitsWhileMoneyIsAtTheFloorAndPayAllNeedsTheWholeRest()
    {
        NewStore();
        Play.Tap("BankButton");
        Play.Tap("CashBag-0");
        MoneyManager.instance.SetMoney(50);
        GameScene.bank.time = 23.99f;
        Engine.RunSeconds(1);
        // CashBag-0 owes 50; with the money set to 50, the day passes with nothing taken and the
        // debt unchanged.
        Assert.Equal(50, Money);
        Assert.Equal(50, GameScene.bank.remainingAmount);

        MoneyManager.instance.SetMoney(40);
        // Pay all with 40, short of the remaining 50, is refused: the money and the bag stay.
        Play.Tap("PayAllButton");
        Assert.Equal(40, Money);
        Assert.True(GameScene.bank.isHaveBag);
    }

    [Fact]
    public void HiredStaffStandInTheStoreUntilFired()
    {
        NewStore(1000);
        Play.Tap("EmployeeButton");
        Play.Tap("HireCashierButton");
        Play.Tap("HireReStockerButton-1");
        Play.Tap("HireStorageManagerButton-0");
        // 1000 - 100 (cashier) - 150 (restocker 1) - 100 (storage manager 0) = 650.
        Assert.Equal(1000 - 100 - 150 - 100, Money, 2);
        Assert.True(GameScene.employeePage.CashierEmployeeObject.activeInHierarchy);
        GameObject restocker = GameScene.employees.currentRestockersInMap[1];
        Assert.Equal(GameScene.employees.RestockerPos[1].position, restocker.transform.position);
        Assert.NotNull(GameScene.employees.currentStorageManagerInMap[0]);
        Assert.True(Shown("FireReStockerButton-1") && !Shown("HireReStockerButton-1"));

        Play.Tap("FireCashierButton");
        Play.Tap("FireReStockerButton-1");
        Assert.False(GameScene.employeePage.CashierEmployeeObject.activeInHierarchy);
        // == on a Unity object is also true once the object is destroyed, which is how the fired
        // restocker is checked.
        Assert.True(restocker == null);
        Assert.True(Shown("HireReStockerButton-1") && Shown("HireCashierButton"));
    }

    [Fact]
    public void WagesArePaidDailyAndAWorkerLeavesWhenTheyCannotBe()
    {
        NewStore(1000);
        Play.Tap("EmployeeButton");
        Play.Tap("HireCashierButton");
        Play.Tap("HireReStockerButton-0");
        // 1000 - 100 (cashier) - 150 (restocker 0) = 750.
        Assert.Equal(750, Money, 2);

        GameScene.employeePage.cashierTimeForCost = 23.99f;
        Engine.RunSeconds(1);
        // The cashier's day is paid: 750 - 100 = 650.
        Assert.Equal(650, Money, 2);
        Assert.Equal("The daily amount has been paid to the cashier", ToastText());
        Engine.RunSeconds(3);

        // 50 is less than either daily wage, so both workers leave when their timers run out in
        // the same second.
        MoneyManager.instance.SetMoney(50);
        GameScene.employeePage.cashierTimeForCost = 23.99f;
        GameScene.employees.currentRestockersInMap[0].GetComponent<RestockerScript>().currentTime = 23.99f;
        Engine.RunSeconds(1);
        Assert.Equal(50, Money);
        Assert.False(GameScene.employeePage.CashierEmployeeObject.activeInHierarchy);
        Assert.True(GameScene.employees.currentRestockersInMap[0] == null);
        Assert.True(Shown("HireReStockerButton-0") && Shown("HireCashierButton"));
        Assert.Equal("Not enough money", ToastText());
    }

    [Fact]
    public void UpgradesAdsLoanStaffAndPricesComeBackThroughContinue()
    {
        NewStore(3000);
        foreach (string button in new[] { "SpaceButton", "DecorationButton", "BearButton", "StorageButton" })
        {
            Play.Tap("UpgradeButton");
            Play.Tap(button);
        }
        Play.Tap("AdsButton");
        Play.Tap("BuySmallAdButton");
        GameScene.ads.currentTimeForSmallAds = 5;
        Play.Tap("BankButton");
        Play.Tap("CashBag-2");
        Play.Tap("EmployeeButton");
        Play.Tap("HireCashierButton");
        Play.Tap("HireReStockerButton-1");
        Play.Tap("HireStorageManagerButton-0");
        LevelManagerScript.instance.SetLevelAndXP_SAVE(3, 0);
        Play.Tap("LicensesButton");
        Play.Tap(Play.Find<LicensesScript>().gridParent.GetComponentsInChildren<LicensItemScript>()[0].btn.GetComponent<Button>());
        PrefabScriptManager.instance.SetItemPrice("CatsTeddy-5", 9.5f);
        SaveLoadSystem.instance.Save();

        Play.Restart();
        Play.Continue("Sweets");
        UseComputer();
        // 3000 - 1449.6 (four upgrades) - 40 (small ad) + 500 (CashBag-2) - 350 (staff) - 119.9
        // (licence) = 1540.5, compared to one decimal place.
        Assert.Equal(3000 - 299.9f - 149.9f - 499.9f - 499.9f - 40 + 500 - 350 - 119.9f, Money, 1);
        Assert.False(Shown("SpaceLevels-0") || Shown("StorageLevels-0"));
        Assert.True(Shown("DecorationLevels-0") && Shown("TeddyBearLevels-0"));
        Assert.True(GameScene.candyStore.storageDoors.All(d => d.GetComponent<DoorScript>().enabled));
        Assert.True(Shown("SmallAds-0") && !Shown("BeforeSmallAds-0"));
        Assert.Equal(5, GameScene.ads.currentTimeForSmallAds, 1);
        // CashBag-2 lends 500, and no day has passed, so the whole 500 is still owed after
        // loading.
        Assert.Equal(500, GameScene.bank.remainingAmount);
        Assert.Equal("500", GameScene.bank.remainingCashBagUI.text);
        Assert.True(GameScene.employeePage.CashierEmployeeObject.activeInHierarchy);
        Assert.Equal(GameScene.employees.RestockerPos[1].position, GameScene.employees.currentRestockersInMap[1].transform.position);
        Assert.True(GameScene.employees.currentRestockersInMap[0] == null);
        Assert.NotNull(GameScene.employees.currentStorageManagerInMap[0]);
        // A price set by hand is saved and loaded as it was, not reset to its default.
        Assert.Equal(9.5f, PrefabScriptManager.instance.GetItemPrice("CatsTeddy-5"));
        Play.Tap("ItemsButton");
        Assert.Contains(Grid(), e => e.id == "CatsTeddy-8-Prefab");

        // The loaded ad, once cancelled, gives its place back to the placeholders.
        Play.Tap("AdsButton");
        Play.Tap("CancelSmallAdButton");
        Assert.True(Shown("BeforeSmallAds-0") && Shown("BeforeSmallAds-1") && !Shown("SmallAds-0"));
    }

    static string ToastText()
    {
        // The frame lets toasts asked for by the previous action appear; inactive children are
        // searched so the text can be read however the toast is shown.
        Engine.RunFrame();
        return GameScene.hud.toastObject.GetComponentInChildren<TMP_Text>(true).text;
    }
}
