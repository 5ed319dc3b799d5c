/*
 * Checks the store's day-level flows: pausing, the ways a game is saved on leaving or sleeping,
 * the clock and its lighting, the paid customization pages, the tutorial and Steam achievements.
 * Members of game components are reached through their Get method. The save file is read straight
 * from Play.SaveFolder, either as text or parsed into DataClass. Customization runs through
 * StoreCustomizationPage to open a page, grid buttons to preview, an apply call to pay and keep,
 * and a CustomizeManager exit that puts back whatever was not applied. Several tests leave the
 * game and return through Continue to check what the save kept.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DayTests
{
    /// <summary>
    /// Each save is a file named after the store with the .ox extension. Saved parses its text as
    /// JSON.
    /// </summary>
    static string SaveText(string name) => File.ReadAllText(System.IO.Path.Combine(Play.SaveFolder, name + ".ox"));

    static EscManager Esc => PlayerUI.instance.GetComponent<EscManager>();

    static GameObject EscMenu => (GameObject)Esc.Get("menuEscUI");

    static TMP_Text TimeText => PlayerUI.instance.TimeHeader.GetComponentInChildren<TMP_Text>();

    static ChangeStoreNameBanner NameChanger => CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>();

    static ChangeBannersColor BannerChanger => CustomizeManager.instance.BannerChanger.GetComponent<ChangeBannersColor>();

    /// <summary>
    /// Passing true finds the component even while the floor and wall page is inactive.
    /// </summary>
    static ChangeStoreFloorWallMaterials FloorWalls => CustomizeManager.instance.ChangeFloorWalls.GetComponentInChildren<ChangeStoreFloorWallMaterials>(true);

    /// <summary>
    /// The index is the swatch or material position within the grid or scroll list.
    /// </summary>
    static void Tap(Transform buttons, int index) => Play.Tap(buttons.GetChild(index).GetComponent<Button>());

    static Material FloorMaterial => CandyStoreManager.instance.floors[0].GetComponent<Renderer>().sharedMaterial;

    static Color WallColor => CandyStoreManager.instance.walls[0].GetComponent<Renderer>().sharedMaterial.color;

    /// <summary>
    /// Passing true reads the tutorial text even while its object is hidden.
    /// </summary>
    static string Tutorial => PlayerUI.instance.tutorialObject.GetComponentInChildren<TMP_Text>(true).text;

    /// <summary>
    /// Single throws unless exactly one grid entry has the id. That entry's button adds the item to
    /// the cart.
    /// </summary>
    static void AddToCart(string id) =>
        Play.Tap(Play.Find<ShoppingScript>().gridItems.GetComponentsInChildren<ItemUIPrefabScript>().Single(e => e.id == id).GetComponentInChildren<Button>());

    static void LookAndPress(Component target)
    {
        Play.LookAt(target.transform);
        Play.Press(KeyCode.E);
    }

    /// <summary>Stands in front of a shelf's part, where the shelf faces, and looks at it.</summary>
    static void Face(Transform target, float distance = 2)
    {
        // The player stands 3 units out along the shelf root's forward axis, at height 1, then
        // looks at the part from the given distance.
        Vector3 front = target.position + target.root.forward * 3;
        PlayerBody.instance.transform.position = new Vector3(front.x, 1, front.z);
        Play.LookAt(target, distance);
    }

    /// <summary>The saved store, less the cashier's running time.</summary>
    static DataClass Saved(string name)
    {
        var data = JsonUtility.FromJson<DataClass>(SaveText(name));
        // The cashier's running time differs from one save to the next. Zeroing it lets two saves
        // of the same store compare as equal JSON.
        data.cashierEmployee.time = 0;
        return data;
    }

    /// <summary>
    /// True only when the call succeeds and reports the achievement as set.
    /// </summary>
    static bool Achieved(string name) => Steamworks.SteamUserStats.GetAchievement(name, out bool got) && got;

    /// <summary>The name, size and colour page: a new name, size and the red swatch, applied.</summary>
    static void RenameStore(string name)
    {
        // The page gets a frame to set itself up before its fields are filled. The money checks
        // show that applying this page costs 150.
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        Engine.RunFrame();
        NameChanger.nameInput.text = name;
        NameChanger.fontSizeSlider.value = 1.2f;
        Tap(NameChanger.colorsGrid.transform, 2);
        NameChanger.ApplyChanges();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
    }

    /// <summary>The floor and wall page: floor material 2 and the blue wall swatch, applied if asked.</summary>
    static void ChangeFloorAndWalls(bool apply)
    {
        Play.Find<StoreCustomizationPage>().ChangeFloorWallsBtn();
        Engine.RunFrame();
        // Applying this page costs 320. Without apply, the exit puts the kept look back.
        Tap(FloorWalls.floorMaterialsScroll, 2);
        Tap(FloorWalls.wallColorsScroll, 4);
        if (apply)
        {
            FloorWalls.ApplyChanges();
        }
        CustomizeManager.instance.ExitFromChangeFloorWallsBtn();
        Engine.RunFrame();
    }

    [Fact]
    public void EscapePausesTheGameAndResumeGivesItBack()
    {
        Play.Start();
        Play.NewGame("Pause");
        AudioSource city = DayAndNightCycle.instance.StreetSounds[0].GetComponent<AudioSource>();

        Play.Press(KeyCode.Escape);
        float time = DayAndNightCycle.instance.currentTime;
        // timeScale is 0, so fifty paused frames leave currentTime unchanged. Movement,
        // interaction and the street sound all stop.
        Engine.RunFrames(50);
        Assert.True(EscMenu.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(time, DayAndNightCycle.instance.currentTime);
        Assert.False(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.False(PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled);
        Assert.False(city.isPlaying);

        // Settings opens over the Escape menu with its sensitivity section shown.
        Play.Tap("SettingsButton");
        GameObject setting = (GameObject)Esc.Get("setting");
        Assert.True(setting.activeInHierarchy);
        Assert.True(setting.GetComponentInParent<SettingsScript>().Get("sensObject") is GameObject sens && sens.activeInHierarchy);

        // A single Escape closes both the settings and the menu and undoes each part of the pause,
        // and the clock moves on again.
        Play.Press(KeyCode.Escape);
        Assert.False(EscMenu.activeSelf);
        Assert.False(setting.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.True(PlayerBody.instance.GetComponent<PlayerInteractManager>().enabled);
        Assert.True(city.isPlaying);
        Assert.True(DayAndNightCycle.instance.currentTime > time);
    }

    [Fact]
    public void BackToLobbySavesAndContinueBringsTheStoreBack()
    {
        Play.Start();
        Play.NewGame("Back");
        MoneyManager.instance.SetMoney(1000);
        RenameStore("Back Sweets");
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        // Primary swatch 4 is blue and secondary swatch 1 gives black, as the reload checks
        // expect.
        Tap(BannerChanger.primaryColorGrid.transform, 4);
        Tap(BannerChanger.secondaryColorGrid.transform, 1);
        BannerChanger.ApplayChanges();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        ChangeFloorAndWalls(true);

        // BackToLoppy saves and loads the lobby scene. The lobby must run at time scale 1 even
        // though the game was paused.
        Play.Press(KeyCode.Escape);
        Esc.BackToLoppy();
        Play.WaitForScene("Loppy");
        Assert.Equal(1, Time.timeScale);

        Play.Continue("Back");
        // Example: 1000, less 150 for the name, 250 for the banner colours and 320 for floor and
        // walls, leaves 280.
        Assert.Equal(1000 - 150 - 250 - 320, MoneyManager.instance.GetMoney());
        TMP_Text sign = CandyStoreManager.instance.storeName;
        Assert.Equal("Back Sweets", sign.text);
        Assert.Equal(1.2f, sign.fontSize, 3);
        Assert.Equal(Color.red, sign.color);
        Assert.Equal(Color.blue, CandyStoreManager.instance.primaryMat.color);
        Assert.Equal(new Color(0, 0, 0), CandyStoreManager.instance.secodaryMat.color);
        Assert.Equal("Floor-2", FloorMaterial.name);
        Assert.Equal(Color.blue, WallColor);
    }

    [Fact]
    public void ExitSavesAndQuits()
    {
        Play.Start();
        Play.NewGame("Leave");
        MoneyManager.instance.SetMoney(321);

        Play.Press(KeyCode.Escape);
        // Exit writes the save before quitting, so the file already holds mny at 321 once the
        // engine has quit.
        Esc.Exit();
        Engine.RunFrame();

        Assert.True(Engine.HasQuit);
        Assert.Contains("\"mny\": 321", SaveText("Leave"));
    }

    [Fact]
    public void QuittingSavesThePlayedStoreAndContinueBringsItBack()
    {
        Play.Start();
        Play.NewGame("Quit");
        MoneyManager.instance.SetMoney(700);
        // Example: 700 less 150 for the rename leaves 550 after Continue, alongside the 3 XP and
        // the 12.5 price.
        LevelManagerScript.instance.IncreaseXP(3);
        PrefabScriptManager.instance.SetItemPrice("SweetCarton-4", 12.5f);
        RenameStore("Quit Sweets");
        Application.Quit();
        Engine.RunFrame();

        Play.Restart();
        Play.Continue("Quit");
        Assert.Equal(550, MoneyManager.instance.GetMoney());
        Assert.Equal(3, LevelManagerScript.instance.GetXP());
        Assert.Equal(12.5f, PrefabScriptManager.instance.GetItemPrice("SweetCarton-4"));
        Assert.Equal("Quit Sweets", CandyStoreManager.instance.storeName.text);
    }

    [Fact]
    public void TheClockRunsFromEightAndStopsAtEightPmWithTheSleepAlert()
    {
        Play.Start();
        Play.NewGame("Clock");
        DayAndNightCycle clock = DayAndNightCycle.instance;
        TMP_Text computer = (TMP_Text)clock.Get("timeDataInComputer");
        Light sun = (Light)clock.Get("directionalLight");
        // A new game starts at 8:00 AM, with street lights off, street sounds on and the sun
        // pointing down.
        Assert.Equal("8:00 AM", TimeText.text);
        Assert.Equal("8:00 AM", computer.text);
        Assert.False(clock.StreetLights[0].enabled);
        Assert.True(clock.StreetSounds[0].activeSelf);
        Assert.True(sun.transform.forward.y < 0);

        // 10 seconds of play move the clock to 8:04, so a game minute lasts about 2.5 seconds.
        Engine.RunSeconds(10);
        Assert.Equal("8:04 AM", TimeText.text);
        Assert.Equal("8:04 AM", computer.text);

        // Dusk: from 18:00 the day sky fades over two hours, a quarter gone at 18:30.
        clock.currentTime = 18.5f;
        Engine.RunFrame();
        Assert.Equal(0.75f, ((Material)clock.Get("daySkybox")).GetFloat("_Exposure"), 2);

        // Just before 20:00 the clock reads 7:59 PM. The sleep alert shows, the lights are on, the
        // sounds are off and the sun points up.
        clock.currentTime = 19.99f;
        Engine.RunFrame();
        Assert.Equal("7:59 PM", TimeText.text);
        Assert.True(PlayerUI.instance.alertSleepObject.activeSelf);
        Assert.True(clock.StreetLights[0].enabled);
        Assert.False(clock.StreetSounds[0].activeSelf);
        Assert.True(sun.transform.forward.y > 0);

        // Frames run until the clock reaches 20. From then on it holds its value and still reads
        // 8:00 PM five seconds later.
        while (clock.currentTime < 20)
        {
            Engine.RunFrame();
        }
        float stopped = clock.currentTime;
        Engine.RunSeconds(5);
        Assert.Equal("8:00 PM", TimeText.text);
        Assert.Equal("8:00 PM", computer.text);
        Assert.Equal(stopped, clock.currentTime);
    }

    [Fact]
    public void SleepingInTheBedSavesAndBringsTheNextMorning()
    {
        Play.Start();
        Play.NewGame("Bed");
        MoneyManager.instance.SetMoney(444);
        // Setting the clock to 20.5 puts the store past closing before the bed is used.
        DayAndNightCycle.instance.currentTime = 20.5f;
        Engine.RunFrame();
        GameObject fade = (GameObject)GameScene.bed.Get("fadePanel");

        // Using the bed saves at once, with 444 in the file, fades the screen and stops movement.
        LookAndPress(GameScene.bed);
        Assert.True(fade.activeSelf);
        Assert.False(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.Contains("\"mny\": 444", SaveText("Bed"));

        // After 3.5 s the screen is still faded, but the clock already reads 8:00 AM. By 7 s the
        // fade is gone, movement is back and the clock has run on a little past 8 AM.
        Engine.RunSeconds(3.5f);
        Assert.True(fade.activeSelf);
        Assert.Equal("8:00 AM", TimeText.text);
        Engine.RunSeconds(3.5f);
        Assert.False(fade.activeSelf);
        Assert.True(PlayerBody.instance.GetComponent<PlayerMovement>().enabled);
        Assert.StartsWith("8:0", TimeText.text);
        Assert.EndsWith("AM", TimeText.text);
    }

    [Fact]
    public void TheSignPreviewsTheNameAndApplyKeepsItWhileLeavingPutsTheOldBack()
    {
        Play.Start();
        Play.NewGame("Sign");
        TMP_Text sign = CandyStoreManager.instance.storeName;
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        // While the name page is open, the money header is hidden and the Escape manager is
        // disabled.
        Assert.True(CustomizeManager.instance.ChangeNameBanner.activeSelf);
        Assert.False(PlayerUI.instance.MoneyHeader.activeSelf);
        Assert.False(Esc.enabled);

        // The typed name, the slider and swatch 3 change the sign at once, before any payment.
        NameChanger.nameInput.text = "Sugar Town";
        NameChanger.fontSizeSlider.value = 1.1f;
        Tap(NameChanger.colorsGrid.transform, 3);
        Assert.Equal("Sugar Town", sign.text);
        Assert.Equal(1.1f, sign.fontSize, 3);
        Assert.Equal(Color.green, sign.color);
        // Applying costs 150, taking the new game's 200 down to 50.
        NameChanger.ApplyChanges();
        Assert.Equal(50, MoneyManager.instance.GetMoney());
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        Assert.Equal("Sugar Town", sign.text);
        Assert.True(PlayerUI.instance.MoneyHeader.activeSelf);
        Assert.True(Esc.enabled);

        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        NameChanger.nameInput.text = "Never Paid";
        NameChanger.fontSizeSlider.value = 0.5f;
        Tap(NameChanger.colorsGrid.transform, 0);
        // Leaving without applying puts back the applied name, size and colour. The colour grid
        // still holds 8 swatches after being reopened.
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        Assert.Equal("Sugar Town", sign.text);
        Assert.Equal(1.1f, sign.fontSize, 3);
        Assert.Equal(Color.green, sign.color);
        Assert.Equal(8, NameChanger.colorsGrid.transform.childCount);
    }

    [Fact]
    public void BannerColoursPreviewApplyKeepsThemAndResetBringsTheOriginals()
    {
        Play.Start();
        Play.NewGame("Banner");
        MoneyManager.instance.SetMoney(400);
        Material primary = CandyStoreManager.instance.primaryMat, secondary = CandyStoreManager.instance.secodaryMat;
        Color primary0 = primary.color, secondary0 = secondary.color;
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();

        // Primary swatch 4 is blue and secondary swatch 5 is yellow, and both preview at once.
        Tap(BannerChanger.primaryColorGrid.transform, 4);
        Tap(BannerChanger.secondaryColorGrid.transform, 5);
        Assert.Equal(Color.blue, primary.color);
        Assert.Equal(Color.yellow, secondary.color);
        BannerChanger.ApplayChanges();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        // Applying costs 250: 400 - 250 = 150.
        Assert.Equal(150, MoneyManager.instance.GetMoney());
        Assert.Equal(Color.blue, primary.color);
        Assert.Equal(Color.yellow, secondary.color);

        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        // Reset costs 50, taking 150 to 100, and brings back the colours the store started with.
        BannerChanger.ResetColors();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        Assert.Equal(100, MoneyManager.instance.GetMoney());
        Assert.Equal(primary0, primary.color);
        Assert.Equal(secondary0, secondary.color);
    }

    [Fact]
    public void FloorAndWallsPreviewApplyKeepsThemAndClosingWithoutApplyRevertsToTheKeptLook()
    {
        Play.Start();
        Play.NewGame("Floor");
        MoneyManager.instance.SetMoney(500);
        Play.Find<StoreCustomizationPage>().ChangeFloorWallsBtn();
        Engine.RunFrame();
        // The page gets a frame before the count; four floor materials are offered.
        Assert.Equal(4, FloorWalls.floorMaterialsScroll.childCount);
        Tap(FloorWalls.floorMaterialsScroll, 1);
        Tap(FloorWalls.wallColorsScroll, 2);
        Assert.Equal("Floor-1", FloorMaterial.name);
        Assert.Equal(Color.red, WallColor);
        // Applying costs 320: 500 - 320 = 180.
        FloorWalls.ApplyChanges();
        CustomizeManager.instance.ExitFromChangeFloorWallsBtn();
        Assert.Equal(180, MoneyManager.instance.GetMoney());
        Assert.Equal("Floor-1", FloorMaterial.name);
        Assert.Equal(Color.red, WallColor);

        // Reopening and choosing material 2 and the blue wall without applying keeps the applied
        // Floor-1 and red walls and charges nothing. The list still has four entries, so reopening
        // adds none.
        ChangeFloorAndWalls(false);
        Assert.Equal(4, FloorWalls.floorMaterialsScroll.childCount);
        Assert.Equal(180, MoneyManager.instance.GetMoney());
        Assert.Equal("Floor-1", FloorMaterial.name);
        Assert.Equal(Color.red, WallColor);
    }

    [Fact]
    public void ApplyingIsRefusedWhenMoneyIsShortAndLeavingRevertsThePreview()
    {
        Play.Start();
        Play.NewGame("Short");
        // 100 is below each page's cost (150, 250 and 320), so every apply is refused. Leaving
        // each page reverts its preview, so the store keeps its name, colour, Floor-0 and white
        // walls, and the money is untouched.
        MoneyManager.instance.SetMoney(100);
        TMP_Text sign = CandyStoreManager.instance.storeName;
        string name = sign.text;
        Color primary = CandyStoreManager.instance.primaryMat.color;
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        NameChanger.nameInput.text = "Too Dear";
        Tap(BannerChanger.primaryColorGrid.transform, 2);
        NameChanger.ApplyChanges();
        BannerChanger.ApplayChanges();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        ChangeFloorAndWalls(true);

        Assert.Equal(100, MoneyManager.instance.GetMoney());
        Assert.Equal(name, sign.text);
        Assert.Equal(primary, CandyStoreManager.instance.primaryMat.color);
        Assert.Equal("Floor-0", FloorMaterial.name);
        Assert.Equal(Color.white, WallColor);
    }

    [Fact]
    public void TheTutorialFollowsThePlayerFromTheDoorToOpeningTheStore()
    {
        Play.Start();
        // listOfItemInCard is static, so its entries outlast a single test. Clearing it before the
        // new game leaves only what this test adds in the cart.
        ShoppingScript.listOfItemInCard.Clear();
        Play.NewGame("Learner");
        MoneyManager.instance.SetMoney(500);
        Assert.Equal("Go to the candy and toys store", Tutorial);

        // Each finished step moves the tutorial text on: entering the door, then ordering on the
        // computer.
        LookAndPress(GameScene.storeDoor);
        Assert.Equal("Order goods via computer", Tutorial);

        LookAndPress(GameScene.computer);
        Play.Tap("ItemsButton");
        AddToCart("CatsTeddy-5-Prefab");
        Play.Tap("ShelvesButton");
        AddToCart("Shelf-0-Prefab");
        Play.Tap("GoToCartButton");
        Play.Tap("DoneButton");
        Play.Press(KeyCode.E);
        Assert.Equal("Wait seconds for the goods delivery vehicle to arrive", Tutorial);

        // The delivery must arrive within 15 seconds for the text to move on to arranging items.
        Engine.RunSeconds(15);
        Assert.Equal("Arrange the items on the shelves", Tutorial);

        GameObject shelf = CustomerAiManager.instance.ShelvesOwned.Single();
        // Placed by the player (MoveDecorations) inside the store.
        shelf.transform.position = new Vector3(2, 0, 7);
        shelf.GetComponent<ShelfScript>().isTheShelfBuilded = true;

        // The box is picked up with E and then R is pressed. Each left click at the slot puts one
        // item on the shelf.
        LookAndPress(CustomerAiManager.instance.CardboardOwned.Single().transform);
        Play.Press(KeyCode.R);
        Face(shelf.GetComponent<ShelfScript>().slots[0].transform);
        Play.Click(0);
        Play.Click(0);
        Assert.Equal("Dispose of the cardboard by pressing 'E' on the trash", Tutorial);

        // Throwing the box in the trash moves the tutorial on to pricing.
        LookAndPress(GameScene.trash);
        Assert.Equal("You can change the price using the price card on the shelf", Tutorial);

        Face(shelf.GetComponent<ShelfScript>().slots[0].GetComponentInChildren<ShelfBannerPrice>().transform);
        Play.Press(KeyCode.E);
        var panel = shelf.GetComponentInChildren<SetPricecPanalScript>();
        // The price slider is set to 12 and the panel's button confirms it.
        panel.canvasPriceSlider.value = 12f;
        Play.Tap(panel.GetComponentInChildren<Button>(true));
        Assert.Equal("Open the store using the opening and closing panel", Tutorial);

        // Opening the store ends the tutorial; half a second later its object has shrunk to scale
        // zero.
        LookAndPress(GameScene.openCloseBanner);
        Engine.RunSeconds(0.5f);
        Assert.Equal(Vector3.zero, PlayerUI.instance.tutorialObject.transform.localScale);
    }

    [Fact]
    public void APlayedStoreSavedByTheBedComesBackWholeThroughContinue()
    {
        Play.Start();
        // The static cart is cleared here too, so only this test's items are ordered.
        ShoppingScript.listOfItemInCard.Clear();
        Play.NewGame("Played");
        MoneyManager.instance.SetMoney(3000);
        // Level 3 with 2 XP is set through the save-loading setter.
        LevelManagerScript.instance.SetLevelAndXP_SAVE(3, 2);
        LookAndPress(GameScene.computer);
        Play.Tap("LicensesButton");
        // The first licence in the grid is bought; the save is later expected to list
        // CandyBucket-0.
        Play.Tap(Play.Find<LicensesScript>().gridParent.GetComponentsInChildren<LicensItemScript>()[0].btn.GetComponent<Button>());
        Play.Tap("UpgradeButton");
        Play.Tap("StorageButton");
        Play.Tap("EmployeeButton");
        Play.Tap("HireCashierButton");
        Play.Tap("ItemsButton");
        AddToCart("CatsTeddy-5-Prefab");
        AddToCart("CircleTeddy-0-Prefab");
        Play.Tap("ShelvesButton");
        AddToCart("Shelf-0-Prefab");
        Play.Tap("StorageShelvesButton");
        AddToCart("StorageShelf-0-Prefab");
        Play.Tap("GoToCartButton");
        Play.Tap("DoneButton");
        Play.Press(KeyCode.E);
        Engine.RunSeconds(15);

        GameObject shelf = CustomerAiManager.instance.ShelvesOwned.Single();
        GameObject storage = CustomerAiManager.instance.StorageShelvesOwned.Single();
        // Placed by the player (MoveDecorations) where the truck left them.
        shelf.GetComponent<ShelfScript>().isTheShelfBuilded = true;
        storage.GetComponent<StorageShelfScript>().isTheShelfBuilded = true;
        GameObject[] boxes = CustomerAiManager.instance.CardboardOwned.ToArray();
        // The first box fills the shelf, where two clicks put 2 CatsTeddy-5 items in slot 0, and
        // then goes in the trash. The second box, holding CircleTeddy-0, is carried into storage
        // slot 0.
        LookAndPress(boxes[0].transform);
        Play.Press(KeyCode.R);
        Face(shelf.GetComponent<ShelfScript>().slots[0].transform);
        Play.Click(0);
        Play.Click(0);
        LookAndPress(GameScene.trash);
        LookAndPress(boxes[1].transform);
        Face(storage.GetComponent<StorageShelfScript>().Slots[0].transform);
        Play.Press(KeyCode.E);
        Face(shelf.GetComponent<ShelfScript>().slots[0].GetComponentInChildren<ShelfBannerPrice>().transform);
        Play.Press(KeyCode.E);
        var panel = shelf.GetComponentInChildren<SetPricecPanalScript>();
        panel.canvasPriceSlider.value = 7f;
        Play.Tap(panel.GetComponentInChildren<Button>(true));
        Play.Find<StoreCustomizationPage>().ChangeNameBannerBtn();
        CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().nameInput.text = "Played Sweets";
        CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().ApplyChanges();
        CustomizeManager.instance.ExitFromChangeNameBannerBtn();
        Engine.RunSeconds(2);

        LookAndPress(GameScene.bed);
        // The bed writes the save. Its parsed content must hold the shelf stock, stored box,
        // price, licence, storage level, hired cashier and store name.
        DataClass saved = Saved("Played");
        Assert.Equal(("CatsTeddy-5", 2), (saved.storeShelves[0].slots[0].itemID, saved.storeShelves[0].slots[0].itemCount));
        Assert.Equal("CircleTeddy-0", saved.storageShelves[0].slots[0].itemID);
        Assert.Contains(saved.priceAndLicensSave.itemPriceSaves, p => p.name == "CatsTeddy-5" && p.price == 7);
        Assert.Contains("CandyBucket-0", saved.priceAndLicensSave.licenses);
        Assert.Equal(0, saved.candyStoreSave.storageLevel);
        Assert.True(saved.cashierEmployee.onOff);
        Assert.Equal("Played Sweets", saved.outDoorCustomizationSave.storeName);

        // Continuing and saving again must give the same JSON, cashier time aside, so everything
        // in the first save survives the round trip.
        Play.Restart();
        Play.Continue("Played");
        SaveLoadSystem.instance.Save();
        Assert.Equal(JsonUtility.ToJson(saved), JsonUtility.ToJson(Saved("Played")));
    }

    [Fact]
    public void AnAchievementUnlocksOnceForTheSteamAccountWhateverTheStore()
    {
        Play.Start();
        Play.NewGame("First");
        MoneyManager.instance.SetMoney(2000);
        Play.Tap("UpgradeButton");
        Play.Tap("StorageButton");
        Play.Tap("BearButton");
        Assert.True(Achieved("OPEN_STORAGE") && Achieved("ACTIVE_TEDDY_BEAR"));
        // Opening storage and the teddy bear unlocks two achievements, and two are stored.
        Assert.Equal(2, Steamworks.SteamUserStats.storedCount);

        PlayerUI.instance.GetComponent<EscManager>().BackToLoppy();
        Play.WaitForScene("Loppy");
        // After Continue, the first store reads back a storage level of 0.
        Play.Continue("First");
        Assert.Equal(0, CandyStoreManager.instance.GetCurrentStorageLevel());
        PlayerUI.instance.GetComponent<EscManager>().BackToLoppy();
        Play.WaitForScene("Loppy");
        Play.NewGame("Second");
        MoneyManager.instance.SetMoney(2000);
        Play.Tap("UpgradeButton");
        Play.Tap("StorageButton");
        Play.Tap("BearButton");
        // A second store makes the same purchases, yet the stored count stays at 2, so the unlocks
        // are not stored a second time.
        Assert.Equal(2, Steamworks.SteamUserStats.storedCount);
    }
}
