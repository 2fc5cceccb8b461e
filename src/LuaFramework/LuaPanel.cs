/*
 * Forwards Unity lifecycle events to Lua functions in the module named by luaModelName, with one
 * flag per event deciding whether it is sent. It also builds unityObjects, which maps path keys
 * made from child names to child GameObjects and to named components, and InitLua hands that map
 * to LuaPanelManager.InitPanel once. The atlases, fonts and textures found in a hierarchy are
 * gathered into lists. When autoLoad and Main.useBundle are both set, OnEnable uses
 * ResourceManager to reload any of those entries whose replacement or texture is null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LuaFramework
{
    public class LuaPanel : YuBehaviour
    {
        /// <summary>
        /// First argument to every CallFunction in the lifecycle hooks, so it must name the Lua
        /// module that defines those functions.
        /// </summary>
        public string luaModelName;
        [HideInInspector]
        public UnityObjectDictionary unityObjects = new UnityObjectDictionary();
        /// <summary>
        /// Public, so Unity serializes it; if it is saved as true, InitLua makes no call.
        /// </summary>
        public bool initedLuaScript;
        public bool autoLoad = true;
        /// <summary>
        /// Used between segments by SetUnityObject, while GetUnityObjectPath writes a literal "/",
        /// so the keys from the two match only while this stays "/".
        /// </summary>
        public const string splitChar = "/";
        public List<UIAtlas> allAtlas = new List<UIAtlas>();
        public List<UIFont> allFonts = new List<UIFont>();
        /// <summary>
        /// Parallel to allUITextures: OnEnable loads allTextureName[k] into allUITextures[k], so
        /// both lists must grow and clear together.
        /// </summary>
        public List<string> allTextureName = new List<string>();
        public List<UITexture> allUITextures = new List<UITexture>();


        public bool AwakeInvoke = true;
        public bool StartInvoke = true;
        public bool OnEnableInvoke = true;
        public bool OnDisableInvoke = true;
        public bool OnDestroyInvoke = true;

        /// <summary>
        /// Passes unityObjects as it is at call time, so call LoadAllObjects first for the map to
        /// hold this panel's children.
        /// </summary>
        public void InitLua()
        {
            if (!initedLuaScript)
            {
                // The flag is set before the call, so a failing Lua call still counts as done and
                // is not retried.
                initedLuaScript = true;
                LuaBindingManager.Instance.CallFunction("LuaPanelManager", "InitPanel", this, unityObjects);
            }
        }

        protected void Awake()
        {
            if (AwakeInvoke)
            {
                LuaBindingManager.Instance.CallFunction(luaModelName, "Awake", this.gameObject);
            }
        }
        protected void Start()
        {
            if (StartInvoke)
            {
                LuaBindingManager.Instance.CallFunction(luaModelName, "Start", this.gameObject);
            }
        }
        protected void OnDestroy()
        {
            if (OnDestroyInvoke)
            {
                LuaBindingManager.Instance.CallFunction(luaModelName, "OnDestroy", this.gameObject);
            }
        }
        protected void OnDisable()
        {
            if (OnDisableInvoke)
            {
                LuaBindingManager.Instance.CallFunction(luaModelName, "OnDisable", this.gameObject);
            }
        }
        protected void OnEnable()
        {
            if (OnEnableInvoke)
            {
                LuaBindingManager.Instance.CallFunction(luaModelName, "OnEnable", this.gameObject);
            }
            if (autoLoad && Main.useBundle)
            {
                for (int i = 0; i < allAtlas.Count; i++)
                {
                    // Only null entries are loaded, so repeated enables reuse the earlier result.
                    // The asset is looked up by the atlas object's own name and must be a
                    // GameObject with a UIAtlas.
                    if (allAtlas[i].replacement == null)
                    {
                        allAtlas[i].replacement = ResourceManager.Load<GameObject>(allAtlas[i].name).GetComponent<UIAtlas>();
                    }
                }
                for (int j = 0; j < allFonts.Count; j++)
                {
                    if (allFonts[j].replacement == null)
                    {
                        allFonts[j].replacement = ResourceManager.Load<GameObject>(allFonts[j].name).GetComponent<UIFont>();
                    }
                }
                for (int k = 0; k < allUITextures.Count; k++)
                {
                    // ReplaceUITextures sets these to null so that the next enable reloads them
                    // here.
                    if (allUITextures[k].mainTexture == null)
                    {
                        allUITextures[k].mainTexture=ResourceManager.Load<Texture>(allTextureName[k]);
                    }
                }
            }
        }

       

        public void LoadAllObjects()
        {
            unityObjects = new UnityObjectDictionary();
            // The root gets an empty path and is never added itself; only its descendants get
            // keys.
            SetUnityObject(this.gameObject, string.Empty, unityObjects, null);
        }

        /// <summary>
        /// Names mark keys. Text before ':' is the name, and text after it is a comma list of
        /// component types. "!" drops the object but keeps its segment for its children. "~~" keys
        /// the object but adds no segment for its children. For "Panel" &gt; "~~Box" &gt;
        /// "Btn:UIButton" the keys are "Panel", "Panel/Box", "Panel/Btn" and "Panel/Btn:UIButton".
        /// </summary>
        public void SetUnityObject(GameObject go, string path, UnityObjectDictionary god, UnityObjectDictionary notCached, bool allObject = false)
        {
            // Empty at the root, so top-level keys have no leading separator.
            string basePath = (path != string.Empty) ? path + splitChar : string.Empty;

            string oldPath = path;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                bool isCacheToDictionary = true;
                // False only for names starting "!!". Such a name also passes the "!" test below,
                // which strips one character and leaves "!Name".
                bool isAllChildObjectIgnoreFirstChild = !child.name.StartsWith("!!");
                bool isSkipInPath = child.name.StartsWith("~~");
                string realName = string.Empty;
                // Only parts 0 and 1 are read, so any text after a second ':' is ignored.
                string[] childName = child.name.Split(new char[] { ':' });
                realName = childName[0];
                if (realName.StartsWith("!"))
                {
                    if (!realName.StartsWith("!~"))
                    {
                        //only cache components's children 
                        isCacheToDictionary = false;
                        realName = realName.Substring(1);
                    }
                    else
                    {
                        isAllChildObjectIgnoreFirstChild = false;
                        realName = realName.Substring(2);
                    }
                }
                if (isSkipInPath)
                {
                    // This strips the first two characters left after any '!' handling. For
                    // "~~Box" that gives "Box", the key of the object itself; its children's keys
                    // get no segment for it.
                    realName = realName.Substring(2);
                }
                // The parent's own path, given to "~~" children so that no segment is added for
                // this object.
                string childPath = oldPath;
                string cachePath = basePath + realName;

                if (isSkipInPath)
                {
                    SetUnityObject(child, childPath, god, notCached);
                }
                else if (isAllChildObjectIgnoreFirstChild)
                {
                    SetUnityObject(child, cachePath, god, notCached);
                }
                else
                {
                    SetUnityObject(child, cachePath, god, notCached, true);
                }

                // Children are recursed above, so their keys go in before this one. An exception
                // here is logged and ends only this child's component keys, and the loop then
                // moves to the next sibling.
                if (isCacheToDictionary)
                {
                    try
                    {
                        god.Add(cachePath, child);
                        if (childName.Length > 1)
                        {
                            string[] names = childName[1].Split(new char[] { ',' });
                            if (names != null)
                            {
                                foreach (var item in names)
                                {
                                    // Looked up by type name string; a missing type is logged and
                                    // the remaining names are still tried.
                                    var component = child.GetComponent(item);
                                    if (component != null)
                                    {
                                        god.Add(cachePath + ":" + item, component);
                                    }
                                    else
                                    {
                                        Debug.LogError("组件 " + item + " 不存在", child);
                                    }

                                }
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
                else if (notCached != null)
                {
                    // Receives "!" objects only when a map is given; LoadAllObjects passes null,
                    // so they are dropped.
                    notCached.AddWhithoutException(cachePath, child);
                }


            }
        }

        /// <summary>
        /// The key suffix is the runtime type's full name (Type.ToString), not the text written in
        /// a child name.
        /// </summary>
        void AddComponentRef<T>(GameObject go, string path, ref UnityObjectDictionary list) where T : Component
        {
            T childbehav = go.GetComponent<T>();
            if (childbehav != null)
            {
                string typeName = childbehav.GetType().ToString();
                list.Add(path + ":" + typeName, childbehav);
            }
        }

        /// <summary>
        /// 获取物体总路径
        /// </summary>
        public string GetUnityObjectPath(GameObject go, string childPath)
        {
            // Walks up the parents until it reaches a direct child of this transform, building the
            // same key as SetUnityObject; go must lie below this panel. For Btn under "~~Box"
            // under Panel, the calls run (Btn,"") then (Box,"Btn") then (Panel,"Btn"), giving
            // "Panel/Btn". Component suffixes are not added.
            string realName = string.Empty;
            string[] names = go.name.Split(new char[] { ':' });
            realName = names[0];
            if (realName.StartsWith("!"))
            {
                if (!realName.StartsWith("!~"))
                {
                    realName = realName.Substring(1);
                }
                else
                {
                    realName = realName.Substring(2);
                }
            }
            // Tested after the "!" stripping, the same order SetUnityObject uses.
            if (realName.StartsWith("~~"))
            {
                realName = realName.Substring(2);
                // The "~~" object itself is keyed by its own name, as SetUnityObject caches it.
                childPath = (childPath != string.Empty) ? childPath : realName;
                if (go.transform.parent != transform)
                {
                    return GetUnityObjectPath(go.transform.parent.gameObject, childPath);
                }

                return ((childPath != string.Empty) ? childPath : string.Empty);
            }

            string path = realName;
            if (go.transform.parent != transform)
            {
                return GetUnityObjectPath(go.transform.parent.gameObject, path + ((childPath != string.Empty) ? "/" + childPath : string.Empty));
            }

            return path + ((childPath != string.Empty) ? "/" + childPath : string.Empty);
        }

        /// <summary>
        /// Depth-first and including tf itself; nothing stops the same component from being added
        /// twice.
        /// </summary>
        void CollectAtlasInChildren<T>(Transform tf, List<T> list) where T : Component
        {
            T atlas = tf.GetComponent<T>();
            if (atlas != null)
            {
                list.Add(atlas);
            }
            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)
                {
                    CollectAtlasInChildren<T>(tf.GetChild(i), list);
                }
            }
        }

        /// <summary>
        /// Releases the textures; with autoLoad and Main.useBundle set, the next OnEnable reloads
        /// them by the names in allTextureName.
        /// </summary>
        public void ReplaceUITextures()
        {
            for (int i = 0; i < allUITextures.Count; i++)
            {
                allUITextures[i].mainTexture=null;
            }
        }

        /// <summary>
        /// Matches by reference and covers tf and its whole subtree.
        /// </summary>
        public void ReplaceAtlasInChildren(Transform tf, UIAtlas atlas, UIAtlas replaceAtlas)
        {
            UISprite sprite = tf.GetComponent<UISprite>();
            if (sprite != null && sprite.atlas==atlas)
            {
                sprite.atlas = replaceAtlas;
            }
            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)
                {
                    ReplaceAtlasInChildren(tf.GetChild(i), atlas,replaceAtlas);
                }
            }
        }

        public void ReplaceFontAtlasInChildren(Transform tf, UIFont atlas, UIFont replaceAtlas)
        {
            UILabel label = tf.GetComponent<UILabel>();
            if (label != null && label.bitmapFont == atlas)
            {
                label.bitmapFont = replaceAtlas;
            }
            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)
                {
                    ReplaceFontAtlasInChildren(tf.GetChild(i), atlas, replaceAtlas);
                }
            }
        }


        /// <summary>
        /// Each transform adds at most one entry: a UISprite stops the label and texture checks
        /// even when its atlas is null, and a label with a font stops the texture check.
        /// </summary>
        void CollectAtlasInChildren(Transform tf)
        {
            UISprite sprite = tf.GetComponent<UISprite>();
            if (sprite != null)
            {
                // Duplicates are judged by name, so two different atlases that share a name are
                // kept as one.
                if (sprite.atlas != null && !Contains(allAtlas, sprite.atlas.name))
                {
                    allAtlas.Add(sprite.atlas);
                }
            }

            else
            {
                UILabel label = tf.GetComponent<UILabel>();
                if (label != null && label.bitmapFont != null)
                {
                    if (!Contains(allFonts, label.bitmapFont.name))
                    {
                        allFonts.Add(label.bitmapFont);
                    }
                }
                else
                {
                    UITexture texture = tf.GetComponent<UITexture>();
                    if (texture != null && texture.mainTexture!=null)
                    {
                        if (!allUITextures.Contains(texture))
                        {
                            // The name is added with its component so that index k lines up in
                            // both lists.
                            allTextureName.Add(texture.mainTexture.name);
                            allUITextures.Add(texture);
                        }
                    }
                }
            }


            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)
                {
                    CollectAtlasInChildren(tf.GetChild(i));
                }
            }
        }

        /// <summary>
        /// Linear scan comparing Unity object names, not references.
        /// </summary>
        bool Contains<T>(List<T> list, string name) where T : Component
        {
            foreach (var atlas in list)
            {
                if (atlas.name == name)
                {
                    return true;
                }
            }
            return false;
        }

        void ClearAtlasAndFonts()
        {
            allAtlas.Clear();
            allFonts.Clear();
            allTextureName.Clear();
            allUITextures.Clear();

        }

        public void CollectAtlasAndFonts(Transform tf)
        {
            ClearAtlasAndFonts();
            CollectAtlasInChildren(tf);
        }

        /// <summary>
        /// All four lists are cleared first, so passing one of them starts it empty; any other list
        /// is appended to without being cleared.
        /// </summary>
        public void CollectAtlasAndFonts<T>(Transform tf, List<T> list) where T : Component
        {
            ClearAtlasAndFonts();
            CollectAtlasInChildren(tf, list);
        }
    }
}
