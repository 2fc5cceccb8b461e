/*
 * Implements MobileToolsHandler for iOS with fixed results: wifi strength, battery power and
 * signal level always return 0, and the time is the local clock formatted.
 */
using UnityEngine;

public class IOSToolsHandler : MobileToolsHandler{

    public IOSToolsHandler() { }

    public int getWifiStrength()
    {
        return 0;
    }

    public float getBatteryPower()
    {
        return 0;
    }

    public string getCurrentTime(string format)
    {
        return System.DateTime.Now.ToString(format);
    }

    public int getSignalLevel()
    {
        return 0;
    }
}
