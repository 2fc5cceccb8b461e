using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads assets from Resources, or, when Main.useBundle is on, from the asset bundles under
/// persistentDataPath + AppConst.BundlePath + platform name (bundle names are lower case, as Unity makes them),
/// falling back to Resources for an asset that no bundle there holds.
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
    /// The prefab named name: asset name of the bundle path, or else Resources path/name, which the player
    /// build also carries.
    /// </summary>
    public static GameObject LoadGameObject(string path, string name)
    {
        AssetBundle bundle = Main.useBundle && File.Exists(BundleFolder + path.ToLower()) ? LoadAssetBundle(path) : null;
        GameObject go = bundle != null ? bundle.LoadAsset<GameObject>(name) : null;
        return go != null ? go : Resources.Load<GameObject>(path + "/" + name);
    }

    /// <summary>
    /// An asset by name: the first loaded bundle that holds it, or else the Resources path.
    /// </summary>
    public static T Load<T>(string name) where T : Object
    {
        if (Main.useBundle)
        {
            foreach (AssetBundle bundle in bundles.Values)
            {
                T asset = bundle != null ? bundle.LoadAsset<T>(name) : null;
                if (asset != null)
                {
                    return asset;
                }
            }
        }
        return Resources.Load<T>(name);
    }
}
