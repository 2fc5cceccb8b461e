using System;
using System.Runtime.InteropServices;

/// <summary>
/// Deep links on iOS: the URI the app was opened with is kept in urlStr and its query read here;
/// device info and the clipboard go to the native plugin in the app binary.
/// </summary>
public class IOSOpenUrlHandler : OpenUrlHandler
{
    public string urlStr = string.Empty;

    [DllImport("__Internal")]
    private static extern string _getWifiInfo();
    [DllImport("__Internal")]
    private static extern string _getBatteryState();
    [DllImport("__Internal")]
    private static extern string _getIp();
    [DllImport("__Internal")]
    private static extern void _copyTextToClipboard(string text);
    [DllImport("__Internal")]
    private static extern string _getTextFromClipboard();

    public string getWifiInfo()
    {
        return _getWifiInfo();
    }

    public string getBatteryState()
    {
        return _getBatteryState();
    }

    public string getIp()
    {
        return _getIp();
    }

    public bool hasUri()
    {
        return !string.IsNullOrEmpty(urlStr);
    }

    public void clearUri()
    {
        urlStr = string.Empty;
    }

    /// <summary>
    /// The decoded value of the first parameter of that name in the query, or null.
    /// </summary>
    public string getQueryParameter(string key)
    {
        if (string.IsNullOrEmpty(urlStr))
        {
            return null;
        }
        int start = urlStr.IndexOf('?');
        if (start < 0)
        {
            return null;
        }
        string query = urlStr.Substring(start + 1);
        int hash = query.IndexOf('#');
        if (hash >= 0)
        {
            query = query.Substring(0, hash);
        }
        foreach (string pair in query.Split('&'))
        {
            int eq = pair.IndexOf('=');
            string name = eq < 0 ? pair : pair.Substring(0, eq);
            if (Decode(name) == key)
            {
                return eq < 0 ? string.Empty : Decode(pair.Substring(eq + 1));
            }
        }
        return null;
    }

    static string Decode(string s)
    {
        return Uri.UnescapeDataString(s.Replace('+', ' '));
    }

    public string getFullUri()
    {
        return urlStr;
    }

    public void setUri(string url)
    {
        urlStr = url;
    }

    public void copyTextToClipboard(string text)
    {
        _copyTextToClipboard(text);
    }

    public string getTextFromClipboard()
    {
        return _getTextFromClipboard();
    }
}
