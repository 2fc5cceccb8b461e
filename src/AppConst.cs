/// <summary>
/// Where the asset bundles sit, below the persistent, streaming or server root.
/// </summary>
public static class AppConst
{
    public const string BundlePath = "/AssetBundles/";
}
