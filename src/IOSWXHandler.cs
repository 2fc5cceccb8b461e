/*
 * Forwards WeChat setup, login, sharing and some device queries to functions linked statically
 * into the iOS app, since "__Internal" names the app binary itself. The share methods add the
 * image's byte count next to the array before the native call. shareScreen captures the screen as
 * a PNG and hands it to shareTexture.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// WeChat on iOS: each call goes to the native plugin in the app binary.
/// </summary>
public class IOSWXHandler : WXHandler
{
    [DllImport("__Internal")]
    private static extern void _initWX(string appid, string appsecret);
    [DllImport("__Internal")]
    private static extern void _showToast(string message);
    [DllImport("__Internal")]
    private static extern void _wxLogin();
    [DllImport("__Internal")]
    private static extern string _getWifiInfo();
    [DllImport("__Internal")]
    private static extern string _getBatteryState();
    [DllImport("__Internal")]
    private static extern void _shake(long timemis);
    [DllImport("__Internal")]
    private static extern void _shareText(string text, bool isFriendsShare);
    /// <summary>
    /// The length travels separately because a marshalled byte array reaches native code as a bare
    /// pointer with no size.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _shareTexture(byte[] bitmapBytes, int length, int width, int height, bool isFriendsShare);
    [DllImport("__Internal")]
    private static extern void _shareUrl(string url, string title, string description, byte[] bitmapBytes, int length, int width, int height, bool isFriendsShare);
    [DllImport("__Internal")]
    private static extern void _shareApplication(string url, string userName, string path, string title, string description, byte[] bitmapBytes, int length, int width, int height, bool isFriendsShare);

    public void initWX(string appid, string appsecret)
    {
        _initWX(appid, appsecret);
    }

    public void showToast(string message)
    {
        _showToast(message);
    }

    public void wxLogin()
    {
        _wxLogin();
    }

    public string getWifiInfo()
    {
        return _getWifiInfo();
    }

    public string getBatteryState()
    {
        return _getBatteryState();
    }

    public void shake(long timemis)
    {
        _shake(timemis);
    }

    public void shareText(string text, bool isFriendsShare)
    {
        _shareText(text, isFriendsShare);
    }

    public void shareTexture(byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        // A null bitmapBytes throws here when reading Length, before any native call is made.
        _shareTexture(bitmapBytes, bitmapBytes.Length, width, height, isFriendsShare);
    }

    public void shareUrl(string url, string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        _shareUrl(url, title, description, bitmapBytes, bitmapBytes.Length, width, height, isFriendsShare);
    }

    public void shareApplication(string url, string userName, string path,
                                 string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        _shareApplication(url, userName, path, title, description, bitmapBytes, bitmapBytes.Length, width, height, isFriendsShare);
    }

    public void shareScreen(bool isFriendsShare)
    {
        int width = Screen.width;
        int height = Screen.height;
        // RGB24 carries no alpha channel, so the shared PNG has no transparency.
        Texture2D rendererTexture = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Copies the full screen rectangle from the active render target into the texture at
        // offset 0,0.
        rendererTexture.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);
        byte[] bitmapBytes = rendererTexture.EncodeToPNG();
        // Only the PNG bytes are needed from here on, so the texture is freed at once instead of
        // waiting for garbage collection.
        Object.DestroyImmediate(rendererTexture);
        shareTexture(bitmapBytes, width, height, isFriendsShare);
    }
}
