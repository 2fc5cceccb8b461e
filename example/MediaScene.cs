// The media part of scene MainLoading: the video panel, the web view and the voice recorder.
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.UI;

public static class MediaScene
{
    public static void Build()
    {
        BuildVideo();
        GameObject web = new GameObject("WebView", typeof(UniWebViewManager));
        GameObject texture = new GameObject("WebTexture", typeof(UITexture));
        texture.transform.SetParent(web.transform);
        web.GetComponent<UniWebViewManager>().setTexture(texture.GetComponent<UITexture>());
        new GameObject("VoiceController", typeof(AudioSource), typeof(LuaMicrophoneController));
    }

    /// <summary>
    /// AVController with its player, and the 800x600 panel AVGUI (hidden) holding the close Button.
    /// </summary>
    static void BuildVideo()
    {
        GameObject root = new GameObject("AVController");
        root.SetActive(false);
        GameObject player = new GameObject("MediaPlayer", typeof(MediaPlayer));
        player.transform.SetParent(root.transform);
        player.SetActive(false);
        GameObject gui = new GameObject("AVGUI", typeof(RectTransform), typeof(DisplayUGUI));
        gui.transform.SetParent(root.transform);
        gui.GetComponent<RectTransform>().sizeDelta = new Vector2(800f, 600f);
        gui.SetActive(false);
        GameObject close = new GameObject("Button", typeof(RectTransform), typeof(Button));
        close.transform.SetParent(gui.transform);
        AVController av = root.AddComponent<AVController>();
        av.AVGUI = gui;
        av.mediaPlayer = player.GetComponent<MediaPlayer>();
        av.close = close;
        root.SetActive(true);
    }
}
