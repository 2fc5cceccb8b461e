using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads assets from Resources, or, when Main.useBundle is on, from the asset bundles under
/// persistentDataPath + AppConst.BundlePath + platform name (bundle names are lower case, as Unity makes them).
/// </summary>
public static class ResourceManager
{
    static readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// The game is built for Android.
    /// </summary>
    public static string GetPlatformName()
    {
        return "android";
    }

    static string BundleFolder
    {
        get { return Application.persistentDataPath + AppConst.BundlePath + GetPlatformName() + "/"; }
    }

    /// <summary>
    /// The bundle of that name, loaded once and kept; null when it cannot be read.
    /// </summary>
    public static AssetBundle LoadAssetBundle(string name)
    {
        string path = BundleFolder + name.ToLower();
        AssetBundle bundle;
        if (!bundles.TryGetValue(path, out bundle) || bundle == null)
        {
            bundle = AssetBundle.LoadFromFile(path);
            if (bundle != null)
            {
                bundles[path] = bundle;
            }
        }
        return bundle;
    }

    /// <summary>
    /// The prefab named name: Resources path/name, or asset name of the bundle path.
    /// </summary>
    public static GameObject LoadGameObject(string path, string name)
    {
        if (!Main.useBundle)
        {
            return Resources.Load<GameObject>(path + "/" + name);
        }
        AssetBundle bundle = LoadAssetBundle(path);
        return bundle != null ? bundle.LoadAsset<GameObject>(name) : null;
    }

    /// <summary>
    /// An asset by name: the Resources path, or the first loaded bundle that holds it.
    /// </summary>
    public static T Load<T>(string name) where T : Object
    {
        if (!Main.useBundle)
        {
            return Resources.Load<T>(name);
        }
        foreach (AssetBundle bundle in bundles.Values)
        {
            T asset = bundle != null ? bundle.LoadAsset<T>(name) : null;
            if (asset != null)
            {
                return asset;
            }
        }
        return null;
    }
}
