/*
 * Builds the phone scene, starts a Lua state and defines the Lua tables that C# calls back into.
 * Their record function turns every argument into a string and joins them with '|' into the global
 * got. The tests drive the WX, pay, deep link, picture and account-tool controllers, read got
 * through Got, and inspect the calls recorded on the Java-side objects. Work that goes through the
 * local servers is awaited with StepUntil, and Error-level log messages are collected.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 16, 17, 18, 19 and 22: WeChat, pay, deep link and clipboard, custom avatar, account tools, run from
/// the host's scene part with the Lua modules C# calls back recording what they get in the global "got".
/// </summary>
public class PhoneTests : IDisposable
{
    readonly List<string> errors = new List<string>();
    readonly LuaBindingManager lua = LuaBindingManager.Instance;
    readonly UnityPlayerActivity activity = UnityPlayer.currentActivity;

    public PhoneTests()
    {
        Engine.Reset();
        Application.logMessageReceived += OnLog;
        PhoneScene.Build();
        lua.Create(null);
        // Because of tostring, numbers and booleans arrive as text; for example, 1 and 'unpaid'
        // become '1|unpaid'.
        lua.DoString("function record(...) local t = {} for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end got = table.concat(t, '|') end\n"
            + "LuaWxController = { LoginSuccess = record }\n"
            + "LuaPayManager = { OnPayResult = record, OnPostHttpError = record, OnCheckHttpError = record }\n"
            + "UIMainMenuGW = { OnGetTexture = function(t) got = t end }\n");
        // Calls made while the scene was built are dropped, so LastCall sees only this test's
        // calls.
        activity.calls.Clear();
        Engine.Step(0.02f);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        lua.Close();
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error)
        {
            errors.Add(condition);
        }
    }

    /// <summary>
    /// Steps frames until the condition holds (the servers answer on other threads).
    /// </summary>
    static void StepUntil(Func<bool> done)
    {
        // Up to 500 frames with 5 ms sleeps; the final assert fails the test if the condition
        // never holds.
        for (int i = 0; i < 500 && !done(); i++)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    object Got
    {
        get { return lua.GetVariable("got"); }
    }

    JavaCall LastCall(JavaObject java, string method)
    {
        // The newest recorded call of that method.
        return java.calls.FindLast(c => c.method == method);
    }

    [Fact]
    public void WeChatLoginGoesFromCodeToTokenToUserInfoToLua()
    {
        PhoneScene.SignIn.AddCode("code-ok", new LocalServers.SignInServer.User
        {
            openid = "open-1", unionid = "union-1", nickname = "Ming", sex = 1, province = "Guangdong",
            city = "Shenzhen", country = "CN", headimgurl = "http://img.example/1.png"
        });
        activity.wxLoginCode = "code-ok";
        WXController.Instance.Init();
        WXController.Instance.wxLogin();
        StepUntil(() => Got != null);
        // The code is exchanged for a token and then user info. LoginSuccess gets nickname, sex,
        // province, city, country, head image URL and unionid in that order.
        Assert.Equal("Ming|1|Guangdong|Shenzhen|CN|http://img.example/1.png|union-1", Got);
        Assert.Equal(new object[] { PhoneScene.AppId, PhoneScene.AppSecret }, LastCall(activity, "initWx").args);
    }

    [Fact]
    public void UnknownSignInCodeShowsTheErrorToast()
    {
        activity.wxLoginCode = "code-unknown";
        WXController.Instance.Init();
        WXController.Instance.wxLogin();
        StepUntil(() => LastCall(activity, "showToast").method != null);
        Assert.Equal("\t授权失败，错误代码：40029", LastCall(activity, "showToast").args[0]);
        // The failed sign-in ends at the toast, and LoginSuccess is never called.
        Assert.Null(Got);
    }

    [Fact]
    public void SharesReachTheJavaSideWithTheirArguments()
    {
        // The C# literal yields the Lua escapes for bytes 1 and 2, which reach Java as a byte
        // array.
        lua.DoString("local wx = AndroidWXHandler.New()\n"
            + "wx:shareText('Room 7 is open', true)\n"
            + "wx:shareUrl('http://game.example/room/7', 'Room 7', 'Join me', '\\1\\2', 2, 1, true)\n"
            + "wx:shareScreen(false)");
        Assert.Equal(new object[] { "Room 7 is open", true }, LastCall(activity, "shareText").args);
        Assert.Equal(new object[] { "http://game.example/room/7", "Room 7", "Join me", new byte[] { 1, 2 }, 2, 1, true },
            LastCall(activity, "shareUrl").args);
        // shareScreen sends a PNG of the whole screen, followed by its width, its height and the
        // flag given.
        object[] args = LastCall(activity, "shareTexture").args;
        Texture2D png = new Texture2D(1, 1);
        Assert.True(png.LoadImage((byte[])args[0]));
        Assert.Equal(new object[] { args[0], Screen.width, Screen.height, false }, args);
        Assert.Equal(Screen.width, png.width);
        Assert.Equal(Screen.height, png.height);
    }

    [Fact]
    public void PayPostsTheOrderAndTheUnpaidStatusReachesLua()
    {
        PayManager.Instance.Pay("game-1", "diamond-60");
        StepUntil(() => Got != null);
        Assert.Equal("1|unpaid", Got);
        // The order the pay server recorded last holds the game and product ids, and its token is
        // the second argument of the Java GamePay call.
        LocalServers.PayServer.Order order = PhoneScene.Pay.Orders[PhoneScene.Pay.Orders.Length - 1];
        Assert.Equal("game-1", order.gid);
        Assert.Equal("diamond-60", order.pid);
        Assert.Equal(order.tokenId, LastCall(JavaClasses.Get<SwiftPassPay>(), "GamePay").args[1]);
        Assert.False(PayManager.Instance.payEvent.m_bIsPay);
    }

    [Fact]
    public void UnreachablePayServerReachesOnPostHttpError()
    {
        // Nothing listens on port 1, so the post fails: OnPostHttpError gets a non-empty message
        // and no current pay is kept.
        PayManager.ServerIP = "http://127.0.0.1:1";
        PayManager.Instance.Pay("game-1", "diamond-60");
        StepUntil(() => Got != null);
        Assert.False(string.IsNullOrEmpty((string)Got));
        Assert.Null(PayManager.Instance.payEvent.m_cCurrPay);
    }

    [Fact]
    public void GWPayRouteCallsTheJavaPayAndItsJsonReachesLua()
    {
        GWPayManager.Instance.onPay("game-1", "http://notify.example/pay", "1001", 600, "goods-6", 600, "60 diamonds", "sn-1", 2);
        // The agent string '1001' arrives as the long 1001, and the last argument, 2, moves to the
        // front of the Java call.
        Assert.Equal(new object[] { 2, "game-1", "http://notify.example/pay", 1001L, 600, "goods-6", 600, "60 diamonds", "sn-1" },
            LastCall(JavaClasses.Get<UnityGWPay>(), "pay").args);
        Dictionary<string, object> result = (Dictionary<string, object>)MiniJSONTool.Json.Deserialize((string)Got);
        Assert.Equal("sn-1", result["sn"]);
        Assert.Equal(-1L, result["code"]);
        // A non-numeric agent throws FormatException.
        Assert.Throws<FormatException>(() => GWPayManager.Instance.onPay("game-1", "u", "agent", 1, "g", 1, "n", "sn-2", 2));
    }

    [Fact]
    public void DeepLinkAndClipboardThroughLua()
    {
        activity.uri = "gwmj://join?roomid=12345&name=Li+Lei%21";
        object[] r = lua.DoString("local h = AndroidOpenUrlHandler.New()\n"
            + "local before = { h:hasUri(), h:getQueryParameter('roomid'), h:getQueryParameter('name'), h:getFullUri(), h:getQueryParameter('none') }\n"
            + "h:clearUri()\n"
            + "h:copyTextToClipboard('room 12345')\n"
            + "return before[1], before[2], before[3], before[4], before[5], h:hasUri(), h:getTextFromClipboard()");
        // '+' decodes to a space and %21 to '!', and an absent parameter gives nil. clearUri makes
        // hasUri false, while the clipboard keeps its text.
        Assert.Equal(new object[] { true, "12345", "Li Lei!", "gwmj://join?roomid=12345&name=Li+Lei%21", null, false, "room 12345" }, r);
        Assert.Equal("room 12345", OpenUrlController.Instance.getTextFromClipboard());
        Assert.Equal(activity.localIpAddress, OpenUrlController.Instance.getIp());
    }

    [Fact]
    public void IOSDeepLinkReadsItsQueryFromUrlStr()
    {
        object[] r = lua.DoString("local h = IOSOpenUrlHandler.New()\n"
            + "local empty = h:hasUri()\n"
            + "h:setUri('gwmj://join?roomid=777&name=Han%20Mei#top')\n"
            + "local got = { h:getQueryParameter('roomid'), h:getQueryParameter('name'), h:getQueryParameter('none') }\n"
            + "h:clearUri()\n"
            + "return empty, got[1], got[2], got[3], h.urlStr, h:hasUri()");
        // %20 decodes to a space, the #top fragment is not part of the name, and clearUri leaves
        // urlStr as an empty string.
        Assert.Equal(new object[] { false, "777", "Han Mei", null, "", false }, r);
    }

    [Fact]
    public void PickedPictureReachesLuaAsATextureOfItsSize()
    {
        byte[] png = new Texture2D(5, 3).EncodeToPNG();
        // The picture is given as Base64 with '+' replaced by spaces and the '=' padding trimmed,
        // and it must still decode to the 5 by 3 PNG.
        JavaClasses.Get<UnityGWFreeHead>().picture = Convert.ToBase64String(png).Replace('+', ' ').TrimEnd('=');
        // No frame is stepped, so the texture reaches UIMainMenuGW.OnGetTexture within this call.
        CCustomizeIcon.Instance._OpenCameraAlbums();
        Texture2D texture = (Texture2D)Got;
        Assert.Equal(5, texture.width);
        Assert.Equal(3, texture.height);
    }

    [Fact]
    public void BadPictureDataIsLoggedWithoutACallback()
    {
        // Exactly one error is logged, and OnGetTexture is not called.
        CCustomizeIcon.Instance.PickImageCallBack_Base64("@@@not base64");
        Assert.Single(errors);
        Assert.Null(Got);
    }

    [Fact]
    public void AccountToolsReachTheJavaSide()
    {
        UnityGWTools tools = JavaClasses.Get<UnityGWTools>();
        tools.calls.Clear();
        tools.installed.Clear();
        // Only this package counts as installed, so the second isApplicationAvilible returns
        // false.
        tools.installed.Add("com.tencent.mm");
        object[] r = lua.DoString("local t = AndroidGWTools.New()\n"
            + "t:showRegisterView('LoginPanel', 7, 'OnRegister')\n"
            + "t:showLoginView('LoginPanel', 7, 'OnLogin')\n"
            + "t:wxLogin('LoginPanel', 7, 'OnWx')\n"
            + "t:qqLogin('LoginPanel', 7, 'OnQQ')\n"
            + "t:Open_App('com.tencent.mm')\n"
            + "return t:isApplicationAvilible('com.tencent.mm'), t:isApplicationAvilible('com.tencent.mobileqq')");
        Assert.Equal(new object[] { true, false }, r);
        // Every call reaches the Java side once, in the Lua order, with the panel name, number and
        // callback name as its arguments.
        Assert.Equal(new[] { "showRegisterView", "showLoginView", "wxLogin", "qqLogin", "Open_App", "isApplicationAvilible", "isApplicationAvilible" },
            tools.calls.ConvertAll(c => c.method).ToArray());
        Assert.Equal(new object[] { "LoginPanel", 7, "OnQQ" }, tools.calls[3].args);
    }
}
