// Stand-in for Unity's SystemInfo: the device's values, settable by the host or a test.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "0123456789abcdef";
        public static string operatingSystem { get; set; } = "Android OS 7.1.2 / API-25 (N2G47H/1)";
    }
}
