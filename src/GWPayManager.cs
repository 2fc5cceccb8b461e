/*
 * Lazily created singleton that relays payment requests to the Android bridge and returns results
 * to Lua. Reading Instance creates a GameObject named GWPayManager that survives scene loads.
 * onPay forwards order fields to AndroidPay; onPayResult passes the result JSON unchanged to
 * LuaPayManager.OnPayResult.
 */
using UnityEngine;
using LuaFramework;

public class GWPayManager : MonoBehaviour
{
    private static GWPayManager _instance;

    
    public static GWPayManager Instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("GWPayManager");
                // Keeps the instance, and so its result callback, alive across scene changes.
                GameObject.DontDestroyOnLoad(go);
                _instance = go.AddComponent<GWPayManager>();
            }
            return _instance;
        }
    }
    
    public  void onPay(string gid,string url,string agentId,int marketPrice,string goodsUbId,int price, string name, string sn, int paytype)
    {
        AndroidPay.Pay(gid, url ,agentId, marketPrice,goodsUbId,price,name,sn,paytype);
    }
    
    public  void onPayResult(string json)
    {
        LuaBindingManager.Instance.CallFunction("LuaPayManager","OnPayResult",json);
    }
}
