// The host's part of scene MainLoading for the screens: a Lua panel, click and trigger objects, the status bar and NGUI visuals.
using LuaFramework;
using UnityEngine;

/// <summary>
/// The screens' host part: the panel is the Lua global loginPanel; playScreens plays the user's part (the panel
/// opens, the tile gets press, click and double-click, the trigger a click, sent as NGUI's camera sends them, and a
/// second later the font button a click); the status bar and the title's font and colour are reported.
/// </summary>
public class ScreensHost : HostPart
{
    public LuaPanel panel;
    public SystemInfoViewController statusBar;
    public UILabel title;

    protected override string Flag
    {
        get { return "playScreens"; }
    }

    protected override void Expose(LuaInterface.LuaState lua)
    {
        lua["loginPanel"] = panel;
    }

    protected override void Play()
    {
        if (Main.useBundle)
        {
            // As in a phone build, the panel's textures are left out, to come from the bundles by name.
            panel.ReplaceUITextures();
        }
        panel.gameObject.SetActive(true);
        GameObject tile = GameObject.Find("Tile");
        tile.SendMessage("OnPress", true);
        tile.SendMessage("OnPress", false);
        tile.SendMessage("OnClick");
        tile.SendMessage("OnDoubleClick");
        GameObject.Find("Trigger").SendMessage("OnClick");
        Invoke("ClickFontButton", 1f);
    }

    void ClickFontButton()
    {
        GameObject.Find("FontButton").SendMessage("OnClick");
    }

    protected override string Report()
    {
        return "status bar: " + statusBar.timeLabel.text + " " + statusBar.networkStateSprite.spriteName
            + " battery " + statusBar.batteryPowerSprite.fillAmount + "; title " + title.bitmapFont.name + " " + title.color
            + (Main.useBundle ? "; panel's atlas " + From(panel.allAtlas[0].replacement.gameObject) + ", font "
                + From(panel.allFonts[0].replacement.gameObject) + ", texture " + From(panel.allUITextures[0].mainTexture) : "");
    }

    /// <summary>
    /// Where an asset the panel loaded came from: the bundle that the update's JumpNext loaded, or Resources.
    /// </summary>
    static string From(Object asset)
    {
        AssetBundle bundle = ResourceManager.LoadAssetBundle("MainLoading");
        bool inBundle = bundle != null && bundle.LoadAsset<Object>(asset.name) == asset;
        return asset.name + " from " + (inBundle ? "bundle " + bundle.name : "Resources");
    }
}

