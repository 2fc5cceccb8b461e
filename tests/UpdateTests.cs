/*
 * Runs the host's first scene with the resource update off, and on against server, persistent and
 * streaming folders built under a temporary directory. Put writes files below each folder's
 * AssetBundles path, Server writes the server's release version, download URL, version and file
 * list, and Run loads Scenes.First and steps frames until Lua is initialised or the confirm view
 * appears. File lists are rows of "name,md5,length" from Row, so an entry matches a file whose
 * lowercase UTF-8 MD5 and length agree. Captured log messages let a test check that a second run
 * found the same version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Job 1 and job 2: the host's first scene, with the update off, and on against the asset server stand-in.
/// </summary>
public class UpdateTests : IDisposable
{
    /// <summary>
    /// Unique per test instance through a GUID; holds the server, persistent and streaming folders
    /// and is removed in Dispose.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
    readonly List<string> logs = new List<string>();

    public UpdateTests()
    {
        Engine.Reset();
        // Closes any Lua state left by an earlier test before Run loads the scene.
        LuaBindingManager.Instance.Close();
        // Four levels up from the test output folder, to the example project.
        Application.dataPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../example"));
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        Application.streamingAssetsPath = Path.Combine(dir, "streaming");
        // Cleared so a test sees only the URLs it opened.
        Application.openedUrls.Clear();
        Application.logMessageReceived += OnLog;
        // Null keeps the update off until Run is given a folder.
        Scenes.updateFolder = null;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Main.useBundle = false;
        LuaBindingManager.Instance.Close();
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(condition);
    }

    static string Md5(string text)
    {
        // Lowercase hex of the MD5 of the UTF-8 bytes, the form the file lists carry.
        return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(text))).ToLower();
    }

    static string Row(string name, string text)
    {
        // Length counts characters, which equals the byte count only for ASCII text, as every file
        // written here is.
        return name + "," + Md5(text) + "," + text.Length + "\n";
    }

    /// <summary>
    /// Writes root/AssetBundles/name (name under the bundle path of a server, persistent or streaming folder).
    /// </summary>
    void Put(string root, string name, string text)
    {
        string path = Path.Combine(dir, root, "AssetBundles", name);
        // Creates parent folders for nested names such as android/mainloading.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    string Local(string name)
    {
        return File.ReadAllText(Path.Combine(dir, "persistent", "AssetBundles", name));
    }

    void Server(string release, string version, string files)
    {
        Put("server", "Android_ReleaseVersion.txt", release);
        Put("server", "Android_NewVersionURL.txt", "http://127.0.0.1/new.apk");
        Put("server", "Android_version.txt", version);
        // The header row comes first, then the given rows.
        Put("server", "Android_files.txt", "filename,md5text,fileSize\n" + files);
    }

    /// <summary>
    /// Loads the first scene as the host does and steps frames until the condition holds.
    /// </summary>
    void Run(string folder, Func<bool> until)
    {
        // Resetting here also lets one test call Run twice.
        Engine.Reset();
        Scenes.updateFolder = folder == null ? null : Path.Combine(dir, folder);
        Scenes.Register();
        SceneManager.LoadScene(Scenes.First);
        // At most 1000 frames; a timeout does not fail here but in the asserts that follow. The 2
        // ms sleep gives some wall-clock time between frames.
        for (int i = 0; i < 1000 && !until(); i++)
        {
            Engine.Step(Host.FrameTime);
            Thread.Sleep(2);
        }
    }

    static bool ConfirmShown()
    {
        // The manager may not exist yet in early frames, so it is checked for null first.
        return UpdateManager.Instance != null && UpdateManager.Instance.confirmView.activeSelf;
    }

    [Fact]
    public void WithTheUpdateOffTheFirstSceneStartsLuaWithEveryWrap()
    {
        Run(null, () => LuaBindingManager.Instance.IsInit);
        Assert.Equal(Scenes.MainLoading, SceneManager.GetActiveScene().name);
        // Main.lua, the entry script, hands over the initCompleted that IsInit follows.
        Assert.NotNull(LuaBindingManager.Instance.initCompleted);
        foreach (Type type in typeof(UpdateManager).Assembly.GetTypes())
        {
            // DirectorPlayer's wrap registers nothing in the first commit.
            if (type.Name.EndsWith("Wrap") && type.GetMethod("Register") != null && !type.Name.Contains("DirectorPlayer"))
            {
                // Drops the trailing "Wrap" and turns underscores into dots, e.g.
                // "UnityEngine_GameObjectWrap" becomes "UnityEngine.GameObject".
                string name = type.Name.Substring(0, type.Name.Length - 4).Replace('_', '.');
                // The global name is the failure message.
                Assert.True((bool)LuaBindingManager.Instance.DoString("return " + name + " ~= nil")[0], name);
            }
        }
    }

    [Fact]
    public void UpdateDownloadsChangedAndNewFilesAndASecondRunNothing()
    {
        string bundle = "CommonAtlas GameObject UIAtlas\nTitleFont GameObject UIFont\navatar Texture2D 128 128\n";
        // The server has version 2 against the local 1, with a.txt changed (a1 to a2), b.txt new,
        // c.txt unchanged, d.txt only in the streaming list, and the scene's bundle.
        Server("1", "2", Row("a.txt", "a2") + Row("b.txt", "b") + Row("c.txt", "c") + Row("d.txt", "d") + Row("android/mainloading", bundle));
        Put("server", "android/mainloading", bundle);
        Put("server", "a.txt", "a2");
        Put("server", "b.txt", "b");
        Put("persistent", "Android_version.txt", "1");
        Put("persistent", "Android_files.dat", "filename,md5text,fileSize\n" + Row("a.txt", "a1") + Row("c.txt", "c"));
        Put("persistent", "c.txt", "c");
        Put("streaming", "Android_files.txt", "filename,md5text,fileSize\n" + Row("d.txt", "d"));
        Put("streaming", "d.txt", "d");

        // useBundle makes the scene load its bundle, whose text lists an atlas, a font and a
        // 128x128 texture.
        Main.useBundle = true;
        Run("server", () => LuaBindingManager.Instance.IsInit);
        Assert.Equal(Scenes.MainLoading, SceneManager.GetActiveScene().name);
        // JumpNext loaded the scene's bundle; the panel's atlas, font and texture come from it.
        LuaPanel panel = GameObject.Find("UI Root").transform.Find("LoginPanel").GetComponent<LuaPanel>();
        // The textures are replaced before the panel is activated.
        panel.ReplaceUITextures();
        panel.gameObject.SetActive(true);
        // The width 128 comes from the bundle's texture entry.
        Assert.Equal(128, panel.allUITextures[0].mainTexture.width);
        Assert.NotSame(panel.allAtlas[0], panel.allAtlas[0].replacement);
        Assert.NotSame(panel.allFonts[0], panel.allFonts[0].replacement);
        // a.txt is downloaded again, b.txt newly, d.txt copied from streaming; c.txt already
        // matched and is kept.
        Assert.Equal("a2", Local("a.txt"));
        Assert.Equal("b", Local("b.txt"));
        Assert.Equal("d", Local("d.txt"));
        Assert.Equal("2", Local("Android_version.txt"));
        Assert.Equal("更新完成,加载资源..", UpdateManager.Instance.currentProgressLabel.text);
        Assert.Equal("100%", UpdateManager.Instance.totalProgressLabel.text);
        // The local list ends up with the server's rows in order, without the final newline.
        Assert.Equal("filename,md5text,fileSize\n" + Row("a.txt", "a2") + Row("b.txt", "b") + Row("c.txt", "c") + Row("d.txt", "d")
            + Row("android/mainloading", bundle).TrimEnd('\n'),
            Local("Android_files.dat"));

        LuaBindingManager.Instance.Close();
        // With a.txt and b.txt gone from the server, the second run can reach MainLoading only
        // because the versions now match and nothing is downloaded.
        File.Delete(Path.Combine(dir, "server", "AssetBundles", "a.txt"));
        File.Delete(Path.Combine(dir, "server", "AssetBundles", "b.txt"));
        Run("server", () => LuaBindingManager.Instance.IsInit);
        Assert.Equal(Scenes.MainLoading, SceneManager.GetActiveScene().name);
        Assert.Contains("CheckVersionNumber is the same", logs);
    }

    [Fact]
    public void AFileWithAWrongMd5EndsInTheConfirmViewWithRetry()
    {
        // b.txt's listed MD5 does not match its content "b", so its download fails the check.
        Server("1", "2", Row("a.txt", "a") + "b.txt,0123456789abcdef0123456789abcdef,1\n");
        Put("server", "a.txt", "a");
        Put("server", "b.txt", "b");

        Run("server", ConfirmShown);
        UpdateManager update = UpdateManager.Instance;
        Assert.Equal("更新失败", update.currentProgressLabel.text);
        Assert.Equal("更新失败，请稍后重试。", update.confirmContent.text);
        Assert.Equal("重试", update.confirmButtonContent.text);
        // The local list keeps a.txt, which passed, and leaves out b.txt.
        Assert.DoesNotContain("b.txt", Local("Android_files.dat"));
        Assert.Contains("a.txt", Local("Android_files.dat"));

        // Retry loads Scenes.First again with a new UpdateManager whose confirm view is hidden.
        update.confirmButton.SendMessage("OnClick");
        Engine.Step(Host.FrameTime);
        Assert.Equal(Scenes.First, SceneManager.GetActiveScene().name);
        Assert.NotSame(update, UpdateManager.Instance);
        Assert.False(UpdateManager.Instance.confirmView.activeSelf);
    }

    [Fact]
    public void ANewReleaseVersionShowsTheDownloadUrl()
    {
        // Release "2", where the other tests use "1", leads to the download prompt instead of an
        // update.
        Server("2", "2", "");

        Run("server", ConfirmShown);
        UpdateManager update = UpdateManager.Instance;
        Assert.Equal("请您前往网站下载安装最新版本。", update.confirmContent.text);
        Assert.Equal("前往下载", update.confirmButtonContent.text);
        // Clicking opens the server's URL once and hides the confirm view.
        update.confirmButton.SendMessage("OnClick");
        Assert.Equal(new[] { "http://127.0.0.1/new.apk" }, Application.openedUrls);
        Assert.False(update.confirmView.activeSelf);
    }

    [Fact]
    public void AnUnwritableLocalFileListEndsInTheConfirmView()
    {
        Server("1", "2", Row("a.txt", "a"));
        // A directory at the local file list's path makes writing that list fail.
        Directory.CreateDirectory(Path.Combine(dir, "persistent", "AssetBundles", "Android_files.dat"));

        Run("server", ConfirmShown);
        Assert.Equal("文件写入失败，请重启游戏后再试。", UpdateManager.Instance.confirmContent.text);
    }

    [Fact]
    public void CheckNormalCopiesAPlainTextStreamingFileList()
    {
        Server("2", "2", "");
        Put("streaming", "Android_version.txt", "3");
        Put("streaming", "Android_files.txt", "filename,md5text,fileSize\n" + Row("d.txt", "d"));
        // Release "2" stops the run at the confirm view, after which CheckNormal is started
        // directly on the manager.
        Run("server", ConfirmShown);

        UpdateManager update = UpdateManager.Instance;
        update.StartCoroutine(update.CheckNormal());
        // Waits up to 100 frames for the local file list to appear.
        for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "persistent", "AssetBundles", "Android_files.dat")); i++)
        {
            Engine.Step(Host.FrameTime);
            Thread.Sleep(2);
        }
        // The streaming version and its plain-text file list are copied to persistent storage
        // unchanged.
        Assert.Equal("3", Local("Android_version.txt"));
        Assert.Equal("filename,md5text,fileSize\n" + Row("d.txt", "d"), Local("Android_files.dat"));
    }
}
