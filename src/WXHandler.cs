/// <summary>
/// The phone's WeChat side: sign-in, toasts, device info and shares.
/// </summary>
public interface WXHandler
{
    void initWX(string appid, string appsecret);
    void showToast(string message);
    void wxLogin();
    string getWifiInfo();
    string getBatteryState();
    void shake(long timemis);
    void shareText(string text, bool isFriendsShare);
    void shareTexture(byte[] bitmapBytes, int width, int height, bool isFriendsShare);
    void shareUrl(string url, string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare);
    void shareApplication(string url, string userName, string path,
                          string title, string description, byte[] bitmapBytes, int width, int height, bool isFriendsShare);
    void shareScreen(bool isFriendsShare);
}