public static class ScreensScene
{
    /// <summary>
    /// Builds the objects with their inspector values; atlases and fonts are registered as Resources assets.
    /// The panel starts inactive: Lua opens it once it runs.
    /// </summary>
    public static void Build()
    {
        UIAtlas atlas = Asset("CommonAtlas").AddComponent<UIAtlas>();
        for (int i = 0; i < 5; i++)
        {
            atlas.spriteList.Add(new UISpriteData { name = "wifi_" + i, width = 24, height = 18 });
            atlas.spriteList.Add(new UISpriteData { name = "signal_" + i, width = 30, height = 20 });
        }
        atlas.spriteList.Add(new UISpriteData { name = "battery", width = 40, height = 16 });
        UIFont mainFont = Asset("MainFont").AddComponent<UIFont>();
        UIFont titleFont = Asset("TitleFont").AddComponent<UIFont>();

        GameObject root = new GameObject("UI Root");
        UIRoot uiRoot = root.AddComponent<UIRoot>();
        uiRoot.activeHeight = 800;

        // Children named by LuaPanel's rules: "!" not cached, "!~" cached with all children, "~~" no path
        // segment, ":Comp" also caches the component.
        GameObject panel = Child(root, "LoginPanel");
        panel.SetActive(false);
        UILabel title = Child(panel, "Title:UILabel").AddComponent<UILabel>();
        title.bitmapFont = titleFont;
        title.text = "Mahjong";
        Sprite(Child(Child(panel, "!Frame"), "Logo:UISprite"), atlas, "wifi_0");
        GameObject buttons = Child(panel, "!~Buttons");
        Sprite(Child(buttons, "Start"), atlas, "wifi_1");
        Child(Child(buttons, "~~Row"), "Guest");
        UITexture avatar = Child(Child(panel, "~~Group"), "Avatar:UITexture").AddComponent<UITexture>();
        avatar.mainTexture = new Texture2D(64, 64) { name = "avatar" };
        LuaUnityObjects items = Child(panel, "Items:LuaUnityObjects").AddComponent<LuaUnityObjects>();
        items.cachedObject = new UnityEngine.Object[] { title, avatar };
        LuaPanel luaPanel = panel.AddComponent<LuaPanel>();
        luaPanel.luaModelName = "LoginPanel";
        // The lists the collect step saves with the panel before a build.
        luaPanel.CollectAtlasAndFonts(panel.transform);

        new GameObject("Tile").AddComponent<MahjongClickEvent>();

        GameObject trigger = new GameObject("Trigger");
        UIEventTrigger eventTrigger = trigger.AddComponent<UIEventTrigger>();
        eventTrigger.onClick.Add(new EventDelegate(luaPanel, "InitLua"));
        trigger.AddComponent<NGUIEventHandler>();

        GameObject bar = Child(root, "StatusBar");
        SystemInfoViewController info = bar.AddComponent<SystemInfoViewController>();
        info.timeLabel = Child(bar, "Time").AddComponent<UILabel>();
        info.timeFormat = "HH:mm";
        info.networkStateSprite = Sprite(Child(bar, "Network"), atlas, "");
        info.networkStateSprite.depth = 3;
        info.isMakePixelPerfect = true;
        info.wifiPowerSpriteName = new[] { "wifi_0", "wifi_1", "wifi_2", "wifi_3" };
        info.signalLevelSpriteName = new[] { "signal_0", "signal_1", "signal_2", "signal_3", "signal_4" };
        info.batteryPowerSprite = Sprite(Child(bar, "Battery"), atlas, "battery");
        info.timeUpdateInterval = 1f;
        info.networkUpdateInterval = 2f;
        info.batteryPowerUpdateInterval = 10f;
        info.testLabel = Child(bar, "Test").AddComponent<UILabel>();

        SwitchFontController fontSwitch = Child(root, "FontSwitch").AddComponent<SwitchFontController>();
        fontSwitch.labels = new[] { title, info.timeLabel };
        fontSwitch.fonts = new[] { mainFont, titleFont };
        fontSwitch.colors = new[] { Color.white, new Color(1f, 0.8f, 0f) };
        UIEventTrigger fontButton = Child(root, "FontButton").AddComponent<UIEventTrigger>();
        fontButton.onClick.Add(Call(fontSwitch, "Switch", 0));
        fontButton.onClick.Add(Call(fontSwitch, "SwitchColor", 1));
        fontButton.gameObject.AddComponent<NGUIEventHandler>();

        GameObject effect = new GameObject("TileEffect");
        MeshRenderer renderer = effect.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(Shader.Find("Particles/Additive")) { name = "Glow" };
        MaterialRenderSetting setting = effect.AddComponent<MaterialRenderSetting>();
        setting.widget = info.networkStateSprite;
        setting.cachedRenderers = new Renderer[] { renderer };
        setting.renderQueue = 2;

        // Inspector values are in place before OnEnable, which scales it once.
        GameObject background = new GameObject("Background");
        background.SetActive(false);
        SpriteRendererFullScreen fullScreen = background.AddComponent<SpriteRendererFullScreen>();
        fullScreen.spriteRenderer = background.AddComponent<SpriteRenderer>();
        fullScreen.root = uiRoot;
        background.SetActive(true);

        ScreensHost host = new GameObject("ScreensHost").AddComponent<ScreensHost>();
        host.panel = luaPanel;
        host.statusBar = info;
        host.title = title;
    }

    /// <summary>
    /// An event list's entry as the inspector sets it: a method of the target with one argument.
    /// </summary>
    static EventDelegate Call(MonoBehaviour target, string method, object argument)
    {
        EventDelegate call = new EventDelegate(target, method);
        call.parameters = new[] { new EventDelegate.Parameter { value = argument } };
        return call;
    }

    static GameObject Asset(string name)
    {
        GameObject go = new GameObject(name);
        Resources.Register(name, go);
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static UISprite Sprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        UISprite sprite = go.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }
}
