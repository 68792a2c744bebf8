using System;
using System.IO;
using GameRes.Launcher;
using UnityEngine;

/// <summary>
/// Does the engine player's part: sets the settings, makes the first scene's root objects, puts the
/// launcher on them and runs the frame loop until Application.Quit() or the frame count given as
/// the first argument, taking typed touches (Touch) between frames.
/// </summary>
public static class Program
{
    private static int _exitCode = 1;

    public static int Main(string[] args)
    {
        LoadSettings(Path.Combine(AppContext.BaseDirectory, "player.settings"));
        int maxFrames = args.Length > 0 ? int.Parse(args[0]) : 0;

        // "UI Root/UICamera/FormRoot": the UI camera carries NGUI's UICamera; the 3D levels' camera is tagged MainCamera.
        // Both roots stay across level loads.
        GameObject uiRoot = new GameObject("UI Root");
        GameObject uiCamera = new GameObject("UICamera", typeof(Camera), typeof(AudioListener), typeof(UICamera));
        uiCamera.GetComponent<Camera>().orthographic = true;
        uiCamera.transform.parent = uiRoot.transform;
        GameObject formRoot = new GameObject("FormRoot");
        formRoot.transform.parent = uiCamera.transform;
        GameObject mainCamera = new GameObject("Main Camera", typeof(Camera), typeof(AudioListener)) { tag = "MainCamera" };
        UnityEngine.Object.DontDestroyOnLoad(uiRoot);
        UnityEngine.Object.DontDestroyOnLoad(mainCamera);
        UILauncherTest launcherUI = uiRoot.AddComponent<UILauncherTest>();
        launcherUI.OnCompleted = StartGame;
        UnityEngine.Object.FindObjectOfType<Launcher>().OnStateChange += OnLauncherState;

        Touch.Start(formRoot);
        int frames = EngineLoop.Run(maxFrames, Touch.BetweenFrames);
        Console.WriteLine("[Player] stopped after {0} frames", frames);
        return _exitCode;
    }

    // Hands on to the game once the update is done.
    private static void StartGame()
    {
        Console.WriteLine("[Player] update complete; starting the game (VD)");
        _exitCode = 0;
        // The server list's root: the game-server stand-in (Const.ServerRootUrl names a fixed address).
        Const.ServerRootUrl = Environment.GetEnvironmentVariable("GAME_SERVER_LIST_URL") ?? Const.ServerRootUrl;
        // A development build (false) offers the GM form (ChatCut's GM button).
        Const.ReleaseVersion = Environment.GetEnvironmentVariable("GAME_RELEASE_VERSION") != "false";
        new GameObject("VD").AddComponent<VD>();
    }

    // States after which the launcher does nothing more.
    private static void OnLauncherState(EUpdateState state)
    {
        if (state == EUpdateState.ENetWorkErro || state == EUpdateState.ENeedUpdateApk)
        {
            Console.WriteLine("[Player] launcher stopped: {0}, quitting", state);
            Application.Quit();
        }
    }

    private static void LoadSettings(string path)
    {
        if (!File.Exists(path))
        {
            return;
        }

        foreach (string line in File.ReadAllLines(path))
        {
            int eq = line.IndexOf('=');
            if (line.StartsWith("#") || eq < 1)
            {
                continue;
            }

            string name = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim();
            if (Environment.GetEnvironmentVariable(name) == null)
            {
                Environment.SetEnvironmentVariable(name, name.EndsWith("_PATH") ? Path.GetFullPath(value, AppContext.BaseDirectory) : value);
            }
        }
    }
}
