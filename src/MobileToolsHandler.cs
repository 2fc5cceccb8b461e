/// <summary>
/// The device readings of the status bar, one implementation per platform.
/// </summary>
public interface MobileToolsHandler
{
    int getWifiStrength();
    float getBatteryPower();
    string getCurrentTime(string format);
    int getSignalLevel();
}
