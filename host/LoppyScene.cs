using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>The lobby scene "Loppy": the main menu with its panels, and the scripts kept across scenes.</summary>
public static class LoppyScene
{
    public static void Build()
    {
        // Kept across scenes: the save system and Steam.
        Make.Add<SaveLoadSystem>("SaveLoadSystem");
        var steam = Make.Obj("SteamManager");
        steam.AddComponent<SteamManager>();
        steam.AddComponent<SteamAchievements>();

        var mixer = new AudioMixer { name = "MainMixer" };
        Canvas canvasComponent = Make.Add<Canvas>("Canvas");
        Transform canvas = canvasComponent.transform;
        GameObject mainMenu = Make.Obj("MainMenu", canvas);

        GameObject loadingScreen = Make.Obj("LoadingScreen", canvas, false);
        Slider loadingSlider = Make.Add<Slider>("LoadingSlider", loadingScreen.transform);
        var loadingImages = loadingScreen.AddComponent<RandomImageLoader>();
        loadingImages.loadingCanvas = canvasComponent;
        loadingImages.displayImage = Make.Add<Image>("LoadingImage", loadingScreen.transform);
        for (int i = 0; i < 4; i++)
        {
            loadingImages.images.Add(Make.Sprite("LoadingImage-" + i));
        }

        GameObject newGamePanel = Make.Obj("NewGamePanel", canvas, false);
        var newGame = newGamePanel.AddComponent<NewGameScript>();
        newGame.Set("newGame", newGamePanel);
        newGame.nameInput = Make.Add<TMP_InputField>("NameInput", newGamePanel.transform);
        newGame.errorText = Make.Text("ErrorText", newGamePanel.transform);
        Make.Button("CreateButton", newGamePanel.transform, newGame.PressCreate);
        Make.Button("CloseButton", newGamePanel.transform, newGame.CloseNewGame);

        GameObject yourGamesPanel = Make.Obj("YourGamesPanel", canvas, false);
        var yourGames = yourGamesPanel.AddComponent<YourGamesScript>();
        yourGames.Set("yourGames", yourGamesPanel);
        yourGames.parentOfItems = Make.Obj("Content", yourGamesPanel.transform).transform;
        GameObject item = Engine.MakePrefab(Make.Obj("AvilableGameItem"));
        var itemScript = item.AddComponent<AvilableGameItemScript>();
        itemScript.number = Make.Text("Number", item.transform);
        itemScript.gameName = Make.Text("GameName", item.transform);
        Make.Button("JoinButton", item.transform, itemScript.JoinButton);
        yourGames.gameItemPrefab = item;
        Make.Button("CloseButton", yourGamesPanel.transform, yourGames.CloseYourGames);

        GameObject settingsPanel = Settings(canvas, mixer);

        GameObject exitPanel = Make.Obj("ExitPanel", canvas, false);
        var exit = exitPanel.AddComponent<Exit>();
        exit.Set("exit", exitPanel);
        Make.Button("QuitButton", exitPanel.transform, exit.ExitFromGame);
        Make.Button("CloseButton", exitPanel.transform, exit.CloseExit);

        var menu = mainMenu.AddComponent<MainMenuManager>();
        menu.Set("newGameMenu", newGamePanel).Set("yourGames", yourGamesPanel).Set("settingMenu", settingsPanel).Set("exitMenu", exitPanel);
        Make.Button("NewGameButton", mainMenu.transform, menu.OnClickNewGame);
        Make.Button("ContinueButton", mainMenu.transform, menu.OnClickContinue);
        Make.Button("SettingsButton", mainMenu.transform, menu.OnClickSetting);
        Make.Button("ExitButton", mainMenu.transform, menu.OnClickExit);
        var links = mainMenu.AddComponent<OpenLinks>();
        Make.Button("DiscordButton", mainMenu.transform, links.OpenDiscord);
        Make.Button("SteamButton", mainMenu.transform, links.OpenSteam);

        var loppy = Make.Add<LoppyManager>("LoppyManager");
        loppy.Set("loadingScreen", loadingScreen).Set("mainMenu", mainMenu).Set("loadingSlider", loadingSlider);
        loppy.audioMixer = mixer;
    }

    /// <summary>
    /// The settings prefab: an active holder with SettingsScript and ChangeLanguage, so both apply
    /// the stored settings when the scene starts, and the panel it shows (returned). Being a child,
    /// its DontDestroyOnLoad does nothing, as in Unity: each scene has its own, and its Start shows
    /// the sensitivity control everywhere but in "Loppy". The pause menu of "Game" holds one too.
    /// </summary>
    public static GameObject Settings(Transform parent, AudioMixer mixer)
    {
        GameObject holder = Make.Obj("Settings", parent, false);
        GameObject panel = Make.Obj("SettingsPanel", holder.transform, false);
        var settings = holder.AddComponent<SettingsScript>();
        Slider sfx = Make.Add<Slider>("SfxSlider", panel.transform);
        sfx.minValue = -80f;
        sfx.maxValue = 20f;
        sfx.onValueChanged.AddListener(v => settings.SetVolume());
        GameObject sensObject = Make.Obj("Sensitivity", panel.transform);
        Slider sens = Make.Add<Slider>("SensSlider", sensObject.transform);
        sens.minValue = 1f;
        sens.maxValue = 10f;
        sens.onValueChanged.AddListener(v => settings.OnSensSlideChange());
        Toggle fullScreen = Make.Add<Toggle>("FullScreenToggle", panel.transform);
        fullScreen.onValueChanged.AddListener(settings.SetFullScreen);
        Toggle vSync = Make.Add<Toggle>("VSyncToggle", panel.transform);
        vSync.onValueChanged.AddListener(settings.SetVSync);
        TMP_Dropdown fps = Make.Add<TMP_Dropdown>("FpsRateDropdown", panel.transform);
        fps.AddOptions(new List<string> { "60", "120", "140", "160" });
        fps.onValueChanged.AddListener(settings.SetFPS);
        TMP_Dropdown resolutions = Make.Add<TMP_Dropdown>("ResolutionsDropdown", panel.transform);
        resolutions.onValueChanged.AddListener(settings.SetResolution);
        settings.Set("setting", panel).Set("audioMixer", mixer).Set("sfxSlider", sfx).Set("sensSlider", sens)
            .Set("fullScreenToggle", fullScreen).Set("vSyncToggle", vSync).Set("fpsRateDropdown", fps)
            .Set("resolutionsDropdown", resolutions).Set("sensObject", sensObject);
        holder.AddComponent<ChangeLanguage>().dropdown = Make.Add<TMP_Dropdown>("LanguageDropdown", panel.transform);
        Make.Button("CloseButton", panel.transform, settings.CloseSetting);
        holder.SetActive(true);
        return panel;
    }
}
