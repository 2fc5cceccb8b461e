/*
 * Drives the voice recorder, a DragonBones slot, the video player and the web view that MediaScene
 * builds, next to a Main whose lua folder holds small modules. Main.lua creates a global calls
 * table, and the UIMainMenuGW and UIWebView modules append one entry for each callback that C#
 * makes into them, so Calls() reads back the order of those callbacks. Engine.Step moves
 * recording, playback, page loads and delayed closing forward.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 13, 20, 21 and 24: voice messages, video, web view and a Dragon Bones slot, driven from
/// Lua and the host's MainLoading objects (MediaScene).
/// </summary>
public class MediaTests : IDisposable
{
    readonly string dir;
    readonly List<string> logs = new List<string>();
    readonly LuaBindingManager mgr = LuaBindingManager.Instance;

    public MediaTests()
    {
        Engine.Reset();
        dir = Path.Combine(Path.GetTempPath(), "media-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "lua"));
        File.WriteAllText(Path.Combine(dir, "lua", "Main.lua"), "calls = {}\n");
        File.WriteAllText(Path.Combine(dir, "lua", "UIMainMenuGW.lua"),
            "UIMainMenuGW = {}\nfunction UIMainMenuGW.AvStopBack() calls[#calls + 1] = 'AvStopBack' end\nreturn UIMainMenuGW\n");
        // Each of the five handlers appends its own name and then its arguments, joined with
        // spaces, for example 'OnHtmlBack 25 100'.
        File.WriteAllText(Path.Combine(dir, "lua", "UIWebView.lua"), "UIWebView = {}\n"
            + "for _, f in ipairs({'OnOpenWebStart', 'OnOpenWebSuccess', 'OnOpenWebFail', 'OnHtmlBack', 'OnCloseWebWait'}) do\n"
            + "    UIWebView[f] = function(...) calls[#calls + 1] = table.concat({f, ...}, ' ') end\nend\nreturn UIWebView\n");
        Application.dataPath = dir;
        // SaveAudio writes under this folder, where the voice test reads back voice/msg.wav.
        Application.persistentDataPath = dir;
        Application.logMessageReceived += OnLog;
        new GameObject("Main").AddComponent<Main>();
        MediaScene.Build();
        Engine.Step(0.02f);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        mgr.Close();
        Directory.Delete(dir, true);
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(type + ": " + condition);
    }

    object[] Lua(string chunk)
    {
        return mgr.DoString(chunk);
    }

    string[] Calls()
    {
        // RemoveEmptyEntries turns an empty calls table into an empty array instead of one empty
        // string.
        return ((string)Lua("return table.concat(calls, '|')")[0]).Split('|', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void VoiceMessageRecordsWithProgressGivesWavPlaysBackAndSaves()
    {
        // 8000 samples at 8000 Hz make one second, the recorder's maximum in this test.
        float[] heard = Enumerable.Range(0, 8000).Select(i => (float)Math.Sin(i * 0.05) * 0.5f).ToArray();
        Microphone.input = heard;
        LuaMicrophoneController mic = GameObject.Find("VoiceController").GetComponent<LuaMicrophoneController>();
        mgr.getLuaState()["mic"] = mic;
        Assert.Equal(true, Lua(@"
            mic.frequency = 8000
            mic.maxClipLength = 1
            mic:Init()
            mic:RegisterRecordProgress(function(p, v) calls[#calls + 1] = p .. v end, 'rec')
            mic:RegisterPlayProgress(function(p, v) calls[#calls + 1] = p .. math.floor(v * 100 + 0.5) end, 'play')
            return mic:StartRecord()")[0]);
        // Two 0.25 s frames record 0.5 s, which is 4000 samples, and report progress as a fraction
        // of the one-second limit: 0.25, then 0.5.
        Engine.Step(0.25f);
        Engine.Step(0.25f);
        object[] wav = Lua(@"
            mic:StopRecord()
            local wav = mic:GetWAVBytes()
            return #wav, wav:sub(1, 4) .. wav:sub(9, 16) .. wav:sub(37, 40), string.unpack('<I4I2I2I4I4I2I2', wav, 17)");
        // 4000 16-bit mono samples give 8000 data bytes; with the 44-byte header that is 8044. The
        // fields read from offset 17 are chunk size 16, format 1, one channel, 8000 Hz, 16000
        // bytes per second, block align 2 and 16 bits.
        Assert.Equal(new object[] { 8044.0, "RIFFWAVEfmt data", 16.0, 1.0, 1.0, 8000.0, 16000.0, 2.0, 16.0 }, wav.Take(9).ToArray());
        Assert.Equal(heard.Take(4000), mic.GetFloatClipData());
        Assert.Equal(new[] { "rec0.25", "rec0.5" }, Calls());

        Assert.Equal(true, Lua("mic:PlayConvertClipData(mic:GetConvertData()) return mic:IsPlaying()")[0]);
        // Playing the 0.5 s clip reports 50 and then 100 percent over these two frames, after
        // which playback has stopped.
        Engine.Step(0.25f);
        Engine.Step(0.25f);
        Assert.Equal(new[] { "rec0.25", "rec0.5", "play50", "play100" }, Calls());
        Assert.Equal(false, Lua("return mic:IsPlaying()")[0]);

        Lua("mic.saveFileName = 'voice/msg.wav' mic:SaveAudio()");
        Assert.Equal(mic.GetWAVBytes(), File.ReadAllBytes(Path.Combine(dir, "voice", "msg.wav")));
    }

    [Fact]
    public void RecordingStopsAtMaxLengthAndVolumeComesFromPlayerPrefs()
    {
        Microphone.input = new float[] { 0.5f, -0.5f };
        LuaMicrophoneController mic = GameObject.Find("VoiceController").GetComponent<LuaMicrophoneController>();
        mgr.getLuaState()["mic"] = mic;
        PlayerPrefs.SetFloat("AudioVolume", 0.3f);
        Lua(@"
            mic.frequency = 100
            mic.maxClipLength = 2
            mic:SetVolumeFromPlayPrefs('AudioVolume')
            mic:RegisterRecordProgress(function(p, v) calls[#calls + 1] = tostring(v) end, nil)
            mic:StartRecord()");
        // At 100 Hz with a two-second limit, 1.5 s is 0.75 of the limit. The next 1.5 s would pass
        // 2 s, so progress ends at 1.0 and the position stops at 200.
        Engine.Step(1.5f);
        Engine.Step(1.5f);
        Assert.Equal(new[] { "0.75", "1.0" }, Calls());
        Assert.Equal(new object[] { false, 200.0 }, Lua("return mic.IsMicrophoneActive, mic.lastPosition"));
        // Only two input samples exist, so the sample after them is 0.
        Assert.Equal(new[] { 0.5f, -0.5f, 0f }, mic.GetFloatClipData().Take(3));
        Assert.Equal(0.3f, mic.audio.volume);
    }

    [Fact]
    public void DragonBonesSlotFieldsAndMethodsFromLua()
    {
        // The bone sits at (100, 50); display 0 has no bounding box and display 1 has a 20 by 10
        // box.
        DragonBones.BoundingBoxData box = new DragonBones.BoundingBoxData(20f, 10f);
        DragonBones.Slot slot = new DragonBones.Slot(new DragonBones.SlotData("hand"), new DragonBones.Bone("arm", 100f, 50f, 0f),
            new List<DragonBones.DisplayData> { new DragonBones.DisplayData("picture"), new DragonBones.DisplayData("hit", box) });
        mgr.getLuaState()["slot"] = slot;
        mgr.getLuaState()["armature"] = new DragonBones.Armature("child");
        // Before display 1 is chosen, (100, 50) misses. Afterwards (105, 52) is inside, (111, 50)
        // is outside, and the segment from x 80 to 120 crosses the box twice.
        object[] r = Lua(@"
            local before = slot:ContainsPoint(100, 50)
            slot.displayIndex = 1
            slot.displayController = 'ctrl'
            slot.visible = false
            local hits = slot:IntersectsSegment(80, 50, 120, 50, nil, nil, nil)
            slot.childArmature = armature
            return slot.name, before, slot:ContainsPoint(105, 52), slot:ContainsPoint(111, 50), hits, slot.displayController,
                slot.visible, slot.displayIndex, slot.display == armature, tostring(slot.childArmature)");
        Assert.Equal(new object[] { "hand", false, true, false, 2.0, "ctrl", false, 1.0, true, "child" }, r);
        // visible = false deactivates the raw display's GameObject, and setting childArmature puts
        // the armature into display slot 1.
        Assert.False(((GameObject)slot.rawDisplay).activeSelf);
        Assert.Equal(slot.displayList[1], slot.childArmature);
    }

    [Fact]
    public void VideoStartsShowsPanelPlacesButtonOnFirstFrameAndStops()
    {
        AVController av = GameObject.Find("AVController").GetComponent<AVController>();
        GameObject button = av.AVGUI.transform.Find("Button").gameObject;
        // The panel and button appear at once, but the button keeps its zero position until the
        // next frame places it.
        Assert.Equal(true, Lua("return AVController.Instance:AVStart('http://127.0.0.1/intro.mp4', true)")[0]);
        Assert.True(av.AVGUI.activeSelf && button.activeSelf && av.isLiving());
        Assert.Equal(Vector3.zero, button.transform.localPosition);
        Engine.Step(0.02f);
        Assert.Equal(new Vector3(400f, 225f, 0f), button.transform.localPosition);

        Lua("AVController.Instance:SetAVUIPos(30, -20) AVController.Instance:SetRect(640, 360)");
        Assert.Equal(new Vector3(30f, -20f, 0f), av.AVGUI.transform.localPosition);
        Assert.Equal(new Vector2(640f, 360f), av.AVGUI.GetComponent<RectTransform>().sizeDelta);
        // The click stops playback, hides the panel, resets its position and calls
        // UIMainMenuGW.AvStopBack in Lua.
        button.GetComponent<Button>().onClick.Invoke();
        Assert.False(av.AVGUI.activeSelf || av.isLiving());
        Assert.Equal(Vector3.zero, av.AVGUI.transform.localPosition);
        Assert.Equal(new[] { "AvStopBack" }, Calls());
        Assert.Equal(new object[] { false, false }, Lua("return AVController.Instance:AVStart(nil, true), AVController.Instance:isLiving()"));

        // CheckLevel is false for API 19 and true for API 26 in the operatingSystem string; the
        // global is restored afterwards.
        string os = SystemInfo.operatingSystem;
        SystemInfo.operatingSystem = "Android OS 4.4.4 / API-19 (KTU84P)";
        object old = Lua("return AVController.Instance:CheckLevel()")[0];
        SystemInfo.operatingSystem = "Android OS 8.0.0 / API-26 (OPR6)";
        Assert.Equal(new object[] { false, true }, new[] { old, Lua("return AVController.Instance:CheckLevel()")[0] });
        SystemInfo.operatingSystem = os;
    }

    /// <summary>
    /// Polls up to 200 times, sleeping 10 ms and stepping a frame each time, until enough calls are
    /// recorded. It does not assert, so a timeout only shows up in the checks that follow.
    /// </summary>
    void StepUntil(int calls)
    {
        for (int i = 0; i < 200 && Calls().Length < calls; i++)
        {
            System.Threading.Thread.Sleep(10);
            Engine.Step(0.02f);
        }
    }

    [Fact]
    public void WebViewPageEventsMessagesAndDelayedClose()
    {
        // The server answers 200 only for /page.html and 404 for every other path, so the second
        // Load ends in OnOpenWebFail.
        using (LocalServers.HttpServer server = new LocalServers.HttpServer(ctx =>
            LocalServers.HttpServer.Reply(ctx, ctx.Request.Url.AbsolutePath == "/page.html" ? 200 : 404, "<html></html>")))
        {
            UniWebViewManager web = GameObject.Find("WebView").GetComponent<UniWebViewManager>();
            web.OpenNuiWebView("http://" + server.Host + "/page.html", 800f, 600f);
            StepUntil(2);
            web.AddJavaScript("function back() {}");
            web.Load("http://" + server.Host + "/missing.html");
            StepUntil(4);
            Assert.Equal(new[] { "OnOpenWebStart", "OnOpenWebSuccess", "OnOpenWebStart", "OnOpenWebFail" }, Calls());
            Assert.Contains("Log: AddJavaScript成功！！！！！！！！！", logs);
        }
        UniWebViewManager manager = GameObject.Find("WebView").GetComponent<UniWebViewManager>();
        // Only the first message is well formed: the second lacks value, and the third has the
        // wrong path. Each of those two logs an error instead of making a callback.
        manager.Load("invokenative://html?key=25&value=100");
        manager.Load("invokenative://html?key=25&size=3");
        manager.Load("invokenative://page?key=25&value=100");
        // The close waits 0.5 s, so after 0.3 s only the fifth entry exists, and OnCloseWebWait
        // follows after 0.6 s.
        manager.CloseWebWaitInvoke(0.5f);
        Engine.Step(0.3f);
        Assert.Equal("OnHtmlBack 25 100", Calls()[4]);
        Assert.Equal(5, Calls().Length);
        Assert.Contains("Error: 接收到的消息协议格式不对", logs);
        Assert.Contains("Error: 接收到的消息路径不对", logs);
        Engine.Step(0.3f);
        Assert.Equal("OnCloseWebWait", Calls()[5]);
    }
}
