/*
 * Runs a startup resource update for a Unity scene. After a short delay it fetches a release
 * number from the server and compares it with the serialized releaseVersion. If they match, it
 * compares a server version number with one stored under persistentDataPath; if those differ, it
 * downloads the server file list and diffs it against the local list and an optional
 * StreamingAssets list to build waitingUpdateFileList. The coroutines chain by starting the next
 * one at their end, and each sets currentStep, which Update reads every frame to drive labels and
 * progress bars. AllCompleted writes the new version data, activates deactiveGameObjects and loads
 * the next scene, while most failures open a confirm view whose button usually reloads the scene
 * to restart.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// All update state lives in fields of this one component, and most retry buttons reload the scene,
/// so a retry starts again from Start with freshly serialized values.
/// </summary>
public class UpdateManager : MonoBehaviour
{
    public bool jumpToNextScene;
    public UILabel currentProgressLabel;
    public UILabel totalProgressLabel;
    public UILabel fileSizeLabel;
    public UIProgressBar UpdateProgressBar;
    public UIProgressBar UpdateProgressBarChild;
    public GameObject UpdateProgressBar_New;
    public SpriteRenderer Bg;
    public SpriteRenderer TopBg;
    public GameObject AnimSprite;
    public UILabel PercentNum;
    public bool isShowPercentage;

    public DownloadManager downloadManager;

    public GameObject[] deactiveGameObjects;
    /// <summary>
    /// When true, DoInitState skips every network step and goes straight to LoadLoginStep.
    /// </summary>
    public bool disableUpdateAsset = true;
    /// <summary>
    /// When true, InitVersion reads the file list shipped in StreamingAssets before CheckVersion,
    /// so missing local files whose MD5 matches that list get useLocal = 1 before being queued.
    /// </summary>
    public bool loadStreamingAssets = true;
    private bool canShow = true;

    public string assetIp = "localhost";
    /// <summary>
    /// When true, every version-related file name gets the platform name and an underscore in
    /// front, e.g. version.txt becomes &lt;platform&gt;_version.txt, both on the server and on
    /// disk.
    /// </summary>
    public bool appendPlatformName = true;
    [SerializeField]
    private string _VersionNumberFileName = "version.txt";
    [SerializeField]
    private string _VersionFileName = "files.txt";
    [SerializeField]
    private string _LocalVersionFileName = "files.dat";
    [SerializeField]
    private string _StreamingAssetsFileName = "files.txt";
    [HideInInspector]
    public string CurDownLoadFileInfor = "CurDownLoad.txt";
    [SerializeField]
    private bool Bl_LogCurDownFile = true;

    /// <summary>
    /// Compared with the server's release number in CheckPackageVersion; any difference, higher or
    /// lower, stops the resource update and sends the player to a new installer.
    /// </summary>
    [SerializeField]
    private int releaseVersion = 1;
    private string _releaseVersionName = "ReleaseVersion.txt";
    public string _newVersionDownloadURLName = "NewVersionURL.txt";

    public string nextSceneAssetBundleName = "MainLoading";
    public string nextSceneName = "MainLoading";
    /// <summary>
    /// Read by Update every frame to choose the UI state, and by AllCompleted to decide whether a
    /// completion finishes everything or hands off to another stage.
    /// </summary>
    private Step currentStep = Step.InitVersion;
    /// <summary>
    /// Filled by InitVersionNumber and written to disk only in the allOk branch of AllCompleted, so
    /// the stored number advances only after a finished update.
    /// </summary>
    private int serverVersionNumber;
    /// <summary>
    /// Starts at 0, which is what CheckVersionNumber writes when the local file is missing, so on a
    /// first run any nonzero server number differs and triggers the file check.
    /// </summary>
    private int localVersionNumber;
    /// <summary>
    /// Raw server file list, kept from InitVersion until CheckVersion parses it.
    /// </summary>
    private byte[] serverVersionBytes;
    /// <summary>
    /// Set by GetStreamingVersion or CheckNormal; CheckNormal fetches the StreamingAssets list
    /// itself only while this is still null.
    /// </summary>
    private byte[] streamingAssetsVersionBytes;
    /// <summary>
    /// Sum of fileSize over waitingUpdateFileList; GetRemoteDownloadFiles rebuilds it from zero on
    /// every pass.
    /// </summary>
    private int totalUpdateFileSize;
    [HideInInspector]
    public System.Collections.Generic.List<GameFileVersionConfig> waitingUpdateFileList = new System.Collections.Generic.List<GameFileVersionConfig>();
    [HideInInspector]
    public System.Collections.Generic.List<GameFileVersionConfig> CompletedFileList = new System.Collections.Generic.List<GameFileVersionConfig>();
    /// <summary>
    /// Header row of every local CSV list; GetGameFileVersionConfig always skips the first row, so
    /// each written list must begin with it.
    /// </summary>
    private string head = "filename,md5text,fileSize\n";

    /// <summary>
    /// Assigned in Awake and again in DoInitState.
    /// </summary>
    public static UpdateManager Instance;

    public GameObject confirmView;
    public UILabel confirmContent;
    public UILabel confirmButtonContent;
    public GameObject confirmButton;
    /// <summary>
    /// Invoked by the confirm button handler installed in WaitForStart, which then hides the view;
    /// each ShowConfirm call replaces it.
    /// </summary>
    public Action confirmViewAction;

    /// <summary>
    /// Parsed with useLocal 0 in CheckVersion; GetRemoteDownloadFiles may switch single entries to
    /// 1, and WriteVersionFileToDisk writes the whole array as the final local list.
    /// </summary>
    public GameFileVersionConfig[] serverVersion;
    public GameFileVersionConfig[] localVersion;
    public GameFileVersionConfig[] streamingVersion;

    /// <summary>
    /// Rebuilt from scratch on every ShowDownLoadProgress call.
    /// </summary>
    private StringBuilder currentDownloadingFileInfo;
    /// <summary>
    /// Recomputed every frame from downloadManager.totalDownloadFiles, not taken from
    /// totalUpdateFileSize.
    /// </summary>
    public int totalFileSize;
    private int currentCompletedFileSize;

    /// <summary>
    /// Random step of 0.01 to 0.19 added to the child bar in frames where real progress moved.
    /// </summary>
    private float tempValue;

    private int curPlatLoadSize;
    /// <summary>
    /// Starts at 1, so with no data the LoadPlatform ratio in Update is 0/1 = 0 instead of 0/0.
    /// </summary>
    private int platTotalSize = 1;

    /// <summary>
    /// Declaration order is not run order: a normal update sets InitVersionNumber, InitVersion,
    /// CheckVersion, UpdatingFromRemote and then End.
    /// </summary>
    private enum Step
    {
        CheckPlatInfor,
        LoadPlatform,
        InitVersionNumber,
        InitVersion,
        CheckVersion,
        UpdatingFromLocal,
        UpdatingFromRemote,
        End,
        CopyAllStreamAssets
    }

    /// <summary>
    /// Writable root for downloaded bundles and all bookkeeping files; callers append bare file
    /// names to it with no separator added.
    /// </summary>
    public string LocalAssetsPath
    {
        get
        {
            return Application.persistentDataPath + AppConst.BundlePath;
        }
    }

    public string StreamingAssetsPath
    {
        get
        {
            return Application.streamingAssetsPath + AppConst.BundlePath;
        }
    }

    /// <summary>
    /// Returns the same string as StreamingAssetsPath.
    /// </summary>
    public string StreamingAssetsDirectoryPath
    {
        get
        {
            return Application.streamingAssetsPath + AppConst.BundlePath;
        }
    }

    public string ServerPath
    {
        get
        {
            return IPV6Tools.FinalUrl("http://" + assetIp + AppConst.BundlePath);
        }
    }

    /// <summary>
    /// Names a file holding one integer; the same name is used on the server, under LocalAssetsPath
    /// and under StreamingAssetsPath.
    /// </summary>
    private string VersionNumberFileName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _VersionNumberFileName;
            }
            return _VersionNumberFileName;
        }
    }

    /// <summary>
    /// Server file list, also read from StreamingAssets by CheckNormal.
    /// </summary>
    private string VersionFileName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _VersionFileName;
            }
            return _VersionFileName;
        }
    }

    /// <summary>
    /// Local CSV of files already on disk; GetRemoteDownloadFiles and WriteVersionFileToDisk
    /// rewrite it, AppendDownloadedVersion adds rows.
    /// </summary>
    private string LocalVersionFileName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _LocalVersionFileName;
            }
            return _LocalVersionFileName;
        }
    }

    /// <summary>
    /// Read only by GetStreamingVersion; its default matches _VersionFileName, but it is a separate
    /// serialized field.
    /// </summary>
    private string StreamingAssetsFileName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _StreamingAssetsFileName;
            }
            return _StreamingAssetsFileName;
        }
    }

    public int ReleaseVersion
    {
        get
        {
            return releaseVersion;
        }
        set
        {
            releaseVersion = value;
        }
    }

    private string releaseVersionName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _releaseVersionName;
            }
            return _releaseVersionName;
        }
    }

    /// <summary>
    /// File on the server whose text is the installer download URL, fetched only after a release
    /// mismatch.
    /// </summary>
    private string newVersionDownloadURLName
    {
        get
        {
            if (appendPlatformName)
            {
                return AssetBundles.Utility.GetPlatformName() + "_" + _newVersionDownloadURLName;
            }
            return _newVersionDownloadURLName;
        }
    }


    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// LoadSprite runs at once, while the update chain waits 3.5 seconds in WaitForStart.
    /// </summary>
    void Start()
    {
        LoadSprite();
        StartCoroutine(WaitForStart());
    }

    /// <summary>
    /// 获取当前申请平台
    /// </summary>
    static string GetOS()
    {
        return ResourceManager.GetPlatformName();
    }

    /// <summary>
    /// Replaces both background sprites with textures named bj and splash from an earlier
    /// downloaded bundle; on a first run the bundle file is absent, so the scene's own sprites
    /// stay.
    /// </summary>
    void LoadSprite()
    {
        string bgBundlePath = LocalAssetsPath + GetOS() + "/common/texture";
        if(!File.Exists(bgBundlePath))
        {
            return;
        }
        AssetBundle bgAssetBundle = AssetBundle.LoadFromFile(bgBundlePath);
        Texture2D bgTexture = bgAssetBundle.LoadAsset<Texture2D>("bj");
        Texture2D splashTexture = bgAssetBundle.LoadAsset<Texture2D>("splash");
        // Both textures must be found, or neither sprite is replaced.
        if (bgTexture != null && splashTexture !=null)
        {
            Sprite BgSprite = Sprite.Create(bgTexture, new UnityEngine.Rect(0, 0, bgTexture.width, bgTexture.height), new Vector2(0.5f, 0.5f));
            Sprite splashSprite = Sprite.Create(splashTexture, new UnityEngine.Rect(0, 0, splashTexture.width, splashTexture.height), new Vector2(0.5f, 0.5f));
            Bg.sprite = BgSprite;
            TopBg.sprite = splashSprite;
        }
        // Unload(false) releases the bundle but keeps the loaded textures that the new sprites
        // reference.
        bgAssetBundle.Unload(false);
    }
    private void LoadByIO()
    {
        FileStream fs = new FileStream(Application.dataPath + "/UIAtlas/UICommon/GWMJ/Texture/bj.png", FileMode.Open, FileAccess.Read);
        fs.Seek(0, SeekOrigin.Begin);
        var datas = new byte[fs.Length];
        fs.Read(datas, 0, (int)fs.Length);
        fs.Close();
        fs.Dispose();
        fs = null;

        int textureSizeX = 300;
        int textureSizeY = 372;
        // LoadImage resizes the texture to the image's own dimensions, so the size given here is
        // replaced.
        Texture2D texture = new Texture2D(textureSizeX, textureSizeY);
        texture.LoadImage(datas);

        Sprite sprite = Sprite.Create(texture, new UnityEngine.Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        Bg.sprite = sprite;
    }

    private void LoadByWWW()
    {
        string splash = Application.dataPath + "/UIAtlas/UICommon/GWMJ/Texture/splash.png";
        string bg = Application.dataPath + "/UIAtlas/UICommon/GWMJ/Texture/bj.png";

        // Both loads run as separate coroutines at once, each filling its own renderer when done.
        StartCoroutine(Load(splash, TopBg));
        StartCoroutine(Load(bg, Bg));
    }

    IEnumerator Load(string path, SpriteRenderer target)
    {
        var startTime = Time.time;
        WWW www = new WWW("file://" + path);
        yield return www;
        // On error the target renderer keeps its current sprite.
        if (www != null && string.IsNullOrEmpty(www.error))
        {
            var texture = www.texture;

            Sprite sprite = Sprite.Create(texture, new UnityEngine.Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            target.sprite = sprite;
        }
    }

    IEnumerator WaitForStart()
    {
        yield return new WaitForSeconds(3.5f);
        // StartUpdate only starts coroutines that first yield on a request, so the button handler
        // below is in place before any of them can open the confirm view.
        StartUpdate();

        // Runs the stored action first, then hides the view; an action that reloads the scene
        // makes the hiding moot.
        UIEventListener.Get(confirmButton).onClick = delegate(GameObject go)
        {
            if (confirmViewAction != null)
            {
                confirmViewAction();
            }
            confirmView.SetActive(false);
        };
    }


    /// <summary>
    /// 检查版本开始
    /// </summary>
    public void StartUpdate() {
	    // Marks the start of a run in the download log, timestamped to the millisecond.
	    string filePath = LocalAssetsPath + CurDownLoadFileInfor;
		string log = "=================================>StartUpdate"+"===========>time:"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff")+"\n";

        WriteCurDownLoadInforFileToDisk(filePath,log);
		Debug.Log("UpdateManager-->StartUpdate()===============>serverPath:"+ServerPath);

		DoStartLoad ();
	}

	private void DoStartLoad(){
        DoInitState();
	}

	#region Update Resource

	private void DoInitState()
	{
        Debug.Log ("DoInitState ready.");
		Instance = this;
		// With updates disabled, no request is made and no version file is touched.
		if (disableUpdateAsset)
		{
			LoadLoginStep();
		}
		else
		{
			if (downloadManager == null)
			{
				// Falls back to the first DownloadManager in the scene when none is assigned in
				// the Inspector.
				downloadManager = FindObjectOfType<DownloadManager>();
			}
			StartCoroutine(Init());
		}
	}


	/// <summary>
	/// Entry point of the network chain; CheckNormal starts it again after seeding local files from
	/// StreamingAssets.
	/// </summary>
	private IEnumerator Init()
	{
            Debug.Log(LocalAssetsPath);
			yield return StartCoroutine(CheckPackageVersion());
	}

    IEnumerator InitVersionNumber()
    {
        currentStep = Step.InitVersionNumber;
        
        // The timestamp query makes every request URL unique, so a cached reply is not reused.
        string path = ServerPath + VersionNumberFileName + "?" + GetTimeStamp();
        WWW www = new WWW(path);
        yield return www;
        if (www.error != null)
        {
            SendReport(SystemInfo.deviceUniqueIdentifier, -2, www.error);
            string str_erLog = "更新错误path:" + path + "==>www.error:" + www.error;
            ShowConfirm("网络异常", "连接服务器失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);

            //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
            if (www.assetBundle != null)
            {
                www.assetBundle.Unload(false);
            }
            ShowWWWError(www);
            yield break;
        }
        string strVerNumber = www.text;
        // The text must be a plain integer such as "42"; int.Parse throws on anything else and the
        // coroutine ends there.
        serverVersionNumber = int.Parse(strVerNumber);

        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        StartCoroutine(CheckVersionNumber());
    }

    /// <summary>
    /// 判断是否是最新的
    /// </summary>
    /// <returns>The version number.</returns>
    IEnumerator CheckVersionNumber()
    {
        currentStep = Step.InitVersionNumber;
        //加载本地的版本号
        //如果不存在则生成
        FileInfo fi = new FileInfo(LocalAssetsPath + VersionNumberFileName);
        // When the file is missing, it writes localVersionNumber (0 on a first run) and restarts
        // this coroutine, which then finds and reads the file.
        if (!fi.Exists)
        {
            WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, localVersionNumber.ToString());
            StartCoroutine(CheckVersionNumber());
            yield break;
        }

        //读取本地文件
        string localVersionPath = "file:///" + LocalAssetsPath + VersionNumberFileName;

        WWW www = new WWW(localVersionPath);
        yield return www;
        if (www.error != null)
        {
            ShowWWWError(www);
            SendReport(SystemInfo.deviceUniqueIdentifier, -12, VersionNumberFileName + ","+www.error);
            string str_erLog = "加载本地文件失败==>localVersionPath:" + localVersionPath + "==>www.error:" + www.error;
            ShowConfirm("异常", "加载本地文件失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            www.Dispose();
            www = null;
            yield break;
        }
        string strVerNumber = www.text;

        //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        www = null;


        localVersionNumber = int.Parse(strVerNumber);
        Debug.Log("UpdateManager-->CheckVersionNumber()==>localVersionNumber:" + localVersionNumber + "==>serverVersionNumber:" + serverVersionNumber);
        // Any difference starts the file-list check, so a server number lower than the local one
        // also updates.
        if (localVersionNumber != serverVersionNumber)//也可能小于，远程版本
        {
            Debug.Log("CheckVersionNumber is not equal, begin download rr.unity3d==>localVersionNumber:" + localVersionNumber + "==>serverVersionNumber:" + serverVersionNumber);

            StartCoroutine(InitVersion());
        }
        else
        {
            Debug.Log("CheckVersionNumber is the same");
            currentStep = Step.End;
            // Equal numbers skip the file diff; in that case serverVersion is still null, so the
            // WriteVersionFileToDisk call inside AllCompleted returns without rewriting the local
            // list.
            AllCompleted(true);
        }
    }

    /// <summary>
    /// 检查运营商的版本是否是最新的
    /// </summary>
    /// <returns>The version number.</returns>
    IEnumerator CheckPackageVersion()
    {
        // First network request of the chain; a mismatch here stops everything else.
        string remoteReleaseVersionPath = ServerPath + releaseVersionName + "?" + GetTimeStamp();
        WWW www = new WWW(remoteReleaseVersionPath);
        yield return www;
        if (www.error != null)
        {
            ShowWWWError(www);
            SendReport(SystemInfo.deviceUniqueIdentifier, -12, releaseVersionName + "," + www.error);
            string str_erLog = "获取游戏版本失败==>remoteReleaseVersionPath:" + remoteReleaseVersionPath + "==>www.error:" + www.error;
            ShowConfirm("异常", "获取游戏版本失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            www.Dispose();
            www = null;
            yield break;
        }
        string strReleaseVerNumber = www.text;

        //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        www = null;
        Debug.Log(strReleaseVerNumber);
        int remoteReleaseVerNumber = int.Parse(strReleaseVerNumber);
        Debug.Log("UpdateManager-->CheckVersionNumber()==>localReleaseVersion:" + ReleaseVersion + "==>remoteReleaseVerNumber:" + remoteReleaseVerNumber);
        // E.g. releaseVersion 1 with server text "2" leads to ShowNewVersionDownloadUrl; server
        // text "1" continues to InitVersionNumber.
        if (ReleaseVersion != remoteReleaseVerNumber)//运营商版本比较，取release分支里的前2位数字
        {
            StartCoroutine(ShowNewVersionDownloadUrl());
        }
        else
        {
            StartCoroutine(InitVersionNumber());
        }
    }

    /// <summary>
    /// Every outcome ends on the confirm view and the resource chain does not continue: a non-empty
    /// URL offers to open it, while an empty URL or a failed request offers to quit.
    /// </summary>
    IEnumerator ShowNewVersionDownloadUrl()
    {
        string remoteReleaseVersionPath = ServerPath + newVersionDownloadURLName + "?" + GetTimeStamp();
        WWW www = new WWW(remoteReleaseVersionPath);
        yield return www;
        if (www.error != null)
        {
            ShowWWWError(www);
            SendReport(SystemInfo.deviceUniqueIdentifier, -12, newVersionDownloadURLName + "," + www.error);
            string str_erLog = "获取游戏版本失败==>remoteReleaseVersionPath:" + remoteReleaseVersionPath + "==>www.error:" + www.error;
            ShowConfirm("提示", "请您前往网站下载安装最新版本。", "退出游戏", delegate() {Application.Quit(); }, str_erLog);
            www.Dispose();
            www = null;
            yield break;
        }
        string url = www.text;
        if (!string.IsNullOrEmpty(url))
        {
            string str_erLog = "获得新游戏版本==>url:" + url;
            ShowConfirm("提示", "请您前往网站下载安装最新版本。", "前往下载", delegate() { Application.OpenURL(url); }, str_erLog);
        }
        else
        {
            string str_erLog = "获取游戏版本失败==>url:" + url;
            ShowConfirm("提示", "请您前往网站下载安装最新版本。", "退出游戏", delegate() { Application.Quit(); }, str_erLog);
        }
    }

    /// <summary>
    /// Deletes files recursively but leaves each directory in place; on any exception it opens the
    /// retry view and then rethrows to the caller.
    /// </summary>
    public void DeleteFolder(string deleteDirectory)
    {
        try
        {
            if(Directory.Exists(deleteDirectory))
            {
                var dirs = Directory.GetFileSystemEntries(deleteDirectory);
                foreach (var item in dirs)
                {
                    if (File.Exists(item))
                    {
                        File.Delete(item);
                    }
                    else
                    {
                        DeleteFolder(item);//递归调用
                    }
                }
            }
        }
        catch(Exception ex)
        {
            string str_erLog = "删除旧资源异常==>deleteDirectory:" + deleteDirectory + "==>ex:" + ex.ToString();
            Debug.LogError("UpdateManager-->CheckVersionNumber()==>str_erLog:" + str_erLog);

            ShowConfirm("异常", "删除旧资源异常，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            throw;
        }
    }

    public string GetTimeStamp()
    {
        // Whole seconds from the Unix epoch to local DateTime.Now, used only as a changing query
        // value.
        return System.Convert.ToInt64((DateTime.Now - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
    }


    IEnumerator InitVersion()
    {
        currentStep = Step.InitVersion;
        string path = ServerPath + VersionFileName + "?" + GetTimeStamp();
        Debug.Log("UpdateManager-->InitVersion()===============>path:" + path);
        WWW www = new WWW(path);
        yield return www;
        if (www.error != null)
        {
            SendReport(SystemInfo.deviceUniqueIdentifier, -5, www.error);

            string str_erLog = "连接服务器失败==>path:" + path + "==>www.error:" + www.error;
            ShowConfirm("网络异常", "连接服务器失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            ShowWWWError(www);
            www.Dispose();
            www = null;
            yield break;
		}

		// The list may arrive as a bundle wrapping a TextAsset or as plain text; for a bundle, the
		// first asset name returned is used.
		if (www.assetBundle != null) {
			string[] names = www.assetBundle.GetAllAssetNames();
			serverVersionBytes = www.assetBundle.LoadAsset<TextAsset>(names[0]).bytes;
			www.assetBundle.Unload(false);
		} else {
			serverVersionBytes = www.bytes;
		}

		www.Dispose();
		www = null;

        // With loadStreamingAssets on, the path goes through GetStreamingVersion, which then
        // starts CheckVersion either way.
        if (loadStreamingAssets)
        {
            StartCoroutine(GetStreamingVersion());
        }
        else
        {
            StartCoroutine(CheckVersion());
        }
    }

    IEnumerator CheckVersion()
    {
        currentStep = Step.CheckVersion;
        FileInfo fi = new FileInfo(LocalAssetsPath + LocalVersionFileName);
        // On a first run it writes only the header and re-enters, so the local list is empty and
        // every server file counts as new.
        if (!fi.Exists)
        {
            //使用尽量少的字符来降低网络流量
            WriteTextToDisk(LocalAssetsPath + LocalVersionFileName, head);
            // Re-enters only if the write succeeded; a failed write leaves the quit view from
            // WriteTextToDisk open and ends the chain.
            if (File.Exists(LocalAssetsPath + LocalVersionFileName))
            {
                StartCoroutine(CheckVersion());
            }
            yield break;
        }

        //读取本地文件
        string localVersionPath = "file:///" + LocalAssetsPath + LocalVersionFileName;
        Debug.Log("UpateManager--->CheckVersion()====>localVersionPath:" + localVersionPath);

        WWW www = new WWW(localVersionPath);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError(www.error);
            SendReport(SystemInfo.deviceUniqueIdentifier, -12, LocalVersionFileName + "," + www.error);
            string str_erLog = "加载本地文件失败==>localVersionPath:" + localVersionPath + "==>www.error:" + www.error;
            ShowConfirm("异常", "加载本地文件失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            ShowWWWError(www);
            www.Dispose();
            www = null;
            yield break;
        }
        byte[] localVersionBytes = www.bytes;

        //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        www = null;

        // The second argument becomes useLocal on every entry: 0 for server entries and 1 for
        // local ones.
        serverVersion = GetGameFileVersionConfig(serverVersionBytes, 0);
        localVersion = GetGameFileVersionConfig(localVersionBytes, 1);

        waitingUpdateFileList.Clear();
        CompletedFileList.Clear();

        totalUpdateFileSize = 0;

        GetRemoteDownloadFiles();

    }

    IEnumerator GetStreamingVersion()
    {
        currentStep = Step.CheckVersion;
        string streamVersionPath = StreamingAssetsPath + StreamingAssetsFileName;
        Debug.Log("UpateManager--->GetStreamingVersion()====>streamVersionPath:" + streamVersionPath);

        WWW www = new WWW(streamVersionPath);
        yield return www;
        // A missing StreamingAssets list is not fatal: streamingVersion stays null and the diff
        // proceeds without it.
        if (www.error != null)
        {
            Debug.Log("UpateManager GetStreamingVersion Error --->" + www.error);
            streamingVersion = null;
            StartCoroutine(CheckVersion());
            yield break;
        }
        streamingAssetsVersionBytes = www.bytes;
        //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        www = null;
        streamingVersion = GetGameFileVersionConfig(streamingAssetsVersionBytes, 1);
        StartCoroutine(CheckVersion());
    }

    /// <summary>
    /// Decides each server file: with no local entry it is queued, flagged useLocal = 1 first if
    /// the StreamingAssets copy has the same MD5. With a local entry of a different MD5 it is
    /// queued; with the same MD5 it is marked completed. E.g. server A/x with local A/x is
    /// completed, while server B/y with local B/z is queued and adds B's fileSize to
    /// totalUpdateFileSize.
    /// </summary>
    private void GetRemoteDownloadFiles()
    {
        currentStep = Step.UpdatingFromRemote;

        waitingUpdateFileList.Clear();
        CompletedFileList.Clear();

        totalUpdateFileSize = 0;

        foreach (var config in serverVersion)
        {
            // Server entries start at 0, so on a first pass every entry is examined; entries
            // flagged 1 on an earlier pass over the same array are skipped when AllCompleted runs
            // this again after UpdatingFromLocal.
            if (config.useLocal != 1)
            {
                // Takes the first local row with the same filename; later duplicate rows are
                // ignored.
                GameFileVersionConfig localConfig = localVersion.FirstOrDefault(obj => obj.filename == config.filename);
                if (localConfig == null)
                {
                    GameFileVersionConfig streamingConfig = null;
                    if(streamingVersion != null)
                    {
                        streamingConfig = streamingVersion.FirstOrDefault(obj => obj.filename == config.filename);
                    }
                    if (streamingConfig != null && streamingConfig.md5text == config.md5text)
                    {
                        config.useLocal = 1;
                        totalUpdateFileSize += config.fileSize;
                        waitingUpdateFileList.Add(config);
                    }
                    else
                    {
                        totalUpdateFileSize += config.fileSize;
                        waitingUpdateFileList.Add(config);
                    }
                }
                else
                {
                    if (localConfig.md5text != config.md5text)
                    {
                        totalUpdateFileSize += config.fileSize;
                        waitingUpdateFileList.Add(config);
                    }
                    else
                    {
                        CompletedFileList.Add(config);
                    }
                }
            }
        }

        if (Debug.logger.filterLogType == LogType.Log)
        {
            Debug.Log(CompletedFileList.Count);
        }

        // The local list is rewritten to hold only verified files, so files about to download are
        // absent until AppendDownloadedVersion adds their rows; an interrupted run then queues
        // them again.
        if (CompletedFileList.Count > 0)
        {
            string content = string.Empty;
            for (int i = 0; i < CompletedFileList.Count; i++)
            {
                content += string.Format("{0},{1},{2}", CompletedFileList[i].filename, CompletedFileList[i].md5text, CompletedFileList[i].fileSize);
                content += "\n";
            }
            if (content != string.Empty)
            {
                WriteTextLineToDisk(LocalAssetsPath + LocalVersionFileName, head + content, true);
            }
        }
        else
        {
            // With nothing verified, the list is reset to the header alone.
            WriteTextLineToDisk(LocalAssetsPath + LocalVersionFileName, head, true);
        }

        if (waitingUpdateFileList.Count > 0)
        {
            StartDownloading(Step.UpdatingFromRemote);
        }
        else
        {
            // Nothing to download, so the run finishes at once as a success.
            AllCompleted(true);
        }
    }


    /// <summary>
    /// Shows AnimSprite; the UpdatingFromRemote case in Update hides it on the next frame, and the
    /// same frame's ShowDownLoadProgress then shows the bar.
    /// </summary>
    void StartDownloading(Step updateStep)
    {
        AnimSprite.SetActive(true);
        currentStep = updateStep;
        downloadManager.StartDownload(this);
    }
    #endregion

    #region Update

    /// <summary>
    /// Runs every frame and only mirrors currentStep into the UI; no update logic advances here.
    /// </summary>
    void Update()
    {
        switch (currentStep)
        {
            case Step.CopyAllStreamAssets:
                ShowDownLoadProgress(string.Empty);
                currentProgressLabel.text = string.Empty;
                break;
            case Step.CheckPlatInfor:
                UpdateProgressBar.gameObject.SetActive(true);
                UpdateProgressBarChild.gameObject.SetActive(false);
                UpdateProgressBar.gameObject.SetActive(false);
                ShowCurrentProgressLabel("检测平台版本...");
                ShowTotalProgressLabel(string.Empty);
                
                break;
            case Step.LoadPlatform:
                UpdateProgressBar.gameObject.SetActive(true);
                UpdateProgressBarChild.gameObject.SetActive(false);
                if (UpdateProgressBar.value >= 1.0f) {
					UpdateProgressBar.value = 0;
				}
                if (isShowPercentage)
                {
                    ShowTotalProgressLabel(((float)curPlatLoadSize / (float)platTotalSize).ToString("%"));
                    // Bytes become megabytes by dividing by 1024 twice, e.g. 5,242,880 bytes shows
                    // as "5.00".
                    ShowFileSizeLabel(string.Format("{0} M/{1} M", (curPlatLoadSize / (float)1024 / 1024).ToString("f2"), (platTotalSize / (float)1024 / 1024).ToString("f2")));
                }
                else
                {
                    ShowTotalProgressLabel(string.Format("{0} MB/{1} MB", (curPlatLoadSize / (float)1024 / 1024).ToString("f2"), (platTotalSize / (float)1024 / 1024).ToString("f2")));
                }
                // Integer sizes are turned into floats before dividing, so the ratio is
                // fractional.
                UpdateProgressBar.value = curPlatLoadSize * 1.0f / platTotalSize;
				if (UpdateProgressBar.value >= 1.0f) {
					UpdateProgressBarChild.value = 1;
				}
                ShowCurrentProgressLabel("下载程序...");
                break;
            case Step.InitVersionNumber:
                UpdateProgressBar.gameObject.SetActive(false);
                ShowCurrentProgressLabel("检测版本号...");
                ShowTotalProgressLabel(string.Empty);
                break;
            case Step.InitVersion:
                ShowCurrentProgressLabel("检查服务器文件更新...");
                ShowTotalProgressLabel(string.Empty);
                break;
            case Step.CheckVersion:
                ShowCurrentProgressLabel("对比文件中...");
                ShowTotalProgressLabel(string.Empty);
                break;
            case Step.UpdatingFromLocal:
                UpdateProgressBar.gameObject.SetActive(false);
                string downLoadText = "正在解压资源..";
                ShowDownLoadProgress(downLoadText);
                break;
            case Step.UpdatingFromRemote:
                AnimSprite.SetActive(false);
                string originalValue = "正在网络进行更新(建议使用WIFI环境)：";
                ShowDownLoadProgress(originalValue);
                break;

            case Step.End:
                // Disabling the component stops all further Update calls once the run ends.
                enabled = false;
                break;
        }
        // UpdateProgressBar_New is always shown exactly when the main bar is hidden.
        if (!UpdateProgressBar.gameObject.activeSelf)
        {
            UpdateProgressBar_New.SetActive(true);
        }else{
            UpdateProgressBar_New.SetActive(false);
        }
    }

    /// <summary>
    /// Sums progress over all downloads each frame: a file with an active request counts fileSize ×
    /// progress, and a finished one counts its full size only when Success. E.g. 100 bytes done
    /// plus 300 bytes at 0.5 gives 250 of 400, a bar value of 0.625.
    /// </summary>
    private void ShowDownLoadProgress(string title)
    {
        totalFileSize = 0;
        currentCompletedFileSize = 0;
        currentDownloadingFileInfo = new StringBuilder();
        currentDownloadingFileInfo.Append(title);

        for (int i = 0; i < downloadManager.totalDownloadFiles.Count; i++)
        {
            var download = downloadManager.totalDownloadFiles[i];
            totalFileSize += download.gameFile.fileSize;
            if (download.www != null)
            {
                // The cast truncates, so each partial file rounds down to whole bytes.
                currentCompletedFileSize += (int)(download.gameFile.fileSize * download.www.progress);
            }
            else
            {
                currentCompletedFileSize += download.state == DownloadManager.DownloadState.Success ? download.gameFile.fileSize : 0;
            }
        }

        // The bar and labels are drawn only once AnimSprite is hidden; while it shows, the total
        // label and bar are cleared.
        if (!AnimSprite.activeSelf)
        {
            if (!UpdateProgressBar.gameObject.activeSelf) UpdateProgressBar.gameObject.SetActive(true);
            ShowCurrentProgressLabel(currentDownloadingFileInfo.ToString());
            if (isShowPercentage)
            {
                // "P" multiplies the ratio by 100 and adds a percent sign in the current culture's
                // style.
                ShowTotalProgressLabel((currentCompletedFileSize / (float)totalFileSize).ToString("P"));
                ShowFileSizeLabel(string.Format("{0} M/{1} M", (currentCompletedFileSize / (float)1024 / 1024).ToString("f2"), (totalFileSize / (float)1024 / 1024).ToString("f2")));
            }
            else
            {
                ShowTotalProgressLabel(string.Format("{0} MB/{1} MB", (currentCompletedFileSize / (float)1024 / 1024).ToString("f2"), (totalFileSize / (float)1024 / 1024).ToString("f2")));
            }
        }
        else
        {
            totalProgressLabel.text = string.Empty;
            UpdateProgressBar.gameObject.SetActive(false);
        }
		// The child bar wraps back to 0 after filling, so it keeps cycling while downloads run.
		if (UpdateProgressBarChild.value >= 1.0f) {
			UpdateProgressBarChild.value = 0;
		}
		// Random.Range with ints excludes the upper bound, so this is 1..19 hundredths, i.e. 0.01
		// to 0.19.
		tempValue = UnityEngine.Random.Range(1, 20) * 0.01f;
		// Compared with the bar's previous value before it is updated below, so the child bar
		// moves only in frames where progress grew.
		UpdateProgressBarChild.value +=  (currentCompletedFileSize *1.0f / totalFileSize) > UpdateProgressBar.value ? tempValue:0;
		UpdateProgressBar.value = currentCompletedFileSize * 1.0f / totalFileSize;
		// Pins the child bar full once the main bar reaches 1.
		if (UpdateProgressBar.value >= 1.0f) {
			UpdateProgressBarChild.value = 1;
		}
		PercentNum.text = "资源加载中: " + (UpdateProgressBar.value * 100f).ToString("f0")+"%";
    }
    #endregion

    #region Write File

    /// <summary>
    /// Returns true only when the bytes were written; FileMode.Create truncates an existing file,
    /// and any exception opens the retry view and returns false.
    /// </summary>
    public bool WriteFileToDisk(string path, byte[] bytes)
    {

        MemoryStream ms = null;
        FileStream fs = null;
        bool writed = false;
        try
        {
            CheckDirectory(Path.GetDirectoryName(path));
            ms = new MemoryStream(bytes);
            fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            ms.WriteTo(fs);
            writed = true;
        }
        catch (Exception ex)
        {
            string str_erLog = "存储资源异常==>path:" + path + "==>ex:" + ex.ToString();
            Debug.LogError("UpdateManager-->CheckVersionNumber()==>str_erLog:" + str_erLog);
            ShowConfirm("异常", "存储资源异常，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);

            Debug.LogWarning("UpdateManager-->WriteFileToDisk()==>path:" + path + "\n==>ex:" + ex.ToString());
        } finally
        {
            if (ms != null)
            {
                ms.Close();
                ms.Dispose();
                ms = null;
            }
            if (fs != null)
            {
                fs.Close();
			    fs.Dispose();
			    fs = null;
            }
			
		}
        return writed;
    }

    /// <summary>
    /// Has no catch, so any IO exception reaches the caller.
    /// </summary>
    public void WriteFileToDisk(string path, string content)
    {
        CheckDirectory(Path.GetDirectoryName(path));
        System.IO.File.WriteAllText(path, content);
    }

    /// <summary>
    /// A failure offers only to quit, not to retry.
    /// </summary>
    public void WriteTextToDisk(string path, string text)
    {
        try
        {
            CheckDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, text);
        }
        catch (Exception ex)
        {
            ShowConfirm("错误", "文件写入失败，请重启游戏后再试。", "退出游戏", Application.Quit, ex.Message.ToString());
        }

    }

    private void CheckDirectory(string path)
    {
        // Create also makes any missing parent directories.
        DirectoryInfo directoryInfo = new DirectoryInfo(path);
        if (!directoryInfo.Exists)
        {
            Debug.Log("Create Directory : " + directoryInfo.FullName);
            directoryInfo.Create();
        }
    }

    #endregion

    #region ShowMessage

    /// <summary>
    /// Also stops every download, so transfers halt while the player reads the message.
    /// </summary>
    public void ShowConfirm(string title, string content, string confirmText, Action confirmAction, string str_logContent = "update Error")
    {
        Debug.LogWarning(str_logContent);
        confirmContent.text = content;
        confirmButtonContent.text = confirmText;
        confirmViewAction = confirmAction;
        confirmView.SetActive(true);
        downloadManager.StopAllDownload();
    }
    private void ShowUpdatePlatConfirm(string title, string content, string confirmText, System.Action confirmAction)
    {
    }

    #endregion

    /// <summary>
    /// Reached from AllCompleted when the step is CopyAllStreamAssets: it copies the version number
    /// and releaseVersion into local files and the StreamingAssets file list into the local list,
    /// then restarts Init.
    /// </summary>
    public IEnumerator CheckNormal()
    {
        string localVersionNumPath = StreamingAssetsPath + VersionNumberFileName;
        WWW wwwVersionNum = new WWW(localVersionNumPath);
        yield return wwwVersionNum;

        if (wwwVersionNum.error != null)
        {
            SendReport(SystemInfo.deviceUniqueIdentifier, -12, VersionNumberFileName + "," + wwwVersionNum.error);
            string str_erLog = "加载本地文件失败==>localVersionPath:" + localVersionNumPath + "==>www.error:" + wwwVersionNum.error;
            ShowConfirm("异常", "加载本地文件失败，请稍后重试。", "重试", delegate() { ReloadScene(); }, str_erLog);
            ShowWWWError(wwwVersionNum);
            wwwVersionNum.Dispose();
            wwwVersionNum = null;
            yield break;
        }

        string strVerNumber = wwwVersionNum.text;

        //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
        if (wwwVersionNum.assetBundle != null)
        {
            wwwVersionNum.assetBundle.Unload(false);
        }
        wwwVersionNum.Dispose();
        wwwVersionNum = null;

        int streamVersion = int.Parse(strVerNumber);
        Debug.Log("UpdateManager--->CopyAllStreamAssetsOperation()==>streamVersion:" + streamVersion);

        WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, streamVersion.ToString());
        WriteFileToDisk(LocalAssetsPath + releaseVersionName, releaseVersion.ToString());

        if (streamingAssetsVersionBytes == null)
        {
            string localVersionPath = StreamingAssetsPath + VersionFileName;
            Debug.Log("UpdateManager--->CopyAllStreamAssetsOperation()==>StreamingAssetsPath:" + localVersionPath);
            WWW www = new WWW(localVersionPath);
            yield return www;

            if (www.error != null)
            {

                Debug.LogError("UpdateManager--->CopyAllStreamAssetsOperation()" + www.url + "\n" + www.error);

				// When the StreamingAssets list is missing, it writes localVersionNumber over the
				// number just copied and restarts Init without seeding the file list.
				WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, localVersionNumber.ToString());

                StartCoroutine(Init());

                //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
                if (www.assetBundle != null)
                {
                    www.assetBundle.Unload(false);
                }
                yield break;
            }

			// A bundle holds the list as its main TextAsset; otherwise the raw bytes are used.
			streamingAssetsVersionBytes = (www.assetBundle != null) ? (www.assetBundle.mainAsset as TextAsset).bytes : www.bytes;

            //加载错误，为了不再不次出现加载失败的问题，将该资源释放，下次可以正常加载了。
            if (www.assetBundle != null)
            {
                // Unload(true) also destroys the TextAsset loaded from the bundle.
                www.assetBundle.Unload(true);
            }
			www.Dispose();
		}
        bool bl_success = WriteFileToDisk(LocalAssetsPath + LocalVersionFileName, streamingAssetsVersionBytes);
        if (!bl_success)
        {
            Debug.LogError("UpdateManager-->CheckNormal()==>LocalVersionFileName：写入streamingAssetsVersionBytes不成功，重新写入");
        }
        // Init is restarted even if the list write failed; the failure is only logged here.
        StartCoroutine(Init());
    }

    /// <summary>
    /// Earlier stages re-route here instead of finishing: CopyAllStreamAssets runs CheckNormal,
    /// UpdatingFromLocal runs the remote diff, and any other step ends the run with success or
    /// failure.
    /// </summary>
    public void AllCompleted(bool allOk)
    {

        AnimSprite.SetActive(false);

        if (currentStep == Step.CopyAllStreamAssets)
		{
            AnimSprite.SetActive(true);
			StartCoroutine(CheckNormal()); 
            return;
		}

        if (currentStep == Step.UpdatingFromLocal)
        {
            GetRemoteDownloadFiles();
            return;
        }

        currentStep = Step.End;
        string filePath = LocalAssetsPath + CurDownLoadFileInfor;
        if (allOk)
		{
            string log = "=================================>allOk:" + allOk+"===========>time:"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff")+"\n";
            WriteCurDownLoadInforFileToDisk(filePath, log);

            Debug.Log("Write Version To Disk: " + serverVersionNumber);
			// The version number is written before the file list, both only on success.
			WriteFileToDisk(LocalAssetsPath + VersionNumberFileName, serverVersionNumber.ToString());

			//写入文件文件版本信息
			WriteVersionFileToDisk();

            UpdateProgressBar.gameObject.SetActive(false);
            ShowCurrentProgressLabel("更新完成,加载资源..");
            if (isShowPercentage)
            {
                ShowTotalProgressLabel("100%");
            }
            else
            {
                ShowTotalProgressLabel(string.Empty);
            }
			// Scene change is requested here; the PlayerPrefs write below still runs in this
			// frame.
			LoadLoginStep();
			
			PlayerPrefs.SetInt("CopyFromStream",1);
 		}
		else
		{
            // The failure path leaves the stored version number unchanged, so the next run
            // compares against the old number again.
            SendReport(SystemInfo.deviceUniqueIdentifier, -6, string.Empty);
            ShowCurrentProgressLabel("更新失败");
            ShowTotalProgressLabel(string.Empty);
            string str_erLog = "没有全部下载";
            string log = "=================================>allOk:" + allOk+"===========>time:"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff")+"\n";
            WriteCurDownLoadInforFileToDisk(filePath, log);
            Debug.Log("UpdateManager-->AllCompleted()===>allOk:" + allOk);
			ShowConfirm("更新失败", "更新失败，请稍后重试。", "重试", delegate(){ReloadScene();},str_erLog);
		}
    }

    public void ReloadScene()
    {
        // Reloading the active scene recreates this component, which restarts the whole sequence
        // after the start delay.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void LoadLoginStep()
    {
        for (int i = 0; i < deactiveGameObjects.Length; i++)
        {
            // Turns on every object in deactiveGameObjects before any scene change.
            deactiveGameObjects[i].SetActive(true);
        }
		if (jumpToNextScene)
		{
			if (Main.useBundle)
			{
				// With bundles, the scene's bundle is loaded after a 0.5-second wait and only then
				// is the scene loaded by name.
				StartCoroutine(JumpNext());
			}
			else
			{
				SceneManager.LoadScene(nextSceneName);
			}
		}
	}

	IEnumerator JumpNext()
	{
		yield return new WaitForSeconds(0.5f);
		ResourceManager.LoadAssetBundle(nextSceneAssetBundleName);
		SceneManager.LoadScene(nextSceneName);
	}

    public void AppendDownloadedVersion(GameFileVersionConfig gameFileVersionConfig)
    {
        // Appends one row without useLocal, matching the three-column header of the local list.
        WriteTextLineToDisk(LocalAssetsPath + LocalVersionFileName, string.Format("{0},{1},{2}\n", gameFileVersionConfig.filename, gameFileVersionConfig.md5text, gameFileVersionConfig.fileSize), false);
    }
    /// <summary>
    /// 写入文档信息
    /// </summary>
    /// <param name="str_path"></param>
    /// <param name="gameFileVersionConfig"></param>
    public void WriteCurGameFileVersionConfigInfor(string str_path,GameFileVersionConfig gameFileVersionConfig)
    {
        // The path and config are checked first; either being invalid only logs an error and
        // writes nothing.
        if (string.IsNullOrEmpty(str_path))
        {
            Debug.LogError("UpdateManager-->WriteCurGameFileVersionConfigInfor==>str_path:" + str_path);
            return;
        }

        if (gameFileVersionConfig == null)
        {
            Debug.LogError("UpdateManager-->WriteCurGameFileVersionConfigInfor==>gameFileVersionConfig==null");
            return;
        }
        //判断文件是否存在
        string content = string.Empty;
        bool isExistFile = File.Exists(str_path);
        if (!isExistFile)
        {
            //文件不存在，第一次写要加标题
            string title = "filename,md5text,fileSize,useLocal\n";
            content += title;
        }
        content += string.Format("{0},{1},{2},{3}\n", gameFileVersionConfig.filename, gameFileVersionConfig.md5text, gameFileVersionConfig.fileSize,gameFileVersionConfig.useLocal);
        // Goes through the log writer, so Bl_LogCurDownFile false also disables this output.
        WriteCurDownLoadInforFileToDisk(str_path,content);
    }

    private void WriteTextLineToDisk(string str_path,string content,bool deleteFile)
    {
        if (string.IsNullOrEmpty(str_path))
        {
            Debug.LogError("UpdateManager-->WriteTextLineToDisk==>str_path:" + str_path);
            return;
        }
       
        FileStream stream = null;
        StreamWriter writer = null;
        try
	    {
		    CheckDirectory(Path.GetDirectoryName(str_path));
		    
           // deleteFile true, or a missing file, truncates or creates the file; otherwise content
           // is appended at the end.
           if(!deleteFile && File.Exists(str_path))
            {
                //在文件尾追加内容，不会重新写文件
                stream = new FileStream(str_path, System.IO.FileMode.Append);//文件不存在会自动创建，存在时会在文档尾部继续写
                writer = new StreamWriter(stream);
                writer.Write(content);
                writer.Flush();
            }
            else//否则创建一个文件用来写入
            {
                //文件不存在需要创建，存在时会重新写文档内容
                stream = new FileStream(str_path, System.IO.FileMode.Create);
                writer = new StreamWriter(stream);
                writer.Write(content);
                writer.Flush();
            }           
	    }
	    catch (Exception ex)
	    {
            ShowConfirm("错误", "文件写入失败，请重启游戏后再试。", "退出游戏", Application.Quit, ex.Message.ToString());
            Debug.LogException(ex);
	    }
        finally
        {
            if (writer != null)
            {
                writer.Dispose();
                writer.Close();
            }
            if (stream != null)
			{
                stream.Dispose();
				stream.Close();
			}
        }
    }

    /// <summary>
    /// 将下载更新信息写入本地
    /// </summary>
    /// <param name="str_path"></param>
    /// <param name="content"></param>
    private void WriteCurDownLoadInforFileToDisk(string str_path, string content)
    {
        // Logs to the console before the flag check, so the content shows there even when file
        // logging is off.
        Debug.Log("UpdateManager--->WriteCurDownLoadInforFileToDisk()===>str_path:" + str_path + "==>content:" + content);

        if (!Bl_LogCurDownFile)
        {
            return;
        }

        if (string.IsNullOrEmpty(str_path))
        {
            Debug.LogError("UpdateManager-->WriteCurDownLoadInforFileToDisk==>str_path:" + str_path);
            return;
        }
       
        FileStream stream = null;
        try
        {
            CheckDirectory(Path.GetDirectoryName(str_path));
            //在文件尾追加内容，不会重新写文件
            //文件不存在会自动创建，存在时会在文档尾部继续写
            stream = new FileStream(str_path, System.IO.FileMode.Append);
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(content);

            writer.Flush();
            writer.Close();
            writer.Dispose();
            stream.Dispose();
            stream.Close();
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
        finally
        {
            if (stream != null)
            {
                stream.Close();
            }
        }
    }

    /// <summary>
    /// 写入本地资源版本
    /// </summary>
    private void WriteVersionFileToDisk()
    {
        string content = string.Empty;
        if (serverVersion == null)
        {
            return;
        }
        for (int i = 0; i < serverVersion.Length; i++)
        {
            content += string.Format("{0},{1},{2}", serverVersion[i].filename, serverVersion[i].md5text, serverVersion[i].fileSize);
            if (i < serverVersion.Length - 1)
            {
                content += "\n";
            }
        }
        if (content == string.Empty)
        {
            return;
        }
        try
        {
            // WriteTextToDisk catches its own exceptions and opens the quit view, so failures are
            // handled there and not by the catch below.
            WriteTextToDisk(LocalAssetsPath + LocalVersionFileName, head + content);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    #region Show Label

    public void ShowCurrentProgressLabel(string text)
    {
        // Assigns only when the text differs, since Update calls these every frame.
        if (text != currentProgressLabel.text)
        {
            currentProgressLabel.text = text;
        }
    }

    public void ShowTotalProgressLabel(string text)
    {
        if (text != totalProgressLabel.text)
        {
            totalProgressLabel.text = text;
        }
    }

    public void ShowFileSizeLabel(string text)
    {
        if (text != fileSizeLabel.text)
        {
            fileSizeLabel.text = text;
        }
    }
    #endregion

    #region Report(统计)

    public void ShowWWWError(WWW www) { 
       // Logs the failed request's URL and error on two lines.
       Debug.Log( www.url + "\n" + www.error);
    }

    public void SendReport(string accName,int type,string str = "")
    {
    }

#endregion
    
    /// <summary>
    /// Splits the bytes into one flat array of values, with GameFileVersionConfig.Length values per
    /// row, and skips the header row. E.g. with Length 3 and 9 values, size is 9/3 - 1 = 2 and
    /// entries come from indices 3..5 and 6..8. Leftover values that do not fill a row are dropped,
    /// and fewer than one row gives size 0.
    /// </summary>
    public static GameFileVersionConfig[] GetGameFileVersionConfig(byte[] bytes, int local)
    {
        string[] strs = UtilityTools.BytesToClass(bytes);
        int fieldCount = GameFileVersionConfig.Length;
        int size = strs.Length / fieldCount - 1;
        size = size < 0 ? 0 : size;
        GameFileVersionConfig[] gameConfigs = new GameFileVersionConfig[size];
        for (int i = 0; i < size; i++)
        {
            gameConfigs[i] = new GameFileVersionConfig();
            gameConfigs[i].filename = strs[(i + 1) * fieldCount];
            gameConfigs[i].md5text = strs[(i + 1) * fieldCount + 1];
            // A fileSize that fails to parse leaves 0.
            int.TryParse(strs[(i + 1) * fieldCount + 2], out gameConfigs[i].fileSize);
            // Every entry gets the same useLocal flag from the caller.
            gameConfigs[i].useLocal = local;
        }
        return gameConfigs;
    }
}
