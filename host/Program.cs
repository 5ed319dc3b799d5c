using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: registers the game's scenes, loads the lobby and runs frames at the engine's pace
/// until the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Loppy");
        while (!Engine.HasQuit)
        {
            Engine.RunFrame();
            Thread.Sleep((int)(Time.unscaledDeltaTime * 1000));
        }
    }
}
