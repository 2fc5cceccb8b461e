// The host's first scene: the asset update (UpdateManager, DownloadManager, its labels, bars and confirm view), then MainLoading.
using LocalServers;
using UnityEngine;

/// <summary>
/// Prints the update screen whenever what it shows changes: the progress labels, and the confirm view's text
/// and button once it is up.
/// </summary>
public class UpdateScreen : MonoBehaviour
{
    public UpdateManager update;
    string shown;

    void Update()
    {
        string now = "update screen: " + update.currentProgressLabel.text + " | " + update.totalProgressLabel.text + " | "
            + update.fileSizeLabel.text + " | " + update.PercentNum.text;
        if (update.confirmView.activeSelf)
        {
            now += "\nconfirm view: " + update.confirmContent.text + " [" + update.confirmButtonContent.text + "]";
        }
        if (now != shown)
        {
            shown = now;
            Debug.Log(now);
        }
    }
}

public static class UpdateScene
{
    static HttpServer assetServer;
    static string servedFolder;

    /// <summary>
    /// Builds the scene with its inspector values. With Scenes.updateFolder set the update is on and assetIp
    /// points at the asset server stand-in serving that folder (started once, kept over reloads).
    /// </summary>
    public static void Build()
    {
        GameObject root = new GameObject("UI Root");
        root.AddComponent<UIRoot>();
        GameObject begin = new GameObject("BeginLoadScenes");
        begin.AddComponent<BeginLoadScenes>();
        begin.SetActive(false);

        DownloadManager downloads = new GameObject("DownloadManager").AddComponent<DownloadManager>();
        UpdateManager update = new GameObject("UpdateManager").AddComponent<UpdateManager>();
        update.jumpToNextScene = true;
        update.isShowPercentage = true;
        update.downloadManager = downloads;
        update.deactiveGameObjects = new[] { begin };
        update.Bg = new GameObject("Bg").AddComponent<SpriteRenderer>();
        update.TopBg = new GameObject("TopBg").AddComponent<SpriteRenderer>();
        update.currentProgressLabel = Label(root, "CurrentProgress");
        update.totalProgressLabel = Label(root, "TotalProgress");
        update.fileSizeLabel = Label(root, "FileSize");
        update.PercentNum = Label(root, "PercentNum");
        update.UpdateProgressBar = Child(root, "UpdateProgressBar").AddComponent<UIProgressBar>();
        update.UpdateProgressBarChild = Child(update.UpdateProgressBar.gameObject, "Child").AddComponent<UIProgressBar>();
        update.UpdateProgressBar_New = Child(root, "UpdateProgressBar_New");
        update.AnimSprite = Child(root, "AnimSprite");
        update.AnimSprite.AddComponent<UISprite>();
        update.AnimSprite.SetActive(false);

        update.confirmView = Child(root, "ConfirmView");
        update.confirmContent = Label(update.confirmView, "Content");
        update.confirmButton = Child(update.confirmView, "Button");
        update.confirmButton.AddComponent<UISprite>();
        update.confirmButtonContent = Label(update.confirmButton, "Label");
        update.confirmView.SetActive(false);

        root.AddComponent<UpdateScreen>().update = update;

        update.disableUpdateAsset = Scenes.updateFolder == null;
        if (Scenes.updateFolder != null)
        {
            if (servedFolder != Scenes.updateFolder)
            {
                if (assetServer != null)
                {
                    assetServer.Dispose();
                }
                assetServer = HttpServer.ServeFolder(Scenes.updateFolder);
                servedFolder = Scenes.updateFolder;
            }
            update.assetIp = assetServer.Host;
        }
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static UILabel Label(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<UILabel>();
    }
}
