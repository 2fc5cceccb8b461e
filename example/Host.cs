// What Unity does for the project here: the player's folders, the scenes' registration and the frames.
using System;
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    public const float FrameTime = 1f / 30f;

    /// <summary>
    /// A fresh engine with the first scene loaded; updateFolder, when given, turns the asset update on and, as on
    /// the phone, the use of the bundles it brings.
    /// </summary>
    public static void Start(string updateFolder)
    {
        Main.useBundle = updateFolder != null;
        Engine.Reset();
        LuaBindingManager.Instance.Close();
        Application.dataPath = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "mahjong-host", "persistent");
        Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        Scenes.updateFolder = updateFolder;
        Scenes.Register();
        SceneManager.LoadScene(Scenes.First);
        Engine.Step(FrameTime);
    }

    /// <summary>
    /// Frames that take some real time too, so that transfers on other threads can end in them.
    /// </summary>
    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(FrameTime);
            System.Threading.Thread.Sleep(5);
        }
    }

    public static bool StepUntilLuaStarted(int maxFrames)
    {
        for (int i = 0; i < maxFrames && !LuaBindingManager.Instance.IsInit; i++)
        {
            Engine.Step(FrameTime);
            if (Scenes.updateFolder != null)
            {
                // The update's downloads take real time.
                System.Threading.Thread.Sleep(5);
            }
        }
        return LuaBindingManager.Instance.IsInit;
    }

    public static object[] RunScript(string path)
    {
        return LuaBindingManager.Instance.DoFile(Path.GetFullPath(path));
    }
}
