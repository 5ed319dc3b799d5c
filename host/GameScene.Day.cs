/*
 * Builds the day-to-day parts of the scene on the HUD and in the world: the pause menu, the day
 * and night clock with its sun, skies, street lamps and city sounds, the bed with its fade panel,
 * the store's sign, floors and walls, and the two customisation panels that change them. BuildDay
 * calls these in a fixed order because later steps read what earlier ones made. For example,
 * BuildCustomization puts the floor material that BuildStoreLook assigns first in its own list.
 * The clock and customisation steps also use homePage and customizePage from the computer part, so
 * that part must already be built.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// A day in the store: the pause menu on the HUD, the clock with its sun, skies, street lights
/// and city sounds, the bed with its fade, and the customisation panels with the store's sign,
/// floors and walls that they change.
/// </summary>
public static partial class GameScene
{
    public static DayAndNightCycle clock;
    public static BedScript bed;

    static partial void BuildDay()
    {
        BuildPauseMenu();
        BuildClock();
        BuildBed();
        BuildStoreLook();
        BuildCustomization();
    }

    static void BuildPauseMenu()
    {
        // The Escape menu starts hidden, and the settings panel from LoppyScene.Settings is built
        // under the same HUD.
        var esc = hud.gameObject.AddComponent<EscManager>();
        GameObject menu = Make.Obj("EscMenu", hud.transform, false);
        GameObject setting = LoppyScene.Settings(hud.transform, new AudioMixer { name = "MainMixer" });
        esc.Set("menuEscUI", menu).Set("setting", setting);
        Make.Button("ResumeButton", menu.transform, esc.Resume);
        Make.Button("SettingsButton", menu.transform, esc.OpenSetting);
        Make.Button("BackToLobbyButton", menu.transform, esc.BackToLoppy);
        Make.Button("ExitButton", menu.transform, esc.Exit);
    }

    static void BuildClock()
    {
        clock = Make.Add<DayAndNightCycle>("DayAndNightCycle");
        var sun = Make.Add<Light>("Sun");
        sun.shadows = LightShadows.Soft;
        // Both time texts start at "8:00 AM", so the HUD and the computer home page agree before
        // the clock first writes to them.
        TMP_Text computerTime = Make.Text("ComputerTimeText", homePage.transform, "8:00 AM");
        clock.Set("timeData", Make.Text("TimeText", hud.TimeHeader.transform, "8:00 AM"))
            .Set("timeDataInComputer", computerTime).Set("directionalLight", sun)
            .Set("daySkybox", Make.Material("DaySkybox")).Set("nightSkybox", Make.Material("NightSkybox"));
        for (int i = 0; i < 4; i++)
        {
            // Four lamps 20 apart along z = -48: x = -30, -10, 10 and 30.
            GameObject lamp = Make.Obj("StreetLamp-" + i, null, new Vector3(-30 + 20 * i, 0, -48));
            clock.StreetLights.Add(Make.Add<Light>("LampLight", lamp.transform));
            AudioSource sound = Make.Add<AudioSource>("CitySound-" + i, null);
            // Each city sound sits at its lamp's x, 2 up and 4 further out at z = -52.
            sound.transform.position = new Vector3(-30 + 20 * i, 2, -52);
            sound.clip = Make.Clip("CityAmbience");
            sound.loop = true;
            sound.Play(); // Play On Awake
            clock.StreetSounds.Add(sound.gameObject);
        }
    }

    static void BuildBed()
    {
        GameObject fade = Make.Obj("FadePanel", hud.transform);
        // The fade panel is black but starts at alpha 0, so it is invisible until its CanvasGroup
        // alpha is raised; the bed holds it as fadePanel.
        fade.AddComponent<Image>().color = new Color(0, 0, 0);
        fade.AddComponent<CanvasGroup>().alpha = 0;
        bed = Make.Add<BedScript>("Bed");
        bed.tag = "Bed";
        bed.transform.position = new Vector3(-40, 0.3f, 40);
        bed.transform.localScale = new Vector3(1, 0.6f, 2);
        bed.gameObject.AddComponent<BoxCollider>();
        bed.Set("fadePanel", fade);
    }

    /// <summary>The sign's boards in the two banner materials, the floors and the walls.</summary>
    static void BuildStoreLook()
    {
        // Through sharedMaterial, the board and frame use candyStore's two banner materials
        // directly, so changing those materials shows on the sign.
        Make.Add<MeshRenderer>("SignBoard", candyStore.transform).sharedMaterial = candyStore.primaryMat;
        Make.Add<MeshRenderer>("SignFrame", candyStore.transform).sharedMaterial = candyStore.secodaryMat;
        Material floor = Make.Material("Floor-0");
        // Both floors share one material object, and all four walls share another.
        for (int i = 0; i < 2; i++)
        {
            candyStore.floors.Add(Make.Add<MeshRenderer>("StoreFloor-" + i, candyStore.transform).gameObject);
            candyStore.floors[i].GetComponent<Renderer>().sharedMaterial = floor;
        }
        Material wall = Make.Material("Wall");
        for (int i = 0; i < 4; i++)
        {
            candyStore.walls.Add(Make.Add<MeshRenderer>("StoreWall-" + i, candyStore.transform).gameObject);
            candyStore.walls[i].GetComponent<Renderer>().sharedMaterial = wall;
        }
        candyStore.wallColSAVE = "FFFFFFFF";
    }

    static void BuildCustomization()
    {
        // The eight colours are copied into three separate lists: the name changer, the banner
        // changer and the floor and wall changer.
        var palette = new List<Color>
        {
            Color.white, new Color(0, 0, 0), Color.red, Color.green, Color.blue, Color.yellow,
            new Color(1, 0.5f, 0.8f), new Color(0.5f, 0.25f, 0),
        };
        // One colour node prefab serves both the name and the banner grids.
        GameObject colorNode = Engine.MakePrefab(Make.Obj("ColorNode"));
        var node = colorNode.AddComponent<ColorNodeScript>();
        node.img = colorNode.AddComponent<Image>();
        colorNode.AddComponent<Button>().onClick.AddListener(node.OnPress);

        GameObject namePanel = Make.Obj("ChangeNameBannerPanel", hud.transform, false);
        customize.ChangeNameBanner = namePanel;
        var name = Make.Add<ChangeStoreNameBanner>("NameChanger", namePanel.transform);
        customize.NameChanger = name.transform;
        name.nameInput = Make.Add<TMP_InputField>("NameInput", name.transform);
        // The typed value is ignored; SetName is called on every change.
        name.nameInput.onValueChanged.AddListener(v => name.SetName());
        name.fontSizeSlider = Make.Add<Slider>("FontSizeSlider", name.transform);
        // The slider passes values from 0.3 to 1.5 to FontSize.
        name.fontSizeSlider.minValue = 0.3f;
        name.fontSizeSlider.maxValue = 1.5f;
        name.fontSizeSlider.onValueChanged.AddListener(name.FontSize);
        name.colorsGrid = Make.Obj("ColorsGrid", name.transform);
        name.colorNode = colorNode;
        name.colors.AddRange(palette);
        Make.Button("ApplyButton", name.transform, name.ApplyChanges);

        var banners = Make.Add<ChangeBannersColor>("BannerChanger", namePanel.transform);
        customize.BannerChanger = banners.transform;
        banners.colorNode = colorNode;
        banners.primaryColorGrid = Make.Obj("PrimaryColorGrid", banners.transform);
        banners.secondaryColorGrid = Make.Obj("SecondaryColorGrid", banners.transform);
        banners.colors.AddRange(palette);
        Make.Button("ApplyButton", banners.transform, banners.ApplayChanges);
        Make.Button("ResetButton", banners.transform, banners.ResetColors);
        Make.Button("CloseButton", namePanel.transform, customize.ExitFromChangeNameBannerBtn);

        GameObject floorPanel = Make.Obj("ChangeFloorWallsPanel", hud.transform, false);
        customize.ChangeFloorWalls = floorPanel;
        var floorWalls = Make.Add<ChangeStoreFloorWallMaterials>("FloorWallChanger", floorPanel.transform);
        // Index 0 is the very material the store floors use. Floor-1 to Floor-3 are added after
        // it, and Imgs gets Floor-0 to Floor-3, so material i and sprite i always belong together.
        floorWalls.Materials.Add(candyStore.floors[0].GetComponent<Renderer>().sharedMaterial);
        for (int i = 0; i < 4; i++)
        {
            if (i > 0)
            {
                floorWalls.Materials.Add(Make.Material("Floor-" + i));
            }
            floorWalls.Imgs.Add(Make.Sprite("Floor-" + i));
        }
        floorWalls.colors.AddRange(palette);
        GameObject materialButton = Engine.MakePrefab(Make.Obj("MaterialButton"));
        var material = materialButton.AddComponent<MaterialBtnChanger>();
        material.img = materialButton.AddComponent<Image>();
        materialButton.AddComponent<Button>().onClick.AddListener(() => material.ChangeMaterial(0));
        floorWalls.BtnPrefab = materialButton;
        GameObject colorButton = Engine.MakePrefab(Make.Obj("WallColorButton"));
        var wallColor = colorButton.AddComponent<ColorBtnChanger>();
        wallColor.img = colorButton.AddComponent<Image>();
        colorButton.AddComponent<Button>().onClick.AddListener(wallColor.ChnageColor);
        floorWalls.BtnColorPrefab = colorButton;
        floorWalls.floorMaterialsScroll = Make.Obj("FloorMaterialsScroll", floorWalls.transform).transform;
        floorWalls.wallColorsScroll = Make.Obj("WallColorsScroll", floorWalls.transform).transform;
        Make.Button("ApplyButton", floorWalls.transform, floorWalls.ApplyChanges);
        Make.Button("CloseButton", floorPanel.transform, customize.ExitFromChangeFloorWallsBtn);

        // The customise page's two buttons open the two panels built above.
        var page = customizePage.AddComponent<StoreCustomizationPage>();
        Make.Button("ChangeNameBannerButton", page.transform, page.ChangeNameBannerBtn);
        Make.Button("ChangeFloorWallsButton", page.transform, page.ChangeFloorWallsBtn);
    }
}
