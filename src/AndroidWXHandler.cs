/*
 * Bridges WeChat features to the current Android activity: initialisation with app id and secret,
 * login, toasts, device info, vibration, and sharing of text, images, links and applications. Each
 * method passes its arguments unchanged to a Java method on the activity, with isFriendsShare
 * forwarded as given. shareScreen is the only method that does work itself, capturing the frame
 * before sharing it.
 */
using UnityEngine;

public class AndroidWXHandler : WXHandler {
    public AndroidJavaClass javaClass;
    public AndroidJavaObject javaObject;

    public AndroidWXHandler() {
        javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        javaObject = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void initWX(string appid, string appsecret)
    {
        javaObject.Call("initWx", appid, appsecret);
        Debug.Log(appid);
    }

    public void showToast(string message) {
        javaObject.Call("showToast", message);
    }

    public void wxLogin() {
        javaObject.Call("wxLogin");
    }

    public string getWifiInfo()
    {
        return javaObject.Call<string>("ObtainWifiInfo");
    }

    public string getBatteryState()
    {
        return javaObject.Call<string>("MonitorBatteryState");
    }

    public void shake(long timemis)
    {
        // The duration is passed as a Java long, so the Java method must take a long parameter for
        // the call to resolve.
        javaObject.Call("Shake", timemis);
    }

    public void shareText(string text, bool isFriendsShare)
    {
        javaObject.Call("shareText", text, isFriendsShare);
    }

    public void shareTexture(byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        javaObject.Call("shareTexture", bitmapBytes, width, height, isFriendsShare);
    }

    public void shareUrl(string url, string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        javaObject.Call("shareUrl", url, title, description, bitmapBytes, width, height, isFriendsShare);
    }

    public void shareApplication(string url, string userName, string path,
                                  string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare)
    {
        javaObject.Call("shareApplication", url, userName, path, title, description, bitmapBytes, width, height, isFriendsShare);
    }

    public void shareScreen(bool isFriendsShare){
		int width = Screen.width; int height = Screen.height;
		// Captures the screen into a screen-sized RGB24 texture without mipmaps and encodes it as
		// PNG. The texture is destroyed at once because only the bytes are shared. The width and
		// height sent along are the screen size.
		Texture2D rendererTexture = new Texture2D(width, height, TextureFormat.RGB24,false);
		rendererTexture.ReadPixels(new Rect(0,0,width,height),0,0,true);
		byte[] bitmapBytes =  rendererTexture.EncodeToPNG();
		GameObject.DestroyImmediate(rendererTexture);
		rendererTexture = null;
		shareTexture(bitmapBytes,width,height, isFriendsShare);
	}
}
