/*
 * Drives the main menu through a simulated engine and checks the outcome of each path: which panel
 * each button opens, new game creation and name checks, listing and loading saves, settings and
 * language kept across restarts, and the link buttons. Each test starts with Play.Start and
 * inspects scene objects through lookups by name. Play.Restart stands for a new run of the game,
 * so anything still true after it was written to disk or preferences. Save files live in
 * Play.SaveFolder, and Saves lists their names sorted, so assertions on them do not depend on
 * directory order.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Listed in the same order as the menu buttons in the first test, so a button and the panel it
    /// should open share an index.
    /// </summary>
    static readonly string[] panels = { "NewGamePanel", "YourGamesPanel", "SettingsPanel", "ExitPanel" };

    /// <summary>
    /// First throws if no object has this name, so a renamed object fails the test at the lookup
    /// rather than at a later assertion.
    /// </summary>
    static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    static T Named<T>(string name) where T : Component => Obj(name).GetComponent<T>();

    static string[] Saves() => Directory.GetFiles(Play.SaveFolder).Select(System.IO.Path.GetFileName).OrderBy(f => f).ToArray();

    /// <summary>
    /// Reads the entries currently built under the saved games list, which is what the player sees
    /// after pressing Continue.
    /// </summary>
    static AvilableGameItemScript[] Entries() =>
        Play.Find<YourGamesScript>().parentOfItems.GetComponentsInChildren<AvilableGameItemScript>();

    /// <summary>Types a name and presses Create in the new game panel.</summary>
    static NewGameScript Create(string storeName)
    {
        // Open the panel first: the name is written straight into the input field's text, and
        // Create is tapped with whatever that field then holds.
        Play.Tap("NewGameButton");
        var newGame = Play.Find<NewGameScript>();
        newGame.nameInput.text = storeName;
        Play.Tap("CreateButton");
        return newGame;
    }

    /// <summary>
    /// Each panel's close button is a child named CloseButton, found relative to the panel.
    /// </summary>
    static void Close(string panel) => Play.Tap(Obj(panel).transform.Find("CloseButton").GetComponent<Button>());

    [Fact]
    public void MainMenuButtonsShowOnlyTheirOwnPanelAndExitQuits()
    {
        Play.Start();
        string[] buttons = { "NewGameButton", "ContinueButton", "SettingsButton", "ExitButton" };
        for (int i = 0; i < buttons.Length; i++)
        {
            Play.Tap(buttons[i]);
            // The expected sequence is true only at position i, so it fails both when the wrong
            // panel opens and when an earlier panel stays open. For example, with i = 1
            // (ContinueButton) it expects false, true, false, false.
            Assert.Equal(panels.Select((p, j) => j == i), panels.Select(p => Obj(p).activeSelf));
        }

        // The loop ends with ExitButton, so the exit panel is the one open here.
        Close("ExitPanel");
        Assert.False(Obj("ExitPanel").activeSelf);
        // Reopen the exit panel so that its quit button can be tapped.
        Play.Tap("ExitButton");
        Play.Tap("QuitButton");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void NewGameWritesTheSaveShowsTheLoadingBarAndStartsTheStoreWithTheDefaults()
    {
        Play.Start();
        Create("Sweets");
        // These checks run before WaitForScene, while the loading screen is still up and its bar
        // sits at half.
        Assert.False(Obj("MainMenu").activeSelf);
        Assert.True(Obj("LoadingScreen").activeSelf);
        Assert.Equal(0.5f, Named<Slider>("LoadingSlider").value);
        Assert.StartsWith("LoadingImage-", Named<Image>("LoadingImage").sprite.name);
        Play.WaitForScene("Game");

        // The save is written under the store's name with the .ox extension. The values below are
        // the start of a fresh store: 200 money, level 1 and 0 XP.
        Assert.Equal(new[] { "Sweets.ox" }, Saves());
        Assert.Equal(200f, MoneyManager.instance.GetMoney());
        Assert.Equal(1, LevelManagerScript.instance.GetLevel());
        Assert.Equal(0, LevelManagerScript.instance.GetXP());
        Assert.True(GameScene.hud.welcomeObject.activeSelf);
        Assert.True(GameScene.hud.tutorialObject.activeSelf);
        Assert.Equal("Go to the candy and toys store", GameScene.hud.tutorialObject.GetComponentInChildren<TMP_Text>().text);
    }

    [Fact]
    public void BadOrTakenNamesWriteNothingAndShowTheError()
    {
        Play.Start();
        // Make "Sweets" a taken name, then go back to the menu so each attempt below starts from
        // there.
        Play.NewGame("Sweets");
        Play.Restart();
        foreach (string name in new[] { "ab", "", "Sw#eets", "Candy!", "Big\"Shop", "a@b.c", "MySteamShop", " sweets " })
        {
            var newGame = Create(name);
            // Give a scene load a few frames to begin. The active scene staying "Loppy" shows that
            // the rejected name did not start the game.
            Engine.RunFrames(3);
            Assert.Equal("The name must contain at least 3 letters and must not contain special symbols or words such as Steam!", newGame.errorText.text);
            Assert.Equal("Loppy", SceneManager.GetActiveScene().name);
        }
        // Only the first save exists, so no rejected name wrote a file.
        Assert.Equal(new[] { "Sweets.ox" }, Saves());
    }

    [Fact]
    public void ContinueListsEverySaveOnceAndRestoresTheChosenStore()
    {
        Play.Start();
        Play.NewGame("Sweets");
        // Money becomes 200 + 55 = 255. The 13 XP end at level 2 with 7 XP left over, which are
        // the values checked after Continue.
        MoneyManager.instance.AddMoney(55f, false);
        LevelManagerScript.instance.IncreaseXP(10);
        LevelManagerScript.instance.IncreaseXP(3);
        // Quitting and running one frame writes the save before the restart.
        Application.Quit();
        Engine.RunFrame();
        Play.Restart();
        Play.NewGame("Candy");
        Play.Restart();
        // A file in the save folder without the .ox extension must not show up as a saved game.
        File.WriteAllText(System.IO.Path.Combine(Play.SaveFolder, "steam_autocloud.vdf"), "");

        Play.Tap("ContinueButton");
        // Close and reopen: the list must still hold each save once, without entries from the
        // first opening added again.
        Close("YourGamesPanel");
        Play.Tap("ContinueButton");
        // Entries are numbered from "1-", and their order is not checked, hence the sorting.
        Assert.Equal(new[] { "1-", "2-" }, Entries().Select(e => e.number.text).OrderBy(n => n));
        Assert.Equal(new[] { "Candy", "Sweets" }, Entries().Select(e => e.gameName.text).OrderBy(n => n));

        // A storage shelf whose prefab can't be found is skipped; the rest of the store still loads.
        string sweets = System.IO.Path.Combine(Play.SaveFolder, "Sweets.ox");
        // Round-trip the save through JsonUtility to add a shelf entry whose prefab name matches
        // none the game knows.
        var data = JsonUtility.FromJson<DataClass>(File.ReadAllText(sweets));
        data.storageShelves.Add(new StorageShelfSave("StorageShelf-9-Prefab(Clone)", true, Vector3.zero, Quaternion.identity));
        File.WriteAllText(sweets, JsonUtility.ToJson(data, true));

        Play.Continue("Sweets");
        Assert.Equal(255f, MoneyManager.instance.GetMoney());
        Assert.Equal(2, LevelManagerScript.instance.GetLevel());
        Assert.Equal(7, LevelManagerScript.instance.GetXP());
        Assert.Equal("2", GameScene.hud.levelText.text);

        // A save that can't be read opens the store with the defaults and reports why.
        Play.Restart();
        // A lone opening brace cannot be parsed as a save.
        File.WriteAllText(System.IO.Path.Combine(Play.SaveFolder, "Broken.ox"), "{");
        // Standard error is captured so the reason for the failed load can be checked, and it is
        // restored in finally even if Continue throws.
        var errors = new StringWriter();
        TextWriter console = System.Console.Error;
        System.Console.SetError(errors);
        try
        {
            Play.Continue("Broken");
        }
        finally
        {
            System.Console.SetError(console);
        }
        // The store opens with the default 200 money, and the captured output names
        // System.Text.Json.JsonException.
        Assert.Equal(200f, MoneyManager.instance.GetMoney());
        Assert.Contains("Error: System.Text.Json.JsonException", errors.ToString());
    }

    [Fact]
    public void SettingsAreKeptAndAppliedAtTheNextStart()
    {
        Play.Start();
        Play.Tap("SettingsButton");
        // The sensitivity setting stays hidden in the menu and is checked again once a store is
        // open.
        Assert.False(Obj("Sensitivity").activeSelf);
        Named<Slider>("SfxSlider").value = -12f;
        Named<Slider>("SensSlider").value = 8f;
        Named<Toggle>("FullScreenToggle").isOn = false;
        Named<Toggle>("VSyncToggle").isOn = true;
        Named<TMP_Dropdown>("FpsRateDropdown").value = 2;
        // The values set here are read back after the restart, either from the engine's state or
        // from the dropdown captions.
        Named<TMP_Dropdown>("ResolutionsDropdown").value = 0;
        Close("SettingsPanel");
        Assert.False(Obj("SettingsPanel").activeSelf);

        // A new run of the game: the engine's own settings start from their defaults, the screen
        // size is remembered by the player itself.
        Screen.fullScreen = true;
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = -1;
        // The values were reset just before this, so every match below was applied by the game at
        // start from what it stored.
        Play.Restart();
        Assert.True(LoppyManager.instance.audioMixer.GetFloat("volume", out float volume));
        Assert.Equal(-12f, volume);
        Assert.False(Screen.fullScreen);
        Assert.Equal(1, QualitySettings.vSyncCount);
        // FPS dropdown index 2 comes back as a 140 frame rate and a "140" caption. Resolution
        // index 0 comes back as "1280 x 720" and is stored under the "Resolution" preference.
        Assert.Equal(140, Application.targetFrameRate);
        Assert.Equal(8f, Named<Slider>("SensSlider").value);
        Assert.Equal(-12f, Named<Slider>("SfxSlider").value);
        Assert.Equal("140", Named<TMP_Dropdown>("FpsRateDropdown").captionText);
        Assert.Equal("1280 x 720", Named<TMP_Dropdown>("ResolutionsDropdown").captionText);
        Assert.Equal(0, PlayerPrefs.GetInt("Resolution", -1));
        Screen.SetResolution(1920, 1080, true);

        Play.NewGame("Sweets");
        var settings = Play.Find<SettingsScript>();
        // In a store the sensitivity object is shown and the slider keeps the 8 set in the menu.
        // The private fields are read through Get.
        Assert.True(((GameObject)settings.Get("sensObject")).activeSelf);
        Assert.Equal(8f, ((Slider)settings.Get("sensSlider")).value);
    }

    [Fact]
    public void TheChosenLanguageIsKeptAndTheTextsFollowIt()
    {
        Play.Start();
        var dropdown = Play.Find<ChangeLanguage>().dropdown;
        // The dropdown holds one option per available locale, in the same order, so the option
        // index selects the locale.
        Assert.Equal(LocalizationSettings.AvailableLocales.Locales.Select(l => l.name), dropdown.options.Select(o => o.text));
        Assert.Equal("English (en)", dropdown.captionText);
        // Index 4 selects French, and the locale changes as soon as the value is set.
        dropdown.value = 4;
        Assert.Equal("French (fr)", LocalizationSettings.SelectedLocale.ToString());

        Play.Restart();
        Assert.Equal("French (fr)", LocalizationSettings.SelectedLocale.ToString());
        // After the restart both the locale and the dropdown index are kept.
        Assert.Equal(4, Play.Find<ChangeLanguage>().dropdown.value);
        Assert.StartsWith("Le nom doit contenir au moins 3 lettres", Create("ab").errorText.text);
        Play.Find<ChangeLanguage>().dropdown.value = 0;
        // Setting index 0 changes the message's language at once, without a restart.
        Assert.StartsWith("Steam", Create("ab").errorText.text);
        Play.Find<ChangeLanguage>().dropdown.value = 4;

        Play.NewGame("Sweets");
        // The toast is raised with its English text and shown translated into the chosen language.
        // Item names are translated in the same way.
        ToastManager.instance.RunToast("The shelf is full");
        Engine.RunFrame();
        Assert.Equal("L'étagère est pleine!", GameScene.hud.toastObject.GetComponentInChildren<TMP_Text>().text);
        Assert.Equal("Gâteau au chocolat noir", PrefabScriptManager.instance.GetItemName("BigCake-3-Prefab"));
    }

    [Fact]
    public void EachLinkButtonOpensItsAddress()
    {
        Play.Start();
        var output = new StringWriter();
        TextWriter console = System.Console.Out;
        // Opening a link is observed as an "OpenURL:" line on standard output, so Console.Out is
        // captured and put back in finally.
        System.Console.SetOut(output);
        try
        {
            Play.Tap("DiscordButton");
            Play.Tap("SteamButton");
        }
        finally
        {
            System.Console.SetOut(console);
        }
        // Carriage returns are removed so the check does not depend on the platform's line
        // endings. The buttons must open their links in the order they were tapped.
        Assert.Equal("OpenURL: https://invite.example/community\nOpenURL: https://store.example/curator/studio\n", output.ToString().Replace("\r", ""));
    }
}
