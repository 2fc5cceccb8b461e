public class IPV6Tools
{
    /// <summary>
    /// The URL to request. Only an iOS device on an IPv6-only network needs the address rewritten;
    /// this client runs on Android, so the URL stays as it is.
    /// </summary>
    public static string FinalUrl(string url)
    {
        return url;
    }
}
