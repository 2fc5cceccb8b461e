// The host's part of scene MainLoading for the phone services: the WeChat and deep-link controllers, the sign-in and pay stand-ins.
using System;
using Android;
using LocalServers;
using LuaFramework;
using UnityEngine;

/// <summary>
/// The user's part on the phone, played once the script the host runs sets the Lua global playPhone: WeChat
/// sign-in, a purchase on each pay route and an avatar pick. The answers reach the Lua modules, which print them;
/// the WeChat shares that reached the activity are reported.
/// </summary>
public class PhoneHost : HostPart
{
    protected override string Flag
    {
        get { return "playPhone"; }
    }

    protected override void Play()
    {
        PhoneScene.SignIn.AddCode("demo-code", new SignInServer.User
        {
            openid = "demo-openid", unionid = "demo-unionid", nickname = "Demo", sex = 2,
            province = "Guangdong", city = "Guangzhou", country = "CN", headimgurl = "http://img.example/demo.png"
        });
        UnityPlayer.currentActivity.wxLoginCode = "demo-code";
        WXController.Instance.Init();
        WXController.Instance.wxLogin();
        PayManager.Instance.Pay("1", "101");
        GWPayManager.Instance.onPay("1", "http://pay.example/notify", "1001", 600, "diamond-60", 600, "60 diamonds", "demo-sn", 1);
        JavaClasses.Get<UnityGWFreeHead>().picture = Convert.ToBase64String(new Texture2D(64, 64).EncodeToPNG());
        CCustomizeIcon.Instance._OpenCameraAlbums();
    }

    /// <summary>
    /// The shares that reached the activity, with their arguments (a picture as its size in bytes).
    /// </summary>
    protected override string Report()
    {
        string report = "phone: shares the activity got";
        foreach (JavaCall call in UnityPlayer.currentActivity.calls)
        {
            if (call.method.StartsWith("share"))
            {
                report += "\n  " + call.method;
                foreach (object arg in call.args)
                {
                    byte[] bytes = arg as byte[];
                    report += " | " + (bytes != null ? bytes.Length + " bytes" : arg);
                }
            }
        }
        return report;
    }

    /// <summary>
    /// The account tools' answer, for the views the script opens.
    /// </summary>
    void OnAccount(string result)
    {
        Debug.Log("phone: account view answered " + result);
    }
}

public static class PhoneScene
{
    public const string AppId = "wx00000000demo";
    public const string AppSecret = "demo-secret";

    public static SignInServer SignIn { get; private set; }
    public static PayServer Pay { get; private set; }

    /// <summary>
    /// The controllers with their inspector values; the app counts as opened by a room link, with WeChat installed.
    /// </summary>
    public static void Build()
    {
        StartServers();
        GameObject wx = new GameObject("WXController");
        WXController wxController = wx.AddComponent<WXController>();
        wxController.APP_ID = AppId;
        wxController.APP_SECRET = AppSecret;
        new GameObject("OpenUrlController").AddComponent<OpenUrlController>();
        new GameObject("PhoneHost").AddComponent<PhoneHost>();
        UnityPlayer.currentActivity.uri = "gwmj://join?roomid=123456";
        UnityGWTools tools = JavaClasses.Get<UnityGWTools>();
        if (!tools.installed.Contains("com.tencent.mm"))
        {
            tools.installed.Add("com.tencent.mm");
        }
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
