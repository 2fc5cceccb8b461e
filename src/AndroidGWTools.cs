using UnityEngine;

/// <summary>
/// The account tools of the Android app (register and login views, WeChat and QQ login, other apps),
/// reached through the Java class UnityGWTools. Each view or login answers later with
/// UnitySendMessage(gameObjectName, callbackName, result).
/// </summary>
public class AndroidGWTools
{
    private AndroidJavaClass javaClass;

    public AndroidGWTools()
    {
        javaClass = new AndroidJavaClass("com.tencent.tordanix.gw0001.az.UnityGWTools");
    }

    public void showRegisterView(string gameObjectName, int gameId, string callbackName)
    {
        javaClass.CallStatic("showRegisterView", gameObjectName, gameId, callbackName);
    }

    public void showLoginView(string gameObjectName, int gameId, string callbackName)
    {
        javaClass.CallStatic("showLoginView", gameObjectName, gameId, callbackName);
    }

    public void wxLogin(string gameObjectName, int gameId, string callbackName)
    {
        javaClass.CallStatic("wxLogin", gameObjectName, gameId, callbackName);
    }

    public void qqLogin(string gameObjectName, int gameId, string callbackName)
    {
        javaClass.CallStatic("qqLogin", gameObjectName, gameId, callbackName);
    }

    public bool isApplicationAvilible(string packageName)
    {
        return javaClass.CallStatic<bool>("isApplicationAvilible", packageName);
    }

    public void Open_App(string packageName)
    {
        javaClass.CallStatic("Open_App", packageName);
    }
}
