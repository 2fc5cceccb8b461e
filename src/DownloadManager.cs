using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads the first scene's waiting update files one after another, checks each against its md5,
/// and reports every file that arrives and the end of all of them to the UpdateManager.
/// </summary>
public class DownloadManager : MonoBehaviour
{
    public enum DownloadState
    {
        Waiting,
        Downloading,
        Success,
        Failed
    }

    public class DownloadFile
    {
        public GameFileVersionConfig gameFile;
        /// <summary>
        /// Set while the file is being fetched, for the progress display.
        /// </summary>
        public WWW www;
        public DownloadState state = DownloadState.Waiting;
    }

    [HideInInspector]
    public List<DownloadFile> totalDownloadFiles = new List<DownloadFile>();

    private UpdateManager updateManager;

    public void StartDownload(UpdateManager manager)
    {
        StopAllDownload();
        updateManager = manager;
        totalDownloadFiles.Clear();
        foreach (GameFileVersionConfig config in manager.waitingUpdateFileList)
        {
            totalDownloadFiles.Add(new DownloadFile { gameFile = config });
        }
        StartCoroutine(DownloadAll());
    }

    IEnumerator DownloadAll()
    {
        bool allOk = true;
        foreach (DownloadFile file in totalDownloadFiles)
        {
            yield return Download(file);
            allOk &= file.state == DownloadState.Success;
        }
        updateManager.AllCompleted(allOk);
    }

    /// <summary>
    /// A file marked useLocal comes from the streaming assets, the others from the server.
    /// </summary>
    IEnumerator Download(DownloadFile file)
    {
        GameFileVersionConfig config = file.gameFile;
        string url = config.useLocal == 1
            ? updateManager.StreamingAssetsPath + config.filename
            : updateManager.ServerPath + config.filename + "?" + updateManager.GetTimeStamp();
        file.state = DownloadState.Downloading;
        WWW www = new WWW(url);
        file.www = www;
        yield return www;
        file.www = null;

        string path = updateManager.LocalAssetsPath + config.filename;
        string error = www.error;
        if (error == null && !updateManager.WriteFileToDisk(path, www.bytes))
        {
            error = "write failed";
        }
        if (error == null && MD5Utils.GetMD5HashFromFile(path) != config.md5text)
        {
            error = "md5 does not match " + config.md5text;
        }
        www.Dispose();
        if (error == null)
        {
            file.state = DownloadState.Success;
            updateManager.AppendDownloadedVersion(config);
        }
        else
        {
            file.state = DownloadState.Failed;
            Debug.LogWarning("DownloadManager-->" + url + "==>" + error);
        }
    }

    public void StopAllDownload()
    {
        StopAllCoroutines();
        foreach (DownloadFile file in totalDownloadFiles)
        {
            if (file.www != null)
            {
                file.www.Dispose();
                file.www = null;
            }
        }
    }
}
