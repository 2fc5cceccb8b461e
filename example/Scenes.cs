// The two scenes, built in code with the objects and inspector values the classes expect.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    public const string First = "Update";
    public const string MainLoading = "MainLoading";

    public static string updateFolder;

    public static void Register()
    {
        SceneManager.RegisterScene(First, BuildFirst);
        SceneManager.RegisterScene(MainLoading, BuildMainLoading);
    }

    static void BuildFirst()
    {
        UpdateScene.Build();
    }

    static void BuildMainLoading()
    {
        new GameObject("Main").AddComponent<Main>();
        ScreensScene.Build();
        PhoneScene.Build();
        MediaScene.Build();
        TableScene.Build();
        WebDemo.Build();
    }
}
