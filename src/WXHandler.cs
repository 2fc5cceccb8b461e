/// <summary>
/// The phone's WeChat side as WXController uses it: sign-in and toasts.
/// </summary>
public interface WXHandler
{
    void initWX(string appid, string appsecret);
    void showToast(string message);
    void wxLogin();
}
