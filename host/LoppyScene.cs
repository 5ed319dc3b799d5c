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

        Transform canvas = Make.Add<Canvas>("Canvas").transform;
        GameObject mainMenu = Make.Obj("MainMenu", canvas);
        GameObject loadingScreen = Make.Obj("LoadingScreen", canvas, false);
        Slider loadingSlider = Make.Add<Slider>("LoadingSlider", loadingScreen.transform);

        GameObject newGamePanel = Make.Obj("NewGamePanel", canvas, false);
        var newGame = newGamePanel.AddComponent<NewGameScript>();
        newGame.Set("newGame", newGamePanel);
        newGame.nameInput = Make.Add<TMP_InputField>("NameInput", newGamePanel.transform);
        newGame.errorText = Make.Text("ErrorText", newGamePanel.transform);
        Make.Button("CreateButton", newGamePanel.transform, newGame.PressCreate);
        Make.Button("CloseButton", newGamePanel.transform, newGame.CloseNewGame);

        GameObject yourGamesPanel = Make.Obj("YourGamesPanel", canvas, false);
        GameObject settingsPanel = Make.Obj("SettingsPanel", canvas, false);
        GameObject exitPanel = Make.Obj("ExitPanel", canvas, false);

        var menu = mainMenu.AddComponent<MainMenuManager>();
        menu.Set("newGameMenu", newGamePanel).Set("yourGames", yourGamesPanel).Set("settingMenu", settingsPanel).Set("exitMenu", exitPanel);
        Make.Button("NewGameButton", mainMenu.transform, menu.OnClickNewGame);
        Make.Button("ContinueButton", mainMenu.transform, menu.OnClickContinue);
        Make.Button("SettingsButton", mainMenu.transform, menu.OnClickSetting);
        Make.Button("ExitButton", mainMenu.transform, menu.OnClickExit);

        var loppy = Make.Add<LoppyManager>("LoppyManager");
        loppy.Set("loadingScreen", loadingScreen).Set("mainMenu", mainMenu).Set("loadingSlider", loadingSlider);
        loppy.audioMixer = new AudioMixer { name = "MainMixer" };
    }
}
