/// <summary>
/// The phone's side of deep links (the URI the app was opened with), the clipboard and device info.
/// </summary>
public interface OpenUrlHandler
{
    string getWifiInfo();
    string getBatteryState();
    string getIp();
    bool hasUri();
    void clearUri();
    string getQueryParameter(string key);
    string getFullUri();
    void setUri(string url);
    void copyTextToClipboard(string text);
    string getTextFromClipboard();
}
