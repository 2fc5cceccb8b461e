// Stand-in for Unity's Resources and AssetBundle: assets the host registers by path, and bundles read from a plain text file (format in README).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The host registers the assets of the Resources folders by path (without extension).
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// A registered game object leaves the scene and becomes a prefab: no messages, not found, kept over scene loads.
        /// </summary>
        public static void Register(string path, Object asset)
        {
            GameObject go = asset as GameObject;
            if (go != null)
            {
                MakePrefab(go);
            }
            assets[path] = asset;
        }

        public static Object Load(string path)
        {
            Object asset;
            return assets.TryGetValue(path, out asset) ? asset : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        internal static void MakePrefab(GameObject go)
        {
            Engine.gameObjects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                MakePrefab(child.gameObject);
            }
        }

        internal static void Clear()
        {
            assets.Clear();
        }
    }

    /// <summary>
    /// A bundle file is text, one asset a line: "name Texture2D width height", or "name GameObject Component..."
    /// (a prefab with components of those type names); blank lines and lines starting with '#' are skipped.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Null, with an error logged, when the file is missing or not a bundle.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Object asset = parts.Length > 1 ? MakeAsset(parts) : null;
                if (asset == null)
                {
                    Debug.LogError("Failed to read data for the AssetBundle '" + path + "'.");
                    return null;
                }
                asset.name = parts[0];
                bundle.assets[parts[0]] = asset;
            }
            return bundle;
        }

        static Object MakeAsset(string[] parts)
        {
            int w, h;
            if (parts[1] == "Texture2D" && parts.Length == 4 && int.TryParse(parts[2], out w) && int.TryParse(parts[3], out h))
            {
                return new Texture2D(w, h);
            }
            if (parts[1] != "GameObject")
            {
                return null;
            }
            GameObject go = new GameObject(parts[0]);
            Resources.MakePrefab(go);
            for (int i = 2; i < parts.Length; i++)
            {
                Type type = FindComponentType(parts[i]);
                if (type == null)
                {
                    return null;
                }
                go.AddComponent(type);
            }
            return go;
        }

        static Type FindComponentType(string name)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if ((type.FullName == name || type.Name == name) && typeof(Component).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null when the bundle has no asset of that name and type.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            Object asset;
            if (destroyed || !assets.TryGetValue(name, out asset))
            {
                return null;
            }
            return asset as T;
        }

        public string[] GetAllAssetNames()
        {
            return new List<string>(assets.Keys).ToArray();
        }

        /// <summary>
        /// The bundle's first asset.
        /// </summary>
        public Object mainAsset
        {
            get
            {
                foreach (Object asset in assets.Values)
                {
                    return asset;
                }
                return null;
            }
        }

        /// <summary>
        /// The bundle can no longer load; with true, the assets loaded from it are destroyed too.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in assets.Values)
                {
                    DestroyImmediate(asset);
                }
            }
            destroyed = true;
        }
    }
}
