using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as a player does: starts it from the host's scenes with its save folder in a
/// temp folder, presses keys, clicks, and looks at things.
/// </summary>
public static class Play
{
    public static string DataPath { get; private set; }

    /// <summary>A fresh start of the game in the lobby, with an empty save folder.</summary>
    public static void Start()
    {
        Engine.Reset();
        Steamworks.SteamUserStats.Reset();
        DataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "candy-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataPath);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
        Restart();
    }

    /// <summary>Starts the game again in the lobby, keeping the save folder and settings.</summary>
    public static void Restart()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("Loppy");
        Engine.RunFrames(3);
    }

    public static string SaveFolder => System.IO.Path.Combine(DataPath, "PELNETOSAVE");

    /// <summary>New game from the lobby: types the name, presses Create, waits for the store and closes its welcome panel.</summary>
    public static void NewGame(string storeName)
    {
        Tap("NewGameButton");
        Find<NewGameScript>().nameInput.text = storeName;
        Tap("CreateButton");
        WaitForScene("Game");
        Tap("CloseWelcomeButton");
    }

    /// <summary>Continue from the lobby: opens "Your games" and joins the save with that name.</summary>
    public static void Continue(string storeName)
    {
        Tap("ContinueButton");
        var entry = Engine.Objects.SelectMany(o => o.GetComponents<AvilableGameItemScript>())
            .First(e => e.gameObject.activeInHierarchy && e.GetComponentsInChildren<TMPro.TMP_Text>().Any(t => t.text.Contains(storeName)));
        Tap(entry.GetComponentInChildren<Button>());
        WaitForScene("Game");
    }

    /// <summary>Clicks a button as Unity's event system does, only where it is on screen and interactable.</summary>
    public static void Tap(Button button)
    {
        Assert.True(button.gameObject.activeInHierarchy && button.enabled && button.interactable, button.name + " can't be pressed");
        button.onClick.Invoke();
        Engine.RunFrame();
    }

    /// <summary>Clicks the button of that name that is on screen.</summary>
    public static void Tap(string name) =>
        Tap(Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.GetComponent<Button>()).Single(b => b != null));

    public static void WaitForScene(string name)
    {
        for (int i = 0; i < 20 && SceneManager.GetActiveScene().name != name; i++)
        {
            Engine.RunFrame();
        }
        Assert.Equal(name, SceneManager.GetActiveScene().name);
        Engine.RunFrames(3);
    }

    /// <summary>The first component of that type on any object, active or not (prefabs left out).</summary>
    public static T Find<T>() where T : Component =>
        Engine.Objects.Where(o => !IsPrefab(o)).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

    static bool IsPrefab(GameObject o) => o.transform.root.gameObject.activeSelf && !o.transform.root.gameObject.activeInHierarchy;

    /// <summary>Presses and releases a key over two frames.</summary>
    public static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.RunFrame();
        Input.SetKey(key, false);
        Engine.RunFrame();
    }

    /// <summary>Moves the player so its camera stands that far from the target's centre, facing it.</summary>
    public static void LookAt(Transform target, float distance = 1.5f)
    {
        Transform body = PlayerBody.instance.transform, cam = PlayerBody.instance.GetPlayerCamera().transform;
        Vector3 centre = target.position, away = body.position - centre;
        away.y = 0;
        away = away.magnitude < 0.01f ? -Vector3.forward : away.normalized;
        float dy = centre.y - cam.position.y;
        // At least 0.8 m off, so the player never stands on what it looks down at.
        float flat = (float)Math.Sqrt(Math.Max(distance * distance - dy * dy, 0.64f));
        body.position = new Vector3(centre.x, body.position.y, centre.z) + away * flat;
        body.rotation = Quaternion.LookRotation(-away);
        float pitch = (float)(-Math.Atan2(dy, flat) * 180 / Math.PI);
        PlayerBody.instance.GetComponent<PlayerMovement>().Set("y", pitch);
        cam.localEulerAngles = new Vector3(pitch, 0, 0);
        PlayerBody.instance.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    /// <summary>Clicks a mouse button (0 left, 1 right) over two frames.</summary>
    public static void Click(int button)
    {
        Input.SetMouseButton(button, true);
        Engine.RunFrame();
        Input.SetMouseButton(button, false);
        Engine.RunFrame();
    }
}
