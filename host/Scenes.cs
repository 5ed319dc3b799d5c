using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's project settings that the scenes rely on: its layers, its locales and the two
/// scenes, registered under the names the scripts load.
/// </summary>
public static class Scenes
{
    /// <summary>Unity's built-in layers, then the game's own, as the scripts look them up by name.</summary>
    static readonly string[] layers =
    {
        "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "Player", "Terrain",
        "CenterCollectibleItem", "RightCollectibleItem", "HandTruckCenterCollectibleItem",
        "MovableDecoration", "MovableDecorationCantSell", "StorageArea", "VendingArea",
    };

    /// <summary>Arabic first, English second (the default "LangIndex" 1), then the others the scripts name.</summary>
    static readonly (string name, string code)[] locales =
    {
        ("Arabic", "ar"), ("English", "en"), ("Italian", "it"), ("Dutch", "nl"), ("French", "fr"),
        ("German", "de"), ("Japanese", "ja"), ("Korean", "ko"), ("Portuguese", "pt"), ("Russian", "ru"),
        ("Chinese (Simplified)", "zh-Hans"), ("Spanish", "es"), ("Turkish", "tr"),
    };

    public static void Register()
    {
        LayerMask.layerNames.Clear();
        LayerMask.layerNames.AddRange(layers);
        LocalizationSettings.AvailableLocales.Locales.Clear();
        foreach (var (name, code) in locales)
        {
            LocalizationSettings.AvailableLocales.Locales.Add(new Locale(name, code));
        }
        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales[1];
        SceneManager.RegisterScene("Loppy", LoppyScene.Build);
        SceneManager.RegisterScene("Game", GameScene.Build);
    }
}
