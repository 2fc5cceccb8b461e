/*
 * Wraps the current Android activity, fetched from UnityPlayer's static currentActivity field, and
 * forwards each query to a Java method on it by a fixed name: Wi-Fi, battery and IP text, the
 * launch URI and its query parameters, and the clipboard. Results are whatever the Java side
 * returns, and setUri makes no call.
 */
using UnityEngine;

public class AndroidOpenUrlHandler : OpenUrlHandler{
	public AndroidJavaClass javaClass;
	public AndroidJavaObject javaObject;

	public AndroidOpenUrlHandler()
	{
		javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		javaObject = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
	}

	public string getWifiInfo()
	{
		return javaObject.Call<string>("ObtainWifiInfo");
	}

    public string getBatteryState()
    {
        return javaObject.Call<string>("MonitorBatteryState");
    }

    public string getIp()
    {
        return javaObject.Call<string>("getLocalIpAddress");
    }

	public bool hasUri()
	{
		return javaObject.Call<bool>("hasUri");
	}

	public void clearUri()
	{
		javaObject.Call("clearUri");
	}

	public string getQueryParameter(string key)
	{
		return javaObject.Call<string>("getQueryParameter",key);
	}

	public string getFullUri()
	{
		return javaObject.Call<string>("getFullUri");
	}

    public void setUri(string url)
    {
    }

	public void copyTextToClipboard(string text)
	{
		javaObject.Call("copyTextToClipboard",text);
	}

	public string getTextFromClipboard()
	{
		return javaObject.Call<string>("getTextFromClipboard");
	}
}
