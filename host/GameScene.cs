/*
 * Assembles the store scene from code in a fixed order. BuildCore fills every static field
 * declared in this file, creating the HUD canvas and the manager objects that later parts write
 * into. The player, stocking, computer, customers, day and street parts then run as partial
 * methods, and the SaveSystemRecipient is added last. The static fields are the state the parts
 * share: each holds a component one part created, so later parts can reach it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The store scene "Game", built in parts: the HUD and the managers that saving reaches first, then
/// the player, the stocking, the computer, the customers, the day and the street, and last the
/// save recipient, whose Start loads or starts the store once every other Start has run.
/// </summary>
public static partial class GameScene
{
    /// <summary>The HUD, which most parts reach.</summary>
    public static PlayerUI hud;

    // The managers that saving and loading reach; each part of the scene sets the fields it needs.
    public static TutorialManager tutorial;
    public static MoneyManager money;
    public static LevelManagerScript level;
    public static ToastManager toasts;
    public static ImageScriptManager images;
    public static PrefabScriptManager prefabs;
    public static CustomerAiManager customers;
    public static CasherScript casher;
    public static CandyStoreManager candyStore;
    public static AdsPageScript ads;
    public static BankScript bank;
    public static EmployeePage employeePage;
    public static EmployeeManagerScript employees;
    public static CustomizeManager customize;
    public static WorldManagerScript world;
    public static HandTruck handTruck;

    /// <summary>
    /// The order follows dependencies: BuildPlayer writes into candyStore, world, handTruck, hud
    /// and toasts from BuildCore, and BuildStreet reads player from BuildPlayer.
    /// </summary>
    public static void Build()
    {
        BuildCore();
        BuildPlayer();
        BuildStocking();
        BuildComputer();
        BuildCustomers();
        BuildDay();
        BuildStreet();
        // Created only after every part has built its objects.
        Make.Add<SaveSystemRecipient>("SaveSystemRecipient");
    }

    /// <summary>
    /// These are partial void declarations with no access modifier, so C# drops a call in Build for
    /// any of them left without a body.
    /// </summary>
    static partial void BuildPlayer();

    static partial void BuildStocking();

    static partial void BuildComputer();

    static partial void BuildCustomers();

    static partial void BuildDay();

    static partial void BuildStreet();

    static void BuildCore()
    {
        // The HUD fields are all set before any manager exists, because BuildPlayer's hints and
        // other parts add to them.
        Transform canvas = Make.Add<Canvas>("HUD").transform;
        hud = canvas.gameObject.AddComponent<PlayerUI>();
        hud.MoneyHeader = Make.Obj("MoneyHeader", canvas);
        hud.moneyText = Make.Text("MoneyText", hud.MoneyHeader.transform);
        hud.positionOfNavigatMoney = Make.Obj("PositionOfNavigatMoney", hud.MoneyHeader.transform);
        // The template gets a Money text, and its NavigatMoneyScript is pointed at that child's
        // TMP_Text, searching inactive children too. This relies on Make.Text adding a TMP_Text.
        hud.MoneyNavigatPrefab = Engine.MakePrefab(Make.Obj("MoneyNavigat"));
        Make.Text("Money", hud.MoneyNavigatPrefab.transform);
        hud.MoneyNavigatPrefab.AddComponent<NavigatMoneyScript>().money = hud.MoneyNavigatPrefab.GetComponentInChildren<TMP_Text>(true);
        hud.LevelHeader = Make.Obj("LevelHeader", canvas);
        hud.levelText = Make.Text("LevelText", hud.LevelHeader.transform, "1");
        hud.levelSlider = Make.Add<Slider>("LevelSlider", hud.LevelHeader.transform);
        hud.TimeHeader = Make.Obj("TimeHeader", canvas);
        hud.RightBotHeader = Make.Obj("RightBotHeader", canvas);
        hud.circleLoadImage = Make.Add<Image>("CircleLoad", canvas);
        // The loading, welcome, tutorial, sleep-alert and vending overlays start inactive, while
        // the toast and new-level objects start active.
        hud.holdLoading = Make.Obj("HoldLoading", canvas, false);
        hud.LoadForMoveObject = Make.Obj("LoadForMoveObject", canvas, false);
        hud.LoadForMoveObjectImage = Make.Add<Image>("Fill", hud.LoadForMoveObject.transform);
        hud.LoadForSellObject = Make.Obj("LoadForSellObject", canvas, false);
        hud.LoadForSellObjectImage = Make.Add<Image>("Fill", hud.LoadForSellObject.transform);
        hud.toastObject = Make.Obj("Toast", canvas);
        Make.Text("ToastText", hud.toastObject.transform);
        hud.welcomeObject = Make.Obj("Welcome", canvas, false);
        Make.Button("CloseWelcomeButton", hud.welcomeObject.transform, hud.CloseWelcome);
        hud.tutorialObject = Make.Obj("Tutorial", canvas, false);
        Make.Text("TutorialText", hud.tutorialObject.transform);
        hud.alertSleepObject = Make.Obj("AlertSleep", canvas, false);
        hud.newLevelObject = Make.Obj("NewLevel", canvas);
        hud.newLevelObject.AddComponent<AudioSource>();
        hud.vendingUI = Make.Obj("VendingUI", canvas, false);
        // Starts empty; BuildHints adds the four hint rows.
        hud.rows = new System.Collections.Generic.List<GameObject>();

        toasts = Make.Add<ToastManager>("ToastManager");
        // The clip is left unset here; BuildHints assigns the toast sound.
        toasts.audioSource = toasts.gameObject.AddComponent<AudioSource>();
        tutorial = Make.Add<TutorialManager>("TutorialManager");
        money = Make.Add<MoneyManager>("MoneyManager");
        money.gameObject.AddComponent<AudioSource>();
        money.cashSound = Make.Clip("CashSound");
        level = Make.Add<LevelManagerScript>("LevelManager");
        images = Make.Add<ImageScriptManager>("ImageScriptManager");
        prefabs = Make.Add<PrefabScriptManager>("PrefabScriptManager");
        customers = Make.Add<CustomerAiManager>("CustomerAiManager");
        casher = Make.Add<CasherScript>("Casher");
        candyStore = Make.Add<CandyStoreManager>("CandyStore");
        candyStore.storeName = Make.Text("StoreName", candyStore.transform, "Candy Store");
        candyStore.primaryMat = Make.Material("PrimaryBanner");
        candyStore.secodaryMat = Make.Material("SecondaryBanner");
        ads = Make.Add<AdsPageScript>("AdsPage");
        bank = Make.Add<BankScript>("BankPage");
        employeePage = Make.Add<EmployeePage>("EmployeePage");
        employees = Make.Add<EmployeeManagerScript>("EmployeeManager");
        customize = Make.Add<CustomizeManager>("CustomizeManager");
        world = Make.Add<WorldManagerScript>("WorldManager");
        // Only the component is made here; BuildHandTruck in the player part adds its tag, layer,
        // collider, body and slots.
        handTruck = Make.Add<HandTruck>("HandTruck");
    }
}
