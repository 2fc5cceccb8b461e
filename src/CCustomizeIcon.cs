/*
 * Lazily creates one component on a GameObject that DontDestroyOnLoad keeps across scene loads,
 * starts a native Android activity, and turns base64 image strings into a Texture2D that it hands
 * to a Lua function. The Lua function is not called if decoding or image loading fails.
 */
using UnityEngine;
using System;
using LuaFramework;
public class CCustomizeIcon : MonoBehaviour {
    private static CCustomizeIcon _instance;
    public static CCustomizeIcon Instance {
        get {
            if (_instance == null) {
                GameObject gObject = new GameObject("CustomizeIcon");
                DontDestroyOnLoad(gObject);
                _instance = gObject.AddComponent<CCustomizeIcon>();
            }

            return _instance;
        }
    }

    // Capture Image
    public void _OpenCameraAlbums() {
        AndroidJavaObject m_android = new AndroidJavaObject("com.freehead.Mahjong.UnityGWFreeHead");
        m_android.CallStatic("StartFreeHeadActivity");
    }

    // 截图回调
    public void PickImageCallBack_Base64(string str64) {
        try {
            Debug.Log("str64 = " + str64);
            // Strips '%' and ',' and turns spaces back into '+', then pads to a multiple of four;
            // a length of 10 gets two '=' to reach 12.
            string base64 = str64.Trim().Replace("%", string.Empty).Replace(",", string.Empty).Replace(" ", "+");
            if (base64.Length % 4 > 0) {
                base64 = base64.PadRight(base64.Length + 4 - base64.Length % 4, '=');
            }
            byte[] arr = Convert.FromBase64String(base64);
            // The 1x1 size is a placeholder, because LoadImage resizes the texture to the decoded
            // image.
            Texture2D texture = new Texture2D(1, 1);
            if (texture.LoadImage(arr)) {
                LuaBindingManager.Instance.CallFunction("UIMainMenuGW.OnGetTexture", texture);
            }
            else {
                Debug.LogError("LoadImage failed");
            }
        }
        catch (Exception ex) {
            // Only the message is logged, so the Lua side never hears of the failure.
            Debug.LogError(ex.Message);
        }
    }

    public void OnGetPhoto(string str) {
        // This input is not cleaned and there is no try, so a malformed string throws out of the
        // method.
        byte[] arr = Convert.FromBase64String(str);
        Texture2D texture = new Texture2D(1, 1);
        bool loaded = texture.LoadImage(arr);
        Debug.Log("td1 = " + texture);
        if (loaded) {
            LuaBindingManager.Instance.CallFunction("UIMainMenuGW.OnGetTexture", texture);
            Debug.Log("td2 = " + texture);
        }
    }
}
