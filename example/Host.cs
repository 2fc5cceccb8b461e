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
    /// A fresh engine with the first scene loaded; updateFolder, when given, turns the asset update on.
    /// </summary>
    public static void Start(string updateFolder)
    {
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

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(FrameTime);
        }
    }

    public static bool StepUntilLuaStarted(int maxFrames)
    {
        for (int i = 0; i < maxFrames && !LuaBindingManager.Instance.IsInit; i++)
        {
            Engine.Step(FrameTime);
        }
        return LuaBindingManager.Instance.IsInit;
    }

    public static object[] RunScript(string path)
    {
        return LuaBindingManager.Instance.DoFile(Path.GetFullPath(path));
    }
}
