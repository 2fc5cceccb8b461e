// The media part of scene MainLoading: the video panel, the web view and the voice recorder.
using System.Collections.Generic;
using LocalServers;
using LuaFramework;
using LuaInterface;
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The media's host part: the Lua globals voice and slot, and the voice the microphone hears;
/// playMedia plays the user's part: a notice page of a local server in the web view, its message
/// and the delayed close. The Lua modules print the answers.
/// </summary>
public class MediaHost : HostPart
{
    HttpServer server;

    protected override string Flag
    {
        get { return "playMedia"; }
    }

    protected override void Expose(LuaState lua)
    {
        lua["voice"] = GameObject.Find("VoiceController").GetComponent<LuaMicrophoneController>();
        lua["slot"] = new DragonBones.Slot(new DragonBones.SlotData("hand"), new DragonBones.Bone("arm", 100f, 50f, 0f),
            new List<DragonBones.DisplayData> { new DragonBones.DisplayData("picture"), new DragonBones.DisplayData("hit", new DragonBones.BoundingBoxData(20f, 10f)) });
        Microphone.input = new float[8000];
        for (int i = 0; i < Microphone.input.Length; i++)
        {
            Microphone.input[i] = (float)System.Math.Sin(i * 0.1) * 0.5f;
        }
    }

    protected override void Play()
    {
        server = new HttpServer(ctx => HttpServer.Reply(ctx, 200, "<html><body>notice</body></html>"));
        UniWebViewManager web = GameObject.Find("WebView").GetComponent<UniWebViewManager>();
        web.OpenNuiWebView("http://" + server.Host + "/notice.html", 800f, 600f);
        web.Load("invokenative://html?key=25&value=100");
        web.CloseWebWaitInvoke(1f);
    }

    void OnDestroy()
    {
        if (server != null)
        {
            server.Dispose();
        }
    }
}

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
        new GameObject("MediaHost", typeof(MediaHost));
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
