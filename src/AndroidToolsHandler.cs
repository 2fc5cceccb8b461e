/*
 * Implements MobileToolsHandler on Android by calling same-named Java methods on the current Unity
 * player activity for wifi, battery and signal. The time comes from the local clock.
 */
using UnityEngine;

public class AndroidToolsHandler : MobileToolsHandler
{
    public AndroidJavaClass javaClass;
    public AndroidJavaObject javaObject;

    public AndroidToolsHandler()
    {
        javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The activity is looked up once here. Each later call assumes it exists and defines these
        // methods.
        javaObject = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public int getWifiStrength()
    {
        return javaObject.Call<int>("getWifiStrength");
    }

    public float getBatteryPower()
    {
        return javaObject.Call<float>("getBatteryPower");
    }

    public string getCurrentTime(string format)
    {
        return System.DateTime.Now.ToString(format);
    }

    public int getSignalLevel()
    {
        return javaObject.Call<int>("getSignalLevel");
    }
}
