/*
 * Plays a video or stream through an AVProVideo MediaPlayer shown in a uGUI panel, as a single
 * object kept across scene loads. Start keeps the first instance, makes it survive loads and
 * subscribes it to player events, while later copies destroy themselves. AVStart opens the URL,
 * enables the display, shows or hides the child "Button" and marks playback live. AVStop closes
 * the video, hides the panel, resets its position and notifies the Lua UI. On the first frame the
 * button is placed using the video's aspect ratio, and the setters change size, position, volume
 * and display state between these calls.
 */
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class AVController : MonoBehaviour
{
    /// <summary>
    /// Assigned by the first instance in Start; it is null until then.
    /// </summary>
    public static  AVController Instance;

    public GameObject      AVGUI;

    public MediaPlayer     mediaPlayer;

    public string           _URL;

    public GameObject close;

    /// <summary>
    /// True between a successful AVStart and the next AVStop; read through isLiving.
    /// </summary>
    private bool isLive;
    void Awake()
    {
        // Awake runs on every instance, including duplicates that Start later destroys, so each
        // one hooks its close button.
        var closeButton = close.GetComponent<Button>();
        closeButton.onClick.AddListener(() =>OnCloseClick());
    }

    void Start()
    {
        if (Instance == null)
        {
            Instance = this;

            DontDestroyOnLoad(gameObject);

            mediaPlayer.Events.AddListener(OnVideoEvent);
        }
        else
        {
            // Any later instance removes itself, so only the first one receives video events.
            Destroy(gameObject);
        }
       
    }

    public bool CheckLevel()
    {
        // Concatenating string.Empty turns a null OS string into an empty one, so the regex always
        // gets a string.
        string osVersion = SystemInfo.operatingSystem + string.Empty;
        // Takes the digits after "API-"; with no match, Groups[1].Value is the empty string.
        string apiLevel = System.Text.RegularExpressions.Regex.Match(osVersion, @"API-([\d]+)", System.Text.RegularExpressions.RegexOptions.None).Groups[1].Value;
        // A string with no API number counts as supported; otherwise API-19 returns false and
        // API-21 or higher returns true.
        if (apiLevel != string.Empty)
        {
            int level = int.Parse(apiLevel);
            if (level < 21)
            {
                return false;
            }

            return true;
        }
        return true;
    }

    void OnVideoEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
    {
        switch (et)
        {
            case MediaPlayerEvent.EventType.FirstFrameReady:
                
                DisplayUGUI display = AVGUI.GetComponent<DisplayUGUI>();
                // Height over width, e.g. 1080/1920 = 0.5625 for a 1920x1080 video; the 1.0f
                // avoids integer division, which would give 0.
                float heightRatio =  mp.Info.GetVideoHeight()*1.0f/mp.Info.GetVideoWidth();
                // In an 800x600 panel that example puts the button at (400, 225), the right
                // edge at the video's scaled top.
                Vector3 BtnPos = new Vector3(display.GetComponent<RectTransform>().sizeDelta.x / 2f, display.GetComponent<RectTransform>().sizeDelta.x / 2f* heightRatio,0);
                // Looks up the child by the name "Button", the same child AVStart shows or hides.
                GameObject btn = AVGUI.transform.Find("Button").transform.gameObject;
                btn.transform.localPosition = BtnPos;
                break;
        }
    }
    
    void OnCloseClick()
    {
        AVStop();
    }

    // Update is called once per frame
    void Update () {
		
    }
    /// <summary>
    /// 播放动画
    /// </summary>
    public bool AVStart(string url,bool mode = true){
        // The URL is stored even when it is null, which clears any earlier value.
        _URL = url;
        if (_URL != null)
        {
            mediaPlayer.gameObject.SetActive(true);
            // The last argument starts playback as soon as the video opens.
            bool ret = mediaPlayer.OpenVideoFromFile(MediaPlayer.FileLocation.AbsolutePathOrURL, _URL, true);
            if (ret)
            {
                // If the open fails, neither the display, the panel nor isLive is changed.
                AudioMode(true);
                // mode true shows the child Button, false hides it for this playback.
                if (mode)
                {
                    AVGUI.transform.Find("Button").gameObject.SetActive(true);
                }
                else
                {
                    AVGUI.transform.Find("Button").gameObject.SetActive(false);
                }
                AVGUI.SetActive(true);
                isLive = true;
            }
            return ret;
        }
        return false;
    }
    /// <summary>
    /// 停止动画
    /// </summary>
    public void AVStop()
    {
        // Reached from both the close button and direct calls, so Lua receives AvStopBack either
        // way.
        mediaPlayer.CloseVideo();
        _URL = null;              
        AVGUI.SetActive(false);
        isLive = false;          

        //关闭后重置位置
        DisplayUGUI display = AVGUI.GetComponent<DisplayUGUI>();
        // Undoes any SetAVUIPos offset, so the next AVStart begins at the parent's origin.
        display.GetComponent<RectTransform>().localPosition = new Vector3(0,0,0);
        LuaFramework.LuaBindingManager.Instance.CallFunction("UIMainMenuGW", "AvStopBack");
    }

    /// <summary>
    /// 设置动画
    /// </summary>
    public void SetAVURL(string url)
    {
        // Only stores the URL; nothing opens until AVStart, which overwrites it with its own
        // argument.
        _URL = url;
    }
    /// <summary>
    /// 设置位置坐标
    /// </summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    public void SetAVUIPos(float x, float y)
    {
        DisplayUGUI display = AVGUI.GetComponent<DisplayUGUI>();
        display.GetComponent<RectTransform>().localPosition = new Vector3(x, y, 0);
    }

    /// <summary>
    /// 设置mediaplayer画布是否可用
    /// </summary>
    /// <param name="b">If set to <c>true</c> b.</param>
    public void AudioMode(bool b)
    {
        DisplayUGUI display = AVGUI.GetComponent<DisplayUGUI>();
        // Only the DisplayUGUI is switched; the MediaPlayer itself is not touched here.
        display.enabled = b;
    }

    public void SetVolume(float value)
    {
        // The value is passed to the player's control with no clamping in this method.
        mediaPlayer.Control.SetVolume(value);
    }

    public void SetRect(int width, int height)
    {
        DisplayUGUI display = AVGUI.GetComponent<DisplayUGUI>();
        // The first-frame handler reads this width to place the button, so a size set before the
        // first frame is what the button follows.
        display.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }

    public bool isLiving()
    {
        return isLive;
    }

    
}
