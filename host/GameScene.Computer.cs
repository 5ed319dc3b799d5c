/*
 * Builds the desk computer and everything reached through it. BuildComputer makes the desk with
 * its view point and camera, plus a screen canvas with a monitor manager. It registers ten pages
 * on that manager by name, adds one menu button per page, and passes each page's transform to a
 * builder that attaches the page's script and wires its prefabs, texts and buttons. The builders
 * also place the world objects those pages act on: store level groups, ad boards, staff places,
 * and the delivery truck with its path and drop places. They fill objects they do not create
 * (candyStore, ads, bank, employeePage, employees, world). BuildComputer must run before the
 * customers and day parts, because those read employeePage.CashierEmploymentBtn, homePage and
 * customizePage.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The computer on the store's desk: its view point and camera, the monitor with its ten pages (home,
/// shop, cart, upgrades, licences, bank, staff, rating, customise, ads), the store's upgrade levels,
/// the ad boards, the staff places and the delivery truck with its path and unloading places.
/// </summary>
public static partial class GameScene
{
    public static ComputerScript computer;
    public static ComputerMonitorManager monitor;
    /// <summary>Pages that other parts fill: the clock on the home page, the customise panels.</summary>
    public static GameObject homePage;
    public static GameObject customizePage;
    public static DeliveryCarManager delivery;

    /// <summary>
    /// Being a partial void method, its call sites compile to nothing if no part gives a body; this
    /// part supplies it.
    /// </summary>
    static partial void BuildComputer()
    {
        GameObject desk = Make.Obj("Computer", null, new Vector3(4, 1, 4));
        desk.tag = "Computer";
        desk.AddComponent<BoxCollider>();
        GameObject view = Make.Obj("ViewPoint", desk.transform, new Vector3(0, 0.1f, -0.6f));
        // The false argument creates the camera switched off, as with the hidden pages below, so
        // it does not render or listen until something turns it on.
        GameObject cam = Make.Obj("ComputerCamera", desk.transform, false);
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioListener>();
        // Set fills a member of ComputerScript named by the string and returns the component,
        // which is why the chain can end in an assignment to computer.
        computer = desk.AddComponent<ComputerScript>().Set("viewPoint", view).Set("computerCamera", cam);

        // Everything on the monitor hangs under this one canvas, which is a child of the desk.
        Transform screen = Make.Add<Canvas>("Screen", desk.transform).transform;
        monitor = screen.gameObject.AddComponent<ComputerMonitorManager>();
        Transform menu = Make.Obj("Menu", screen).transform;
        // The cart page starts shown under the home page, so CartScript's Start sets its instance
        // for the shelf banners before the computer is ever opened.
        GameObject cart = Make.Obj("CartPage", screen, true);
        GameObject items = Make.Obj("ItemsPage", screen, false);
        GameObject upgrade = Make.Obj("UpgradePage", screen, false);
        GameObject licenses = Make.Obj("LicensesPage", screen, false);
        GameObject bankPage = Make.Obj("BankPage", screen, false);
        GameObject staff = Make.Obj("EmployeePage", screen, false);
        GameObject rating = Make.Obj("StoreRatingPage", screen, false);
        customizePage = Make.Obj("StoreCustomizePage", screen, false);
        GameObject adsPage = Make.Obj("AdsPage", screen, false);
        // Home is created last among the pages, so it is the last sibling and draws over the cart
        // page, which is also active.
        homePage = Make.Obj("HomePage", screen, true);
        // Each string names the manager's member for that page; the buttons below only switch
        // pages if these are set first.
        monitor.Set("HomePage", homePage).Set("ItemsPage", items).Set("CartPage", cart).Set("UpgradePage", upgrade)
            .Set("LicensesPage", licenses).Set("BankPage", bankPage).Set("EmployeePage", staff)
            .Set("StoreRatingPage", rating).Set("StoreCustomizePage", customizePage).Set("AdsPage", adsPage);
        // One button per page, all calling into the same monitor, so page switching lives in
        // ComputerMonitorManager alone.
        Make.Button("HomeButton", menu, monitor.OpenHomePage);
        Make.Button("ItemsButton", menu, monitor.OpenItemsPage);
        Make.Button("CartButton", menu, monitor.OpenCartPage);
        Make.Button("UpgradeButton", menu, monitor.OpenUpgradePage);
        Make.Button("LicensesButton", menu, monitor.OpenLicensesPage);
        Make.Button("BankButton", menu, monitor.OpenBankPage);
        Make.Button("EmployeeButton", menu, monitor.OpenEmployeePage);
        Make.Button("StoreRatingButton", menu, monitor.OpenStoreRatingPage);
        Make.Button("StoreCustomizeButton", menu, monitor.OpenStoreCustomizePage);
        Make.Button("AdsButton", menu, monitor.OpenAdsPage);

        // Each builder gets only its page's transform. BuildShop must run after monitor is set,
        // because its GoToCartButton binds monitor.OpenCartPage.
        BuildShop(items.transform, cart.transform);
        BuildLicenses(licenses.transform);
        BuildUpgrades(upgrade.transform);
        BuildAds(adsPage.transform);
        BuildBank(bankPage.transform);
        BuildStaff(staff.transform);
        BuildDelivery();
    }

    static void BuildShop(Transform items, Transform cartPage)
    {
        // The item entry is built once, turned into a prefab, and handed to ShoppingScript as
        // itemUIPrefab; the grid entries come from it.
        GameObject entry = Engine.MakePrefab(Make.Obj("ItemUIPrefab"));
        var entryScript = entry.AddComponent<ItemUIPrefabScript>();
        entryScript.itemImage = Make.Add<Image>("Image", entry.transform);
        entryScript.itemName = Make.Text("Name", entry.transform);
        entryScript.itemsCountInCardboard = Make.Text("Count", entry.transform);
        entryScript.price = Make.Text("Price", entry.transform);
        entryScript.audioSource = entry.AddComponent<AudioSource>();
        entryScript.audioSource.clip = Make.Clip("AddToCart");
        // The button is bound to this entry's own script, so pressing it acts on the entry it sits
        // in.
        Make.Button("AddToCartButton", entry.transform, entryScript.AddToCard);

        var shop = items.gameObject.AddComponent<ShoppingScript>();
        shop.gridItems = Make.Obj("Grid", items);
        shop.itemUIPrefab = entry;
        Transform toCart = Make.Button("GoToCartButton", items, monitor.OpenCartPage).transform;
        // The cart count text is a child of the GoToCartButton and starts at "0", so the count
        // sits on the button that leads to the cart.
        shop.ItemsInCart = Make.Text("ItemsInCart", toCart, "0");
        // The six category buttons all call methods on the same ShoppingScript, which fills the
        // one grid made above.
        Make.Button("ToysButton", items, shop.ToysAndTeddys);
        Make.Button("CandyButton", items, shop.Candy);
        Make.Button("CakeButton", items, shop.Cake);
        Make.Button("VendingButton", items, shop.Vending);
        Make.Button("ShelvesButton", items, shop.Shelves);
        Make.Button("StorageShelvesButton", items, shop.StorageShelves);

        GameObject row = Engine.MakePrefab(Make.Obj("CartUIItemPrefab"));
        var rowScript = row.AddComponent<CartUIItemPrefab>();
        rowScript.itemImage = Make.Add<Image>("Image", row.transform);
        rowScript.itemName = Make.Text("Name", row.transform);
        rowScript.itemPrice = Make.Text("Price", row.transform);
        Make.Button("RemoveButton", row.transform, rowScript.RemoveItem);

        // The cart page gets a container for rows, a separate EmptyCart object, a total text
        // starting at "0.0", and a Done button that ends the purchase through OnPressDone.
        var cart = cartPage.gameObject.AddComponent<CartScript>();
        cart.itemsInCard = Make.Obj("Items", cartPage);
        cart.itemPrefab = row;
        cart.emptyCartObject = Make.Obj("EmptyCart", cartPage);
        cart.totalPrice = Make.Text("TotalPrice", cartPage, "0.0");
        Make.Button("DoneButton", cartPage, cart.OnPressDone);
    }

    static void BuildLicenses(Transform page)
    {
        GameObject card = Engine.MakePrefab(Make.Obj("LicensItemPrefab"));
        var script = card.AddComponent<LicensItemScript>();
        // Five images are added disabled and in order, so imgs[i] is always Img-i; the script
        // decides which ones to enable.
        for (int i = 0; i < 5; i++)
        {
            Image img = Make.Add<Image>("Img-" + i, card.transform);
            img.enabled = false;
            script.imgs.Add(img);
        }
        script.levelWillOpenText = Make.Text("Level", card.transform);
        // The Image on the buy button is added after the button itself, so the button's graphic is
        // this image, and the price text is its child.
        script.btn = Make.Button("BuyButton", card.transform, script.PressBuyButton).gameObject;
        script.btn.AddComponent<Image>();
        script.priceButtonText = Make.Text("Price", script.btn.transform);
        script.greenColor = Color.green;

        // LicensesScript gets the grid parent and the card template; the cards themselves are not
        // made here.
        var licenses = page.gameObject.AddComponent<LicensesScript>();
        licenses.gridParent = Make.Obj("Grid", page).transform;
        licenses.licensItemPrefab = card;
    }

    static void BuildUpgrades(Transform page)
    {
        // Each upgrade button returns its Image and text as a tuple, deconstructed straight into
        // the page script's pair of fields.
        var upgrades = page.gameObject.AddComponent<UpgradePageScript>();
        (upgrades.UpgradeSpaceButton, upgrades.UpgradeSpaceButtonText) = UpgradeButton("SpaceButton", page, upgrades.PressUpgradeSpaceButton);
        (upgrades.UpgradeDecorationButton, upgrades.UpgradeDecorationButtonText) = UpgradeButton("DecorationButton", page, upgrades.PressUpgradeDecorationButton);
        (upgrades.UpgradeBearButton, upgrades.UpgradeBearButtonText) = UpgradeButton("BearButton", page, upgrades.PressUpgradeBearButton);
        (upgrades.UpgradeStorageButton, upgrades.UpgradeStorageButtonText) = UpgradeButton("StorageButton", page, upgrades.PressUpgradeStorageButton);

        // The store's levels: space and storage levels hide a blocking wall each, decoration and
        // teddy bear levels show their pieces; storage level 1 opens the storage doors.
        Transform store = Make.Obj("StoreLevels", null, new Vector3(0, 0, 12)).transform;
        // A fresh store shows all 8 space walls and all 6 storage walls, and none of the 3
        // decoration pieces or 2 teddy bear pieces.
        GameObject space = Group("SpaceLevels", store, 8, true);
        GameObject decorations = Group("DecorationLevels", store, 3, false);
        GameObject bear = Group("TeddyBearLevels", store, 2, false);
        GameObject storage = Group("StorageLevels", store, 6, true);
        var doors = new List<GameObject>();
        // Two doors sit side by side: i = 0 gives x = -2 and i = 1 gives x = 2, both at z = 4
        // under StoreLevels.
        for (int i = 0; i < 2; i++)
        {
            GameObject door = Make.Obj("StorageDoor-" + i, store, new Vector3(-2 + 4 * i, 1, 4));
            door.tag = "Door";
            door.AddComponent<BoxCollider>();
            door.AddComponent<Animator>();
            door.AddComponent<AudioSource>();
            door.AddComponent<DoorScript>();
            doors.Add(door);
        }
        // The names given to Set must match candyStore's members. storageDoorsInlvlOne receives
        // the doors list itself.
        candyStore.Set("storSpaceLevel", space).Set("storDecorationsLevel", decorations).Set("storBearLevel", bear)
            .Set("storageLevel", storage).Set("storageDoorsInlvlOne", doors);
        // This is a new list holding the same two doors, so adding to or removing from one list
        // does not change the other.
        candyStore.storageDoors = new List<GameObject>(doors);
        candyStore.listOfSounds.Add(Make.Add<AudioSource>("UpgradeSound", store));
        candyStore.listOfPS.Add(Make.Add<ParticleSystem>("UpgradeEffect", store));
    }

    /// <summary>
    /// Adds an Image to the button's object and a text child, and returns both so a caller can
    /// assign the pair in one statement.
    /// </summary>
    static (Image, TMP_Text) UpgradeButton(string name, Transform page, Action press)
    {
        Button b = Make.Button(name, page, press);
        return (b.gameObject.AddComponent<Image>(), Make.Text("Text", b.transform));
    }

    /// <summary>
    /// Switches the button's object off and returns it, for cancel and fire buttons that start
    /// hidden while their buy or hire partner shows.
    /// </summary>
    static GameObject Hidden(Button b)
    {
        b.gameObject.SetActive(false);
        return b.gameObject;
    }

    /// <summary>
    /// Returns only the parent; its count children are named name-0 to name-(count-1) and start all
    /// shown or all hidden. For example, ("SpaceLevels", 8, true) gives eight active children,
    /// SpaceLevels-0 to SpaceLevels-7.
    /// </summary>
    static GameObject Group(string name, Transform parent, int count, bool shown)
    {
        GameObject levels = Make.Obj(name, parent);
        for (int i = 0; i < count; i++)
        {
            Make.Obj(name + "-" + i, levels.transform, shown);
        }
        return levels;
    }

    static void BuildAds(Transform page)
    {
        // Buy buttons start visible and cancel buttons start hidden, one pair for small ads and
        // one for big ads.
        ads.ActiveSmallAdsButton = Make.Button("BuySmallAdButton", page, ads.PressUpgradeSmallAdsButton).gameObject;
        ads.DeActiveSmallAdsButton = Hidden(Make.Button("CancelSmallAdButton", page, ads.CancelUpgradeSmallAdsButton));
        ads.ActiveBigAdsButton = Make.Button("BuyBigAdButton", page, ads.PressUpgradeBigAdsButton).gameObject;
        ads.DeActiveBigAdsButton = Hidden(Make.Button("CancelBigAdButton", page, ads.CancelUpgradeBigAdsButton));

        // The ad boards by the street: placeholders shown until an ad is bought.
        Transform boards = Make.Obj("AdBoards", null, new Vector3(0, 0, -18)).transform;
        // Each size has a placeholder group of two shown boards and an ad group of one hidden
        // board.
        world.beforeSmallAds = Group("BeforeSmallAds", boards, 2, true);
        world.smallAds = Group("SmallAds", boards, 1, false);
        world.beforeBigAds = Group("BeforeBigAds", boards, 2, true);
        world.bigAds = Group("BigAds", boards, 1, false);
    }

    static void BuildBank(Transform page)
    {
        // Both bag counters start at "0" on the page.
        bank.currentCashBagUI = Make.Text("CurrentCashBag", page, "0");
        bank.remainingCashBagUI = Make.Text("RemainingCashBag", page, "0");
        // The three bag buttons pass the constants 0, 1 and 2, so each lambda is fixed to its own
        // bag.
        Make.Button("CashBag-0", page, () => bank.GetCashBag(0));
        Make.Button("CashBag-1", page, () => bank.GetCashBag(1));
        Make.Button("CashBag-2", page, () => bank.GetCashBag(2));
        Make.Button("PayAllButton", page, bank.PayAll);
    }

    static void BuildStaff(Transform page)
    {
        // The workers themselves come with the customers' part.
        employeePage.CashierEmployeeObject = MakeCashier();
        employeePage.CashierEmploymentBtn = Make.Button("HireCashierButton", page, employeePage.EmploymentCashier).gameObject;
        // Only the cashier's fire button is hidden; its hire button starts visible.
        employeePage.CashierFiringBtn = Hidden(Make.Button("FireCashierButton", page, employeePage.FiringCashier));
        employeePage.ReStockerEmployeeObjectPrefab = MakeRestocker();
        employeePage.StorageManagerEmployeeObjectPrefab = MakeStorageManager();

        Transform places = Make.Obj("StaffPlaces", null, new Vector3(-6, 0, 8)).transform;
        // Two slots per worker kind. Each pass adds one entry to each of the six lists, so index i
        // means the same slot everywhere.
        for (int i = 0; i < 2; i++)
        {
            // The lambdas below capture index rather than i. The for variable is shared across
            // passes, so capturing it would make both buttons act on slot 2.
            int index = i;
            // Places are offsets from StaffPlaces at (-6, 0, 8): slot 1's restocker place is (1,
            // 0, 0) and its storage manager place is (1, 0, 2).
            employees.RestockerPos.Add(Make.Obj("RestockerPlace-" + i, places, new Vector3(i, 0, 0)).transform);
            employees.StorageManagerPos.Add(Make.Obj("StorageManagerPlace-" + i, places, new Vector3(i, 0, 2)).transform);
            // These null entries keep the in-map lists the same length as the position lists, so
            // slot i can be read before anyone is hired.
            employees.currentRestockersInMap.Add(null);
            employees.currentStorageManagerInMap.Add(null);
            employeePage.ReStockerEmploymentBtn.Add(Make.Button("HireReStockerButton-" + i, page, () => employeePage.EmploymentReStocker(index)).gameObject);
            employeePage.ReStockerFiringBtn.Add(Hidden(Make.Button("FireReStockerButton-" + i, page, () => employeePage.FiringReStocker(index))));
            employeePage.StorageManagerEmploymentBtn.Add(Make.Button("HireStorageManagerButton-" + i, page, () => employeePage.EmploymentStorageManager(index)).gameObject);
            employeePage.StorageManagerFiringBtn.Add(Hidden(Make.Button("FireStorageManagerButton-" + i, page, () => employeePage.FiringStorageManager(index))));
        }
    }

    static void BuildDelivery()
    {
        // The truck is built once as a prefab with a 200 mass rigidbody and a box collider.
        GameObject car = Engine.MakePrefab(Make.Obj("DeliveryCar"));
        car.AddComponent<Rigidbody>().mass = 200;
        car.AddComponent<BoxCollider>();
        var engine = car.AddComponent<CarDeliveryEngine>();
        engine.whereCarWillStop = 2;
        // The truck starts on point 0 heading for point 1; aiming at the point it stands on
        // would steer by 0/0.
        engine.Set("targetPointIndex", 1);
        engine.maxSpeed = 30;
        engine.wheel_FR_Collider = Make.Add<WheelCollider>("Wheel_FR", car.transform);
        engine.wheel_FL_Collider = Make.Add<WheelCollider>("Wheel_FL", car.transform);
        // A chained assignment gives both front wheel colliders a 0.4 radius.
        engine.wheel_FR_Collider.radius = engine.wheel_FL_Collider.radius = 0.4f;
        engine.honkSound = Make.Add<AudioSource>("Honk", car.transform);
        var sounds = car.AddComponent<CarSounds>();
        sounds.carEngineSound = Make.Add<AudioSource>("EngineSound", car.transform);
        // The engine sound loops, while the start sound and honk are one-off sources.
        sounds.carEngineSound.loop = true;
        sounds.StartEngineCar = Make.Add<AudioSource>("StartEngineSound", car.transform);
        sounds.minSpeed = 1;
        sounds.maxSpeed = 10;
        sounds.minPitch = 0.6f;
        sounds.maxPitch = 1.4f;
        sounds.carLights.Add(Make.Add<Light>("Light-0", car.transform));
        sounds.carLights.Add(Make.Add<Light>("Light-1", car.transform));

        // Along the street in front of the store: in from the west, a stop by the door, out east.
        Transform path = Make.Add<Path>("DeliveryPath").transform;
        // The four points run west to east at x = -25, -12, 0 and 25, all at z = -14. Each is
        // rotated 90 degrees about y, so it faces +x, the direction of travel.
        float[] xs = { -25, -12, 0, 25 };
        for (int i = 0; i < xs.Length; i++)
        {
            Make.Obj("Point-" + i, path, new Vector3(xs[i], 0.5f, -14)).transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        Transform boxes = Make.Obj("CardboardPlace", null, new Vector3(0, 0.5f, -10)).transform;
        // Six cardboard places one unit apart, centred on the drop point: i = 0 gives x = -2.5 and
        // i = 5 gives x = 2.5.
        for (int i = 0; i < 6; i++)
        {
            Make.Obj("Place-" + i, boxes, new Vector3(-2.5f + i, 0, 0));
        }
        Transform shelves = Make.Obj("ShelvesPlace", null, new Vector3(0, 0, -7)).transform;
        // Three shelf places three units apart: x = -3, 0 and 3.
        for (int i = 0; i < 3; i++)
        {
            Make.Obj("Place-" + i, shelves, new Vector3(-3 + 3 * i, 0, 0));
        }

        // The manager ties the truck prefab, its path, a particle effect prefab for placed
        // shelves, and the two place roots together.
        delivery = Make.Add<DeliveryCarManager>("DeliveryCarManager");
        delivery.deliveryCar = car;
        delivery.deliveryPath = path;
        delivery.placeShelvesEffectPrefab = Engine.MakePrefab(Make.Obj("PlaceShelvesEffect")).AddComponent<ParticleSystem>();
        delivery.Set("CardboardPlace", boxes).Set("ShelvesPlace", shelves);
    }
}
