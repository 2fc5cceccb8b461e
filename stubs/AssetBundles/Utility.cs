// Stand-in for the AssetBundleManager sample's Utility: the platform folder name of the bundles.
namespace AssetBundles
{
    public class Utility
    {
        /// <summary>
        /// The stand-in device is an Android phone.
        /// </summary>
        public static string GetPlatformName()
        {
            return "Android";
        }
    }
}
