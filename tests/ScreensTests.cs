/*
 * Exercises the Lua-driven panels, input forwarding, status bar and NGUI helpers of the
 * MainLoading scene, with the host fully started. Each test's constructor resets the engine,
 * starts the host until Lua runs, points persistent data at a fresh temporary folder and hands the
 * scene's LoginPanel LuaPanel to Lua as the global panel. Tests then act from C# (SetActive,
 * SendMessage, Engine.Step) or from Lua chunks, and read back what Lua modules recorded in their
 * received tables through Received. Every log message is captured by OnLog so warnings and errors
 * can be asserted. Dispose unhooks the handler, closes the shared Lua state and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 4, 5, 14 and the NGUI parts of 11, from the host's start: scene MainLoading with its screens part
/// (example/ScreensScene) and the example's Lua modules.
/// </summary>
public class ScreensTests : IDisposable
{
    /// <summary>
    /// Unique per test instance through a GUID, so parallel or repeated runs never share a
    /// persistent folder; it is removed in Dispose.
    /// </summary>
    readonly string dir;
    /// <summary>
    /// Each entry is the log type, a colon and the message, e.g. "Warning: Frame is not exist",
    /// which tests match with Contains or StartsWith.
    /// </summary>
    readonly List<string> logs = new List<string>();
    /// <summary>
    /// The binding manager is a process-wide singleton, so its Lua state is closed in Dispose
    /// rather than left for the next test.
    /// </summary>
    readonly LuaBindingManager mgr = LuaBindingManager.Instance;
    readonly GameObject panel;
    readonly LuaPanel luaPanel;

    public ScreensTests()
    {
        Engine.Reset();
        Main.useBundle = false;
        // A fixed 1920x1080 screen; the expected scale in FullScreenSpriteScalesToTheScreenOnce is
        // computed from these two numbers.
        Screen.width = 1920;
        Screen.height = 1080;
        // Subscribed before Host.Start so that messages logged during startup are captured as
        // well.
        Application.logMessageReceived += OnLog;
        Host.Start(null);
        // Allows at most 200 steps for Lua to start; the constructor fails the test if it takes
        // longer.
        Assert.True(Host.StepUntilLuaStarted(200));
        dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
        // Set only after startup, so startup itself ran with whatever path was set before.
        Application.persistentDataPath = dir;
        // Reached through the root's transform because GameObject.Find returns only active
        // objects, and LoginPanel starts inactive (its Awake is recorded only once the lifecycle
        // test activates it).
        panel = GameObject.Find("UI Root").transform.Find("LoginPanel").gameObject;
        luaPanel = panel.GetComponent<LuaPanel>();
        // Every Lua chunk in this class refers to the panel through this global.
        mgr.getLuaState()["panel"] = luaPanel;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Main.useBundle = false;
        mgr.Close();
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(type + ": " + condition);
    }

    object[] Lua(string chunk)
    {
        // Returns the values of the chunk's return statement in order, so [0] is the first
        // returned value.
        return mgr.DoString(chunk);
    }

    string Received(string module)
    {
        // Joins the module's received list with ';', e.g. "Awake LoginPanel
        // (UnityEngine.GameObject);OnEnable ...". Each entry is the event name followed by the
        // GameObject's ToString, which is why expected strings begin with a space.
        return (string)Lua("return table.concat(" + module + ".received, ';')")[0];
    }

    // Job 4: Lua panels

    [Fact]
    public void PanelLifecycleReachesItsLuaModule()
    {
        // Activating runs Awake and OnEnable; Start follows within the next step.
        panel.SetActive(true);
        Engine.Step(0.02f);
        panel.SetActive(false);
        // Destroy is deferred until the step below, which is what delivers OnDestroy after
        // OnDisable.
        UnityEngine.Object.Destroy(panel);
        Engine.Step(0.02f);
        string go = " LoginPanel (UnityEngine.GameObject)";
        Assert.Equal("Awake" + go + ";OnEnable" + go + ";Start" + go + ";OnDisable" + go + ";OnDestroy" + go, Received("LoginPanel"));
    }

    // Keys under each of LoadAllObjects' path rules, and the child each names.
    static readonly string[,] Keys = { { "Title", "Title:UILabel" }, { "Frame/Logo", "!Frame/Logo:UISprite" },
        { "Buttons/Start", "!~Buttons/Start" }, { "Buttons/Guest", "!~Buttons/~~Row/Guest" }, { "Buttons/Row", "!~Buttons/~~Row" },
        { "Buttons", "!~Buttons" }, { "Avatar", "~~Group/Avatar:UITexture" }, { "Group", "~~Group" }, { "Tip", "Tip:UISprite" } };

    /// <summary>
    /// Reading Keys: a ":Type" suffix never appears in a key; "!" and "~" prefixes are dropped; a
    /// "~~" segment such as ~~Group is left out of its children's keys (Avatar, Buttons/Guest) but
    /// keyed by its own name; "!Frame" alone is not keyed at all, while "!~Buttons" is.
    /// </summary>
    [Fact]
    public void LoadAllObjectsKeysChildrenByThePathRules()
    {
        // Tip:UISprite is added without a UISprite component, which produces the missing-component
        // error asserted at the end.
        GameObject tip = new GameObject("Tip:UISprite");
        tip.transform.SetParent(panel.transform, false);
        // The dictionary is kept in the Lua global objects so each later lookup reuses it.
        Lua("panel:LoadAllObjects() objects = panel.unityObjects");
        for (int i = 0; i < Keys.GetLength(0); i++)
        {
            // Plain keys map to the GameObject itself, compared by reference.
            Assert.Same(panel.transform.Find(Keys[i, 1]).gameObject, Lua("return objects:getItem('" + Keys[i, 0] + "')")[0]);
        }
        // The full name with its type suffix maps to the component rather than the GameObject.
        Assert.Same(panel.transform.Find("Title:UILabel").GetComponent<UILabel>(), Lua("return objects:getItem('Title:UILabel')")[0]);
        Assert.Same(panel.transform.Find("~~Group/Avatar:UITexture").GetComponent<UITexture>(),
            Lua("return objects:getItem('Items:LuaUnityObjects'):getItem(2)")[0]);
        // Frame is not cached under its own name; the lookup returns nil and logs the warning
        // checked next.
        Assert.Null(Lua("return objects:getItem('Frame')")[0]);
        Assert.Contains("Warning: Frame is not exist", logs);
        // Matched by prefix only, since the message continues after the component name.
        Assert.Contains(logs, l => l.StartsWith("Error: 组件 UISprite 不存在"));
    }

    [Fact]
    public void GetUnityObjectPathMatchesTheCachedKey()
    {
        Lua("panel:LoadAllObjects()");
        // All but Tip, which only the test above adds.
        for (int i = 0; i < Keys.GetLength(0) - 1; i++)
        {
            // The path computed back from each cached object equals the key it was stored under,
            // so the path rules give the same result in both directions.
            Assert.Equal(Keys[i, 0], Lua("return panel:GetUnityObjectPath(panel.unityObjects:getItem('" + Keys[i, 0] + "'), '')")[0]);
        }
    }

    [Fact]
    public void InitLuaCallsInitPanelOnce()
    {
        // Two calls record a single InitPanel entry, so the second call has no effect on
        // LuaPanelManager.
        Lua("panel:InitLua() panel:InitLua()");
        Assert.Equal("InitPanel LoginPanel UnityObjectDictionary", Received("LuaPanelManager"));
    }

    [Fact]
    public void CollectThenReplaceAtlasesAndFonts()
    {
        UIAtlas hdAtlas = new GameObject("HDAtlas").AddComponent<UIAtlas>();
        UIFont hdFont = new GameObject("HDFont").AddComponent<UIFont>();
        mgr.getLuaState()["hdAtlas"] = hdAtlas;
        mgr.getLuaState()["hdFont"] = hdFont;
        // Collect fills allAtlas, allFonts and allTextureName; Lua arrays start at 1, so [1] is
        // the first entry, and both replacements swap that first atlas and font for the new ones.
        object[] r = Lua(@"
            panel:CollectAtlasAndFonts(panel.transform)
            panel:ReplaceAtlasInChildren(panel.transform, panel.allAtlas[1], hdAtlas)
            panel:ReplaceFontAtlasInChildren(panel.transform, panel.allFonts[1], hdFont)
            return #panel.allAtlas, #panel.allFonts, panel.allTextureName[1]");
        // Lua numbers come back as doubles, so the counts are 1.0: Logo and Start share one atlas
        // and the panel has one font.
        Assert.Equal(new object[] { 1.0, 1.0, "avatar" }, r);
        Assert.Same(hdAtlas, panel.transform.Find("!Frame/Logo:UISprite").GetComponent<UISprite>().atlas);
        Assert.Same(hdAtlas, panel.transform.Find("!~Buttons/Start").GetComponent<UISprite>().atlas);
        Assert.Same(hdFont, panel.transform.Find("Title:UILabel").GetComponent<UILabel>().bitmapFont);
    }

    // Job 5: input to Lua

    [Fact]
    public void HostSentPressClickAndDoubleClickReachTheLuaModule()
    {
        GameObject tile = GameObject.Find("Tile");
        // The true argument is recorded as " true" after the object in the module's entry.
        tile.SendMessage("OnPress", true);
        tile.SendMessage("OnClick");
        tile.SendMessage("OnDoubleClick");
        string go = " Tile (UnityEngine.GameObject)";
        Assert.Equal("OnPress" + go + " true;OnClick" + go + ";OnDoubleClick" + go, Received("MahjongClickEventManager"));
    }

    [Fact]
    public void NGUIEventHandlerRunsTheTriggersLists()
    {
        GameObject trigger = GameObject.Find("Trigger");
        UIEventTrigger lists = trigger.GetComponent<UIEventTrigger>();
        List<string> ran = new List<string>();
        // Only press, release and drag lists get delegates; nothing is added for OnClick, so the
        // click leaves ran unchanged.
        lists.onPress.Add(new EventDelegate(() => ran.Add("press")));
        lists.onRelease.Add(new EventDelegate(() => ran.Add("release")));
        lists.onDrag.Add(new EventDelegate(() => ran.Add("drag")));
        trigger.SendMessage("OnPress", true);
        trigger.SendMessage("OnDrag", Vector2.one);
        trigger.SendMessage("OnPress", false);
        trigger.SendMessage("OnClick");
        // Delegates run in the order the messages were sent: press, then drag, then release on
        // OnPress(false).
        Assert.Equal(new[] { "press", "drag", "release" }, ran);
        // LuaPanelManager still holds only the InitPanel call from startup, so none of these
        // messages reached it.
        Assert.Equal("InitPanel LoginPanel UnityObjectDictionary", Received("LuaPanelManager"));
    }

    // Job 14: status bar

    [Fact]
    public void StatusBarShowsClockWifiAndBattery()
    {
        UnityPlayer.currentActivity.wifiStrength = 2;
        UnityPlayer.currentActivity.batteryPower = 0.4f;
        // The clock is read before stepping as well as after, because a minute may roll over
        // during the step; either value passes.
        string before = DateTime.Now.ToString("HH:mm");
        // One 10-second step is long enough for the bar to refresh its readings.
        Engine.Step(10f);
        Transform bar = GameObject.Find("StatusBar").transform;
        Assert.Contains(bar.Find("Time").GetComponent<UILabel>().text, new[] { before, DateTime.Now.ToString("HH:mm") });
        UISprite network = bar.Find("Network").GetComponent<UISprite>();
        Assert.Equal("wifi_2", network.spriteName);
        // The wifi sprite is 24 wide, the mobile-signal sprite 30 (next test).
        Assert.Equal(24, network.width);
        Assert.Equal(0.4f, bar.Find("Battery").GetComponent<UISprite>().fillAmount);
    }

    [Fact]
    public void WithoutWifiTheSignalLevelShowsClamped()
    {
        // A wifi strength of -1 makes the bar fall back to the mobile signal level.
        UnityPlayer.currentActivity.wifiStrength = -1;
        UnityPlayer.currentActivity.signalLevel = 3;
        Engine.Step(2.5f);
        UISprite network = GameObject.Find("UI Root/StatusBar/Network").GetComponent<UISprite>();
        Assert.Equal("signal_3", network.spriteName);
        Assert.Equal(30, network.width);
        // A level of 9 is shown as signal_4, the highest level shown.
        UnityPlayer.currentActivity.signalLevel = 9;
        Engine.Step(2.5f);
        Assert.Equal("signal_4", network.spriteName);
    }

    [Fact]
    public void ResumingRefreshesBeforeTheInterval()
    {
        UnityPlayer.currentActivity.batteryPower = 0.4f;
        Engine.Step(10f);
        UnityPlayer.currentActivity.batteryPower = 0.9f;
        // One second after a refresh is too soon for the next, so the bar still shows 0.4.
        Engine.Step(1f);
        UISprite battery = GameObject.Find("UI Root/StatusBar/Battery").GetComponent<UISprite>();
        Assert.Equal(0.4f, battery.fillAmount);
        // Pausing and resuming makes the bar refresh on the next frame without waiting for the
        // interval.
        Engine.ApplicationPause(true);
        Engine.ApplicationPause(false);
        Engine.Step(0.02f);
        Assert.Equal(0.9f, battery.fillAmount);
    }

    [Fact]
    public void TestModeSetFromLuaShowsTheReadingsBesideTheClock()
    {
        UnityPlayer.currentActivity.wifiStrength = 2;
        UnityPlayer.currentActivity.signalLevel = 4;
        UnityPlayer.currentActivity.batteryPower = 0.5f;
        SystemInfoViewController info = GameObject.Find("UI Root/StatusBar").GetComponent<SystemInfoViewController>();
        mgr.getLuaState()["statusBar"] = info;
        // Test mode is set from Lua through the component's wrap.
        Lua("statusBar.isTestMode = true");
        Engine.Step(10f);
        // In test mode the readings follow the clock text, one per line; 0.5f prints as "0.5".
        Assert.EndsWith("\nWIFI Level : 2\nSignal Level : 4\nBatteryPower : 0.5", info.testLabel.text);
    }

    [Fact]
    public void AnIOSHandlerSetFromLuaFeedsTheStatusBar()
    {
        // MobileToolsController.Instance is a singleton that outlives the test, so the original
        // handler is saved here and restored in finally.
        MobileToolsHandler android = MobileToolsController.Instance.handler;
        try
        {
            // Lua builds the iOS handler through its wrap and installs it on the same singleton
            // the status bar reads.
            Lua("MobileToolsController.Instance.handler = IOSToolsHandler.New()");
            Engine.Step(10f);
            // With that handler in this host, wifi level and battery both read 0.
            Assert.Equal("wifi_0", GameObject.Find("UI Root/StatusBar/Network").GetComponent<UISprite>().spriteName);
            Assert.Equal(0f, GameObject.Find("UI Root/StatusBar/Battery").GetComponent<UISprite>().fillAmount);
        }
        finally
        {
            MobileToolsController.Instance.handler = android;
        }
    }

    // Job 11, NGUI parts

    [Fact]
    public void SwitchFontAndColourOfEveryLabel()
    {
        SwitchFontController fontSwitch = GameObject.Find("FontSwitch").GetComponent<SwitchFontController>();
        // One click on the button changes every label listed in the controller.
        GameObject.Find("FontButton").SendMessage("OnClick");
        foreach (UILabel label in fontSwitch.labels)
        {
            Assert.Equal("MainFont", label.bitmapFont.name);
            Assert.Equal(new Color(1f, 0.8f, 0f), label.color);
        }
    }

    [Fact]
    public void RenderQueueFollowsTheWidgetsDrawCallOnAnInstance()
    {
        GameObject effect = GameObject.Find("TileEffect");
        Renderer renderer = effect.GetComponent<Renderer>();
        Assert.Equal(UIWidget.startingRenderQueue + 3 + 2, renderer.sharedMaterial.renderQueue);
        // The "(Instance)" name shows the queue is set on a copy of the material, not on the
        // shared asset.
        Assert.Equal("Glow (Instance)", renderer.sharedMaterial.name);
        Material glow = new Material(Shader.Find("Particles/Additive"));
        // A material assigned from outside keeps its own queue of 2000 after a frame; the
        // component does not update it while enabled.
        renderer.sharedMaterial = glow;
        Host.Frames(1);
        Assert.Equal(2000, renderer.sharedMaterial.renderQueue);
        effect.SetActive(false);
        // Re-enabling makes the component set the queue again, on a new instance, which leaves the
        // assigned material itself at 2000.
        effect.SetActive(true);
        Host.Frames(1);
        Assert.Equal(UIWidget.startingRenderQueue + 3 + 2, renderer.sharedMaterial.renderQueue);
        Assert.Equal(2000, glow.renderQueue);
    }

    [Fact]
    public void FullScreenSpriteScalesToTheScreenOnce()
    {
        GameObject background = GameObject.Find("Background");
        SpriteRendererFullScreen fullScreen = background.GetComponent<SpriteRendererFullScreen>();
        // With the 1920x1080 screen the x scale works out to 800 * 1920 / 1080 / 1280 * 100, about
        // 111.1.
        Assert.Equal(new Vector3(800f * 1920f / 1080f / 1280f * 100f, 100f, 1f), background.transform.localScale);
        // The component disables itself after scaling once.
        Assert.False(fullScreen.enabled);
        fullScreen.root.activeHeight = 1000;
        // Re-enabling scales again, now using the changed activeHeight of 1000.
        fullScreen.enabled = true;
        Assert.Equal(new Vector3(100f, 125f, 1f), background.transform.localScale);
    }
}
