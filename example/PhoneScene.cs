using LocalServers;
using UnityEngine;

/// <summary>
/// The phone services' part of scene MainLoading: the WeChat and deep-link controllers, with the
/// sign-in and pay stand-ins on 127.0.0.1 that WXController and PayEvent reach.
/// </summary>
public static class PhoneScene
{
    public const string AppId = "wx00000000demo";
    public const string AppSecret = "demo-secret";

    public static SignInServer SignIn { get; private set; }
    public static PayServer Pay { get; private set; }

    public static void Build()
    {
        StartServers();
        GameObject wx = new GameObject("WXController");
        WXController wxController = wx.AddComponent<WXController>();
        wxController.APP_ID = AppId;
        wxController.APP_SECRET = AppSecret;
        new GameObject("OpenUrlController").AddComponent<OpenUrlController>();
    }

    /// <summary>
    /// Starts the two servers once and points the code's fixed addresses at them.
    /// </summary>
    static void StartServers()
    {
        if (SignIn == null)
        {
            SignIn = new SignInServer(AppId, AppSecret);
            Pay = new PayServer();
        }
        WWW.hostRemap["api.weixin.qq.com"] = SignIn.Host;
        PayManager.ServerIP = "http://" + Pay.Host;
    }
}
