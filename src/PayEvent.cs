/*
 * Runs the two-step purchase flow against the game server. OnPay posts gid and pid to /pay/appPay,
 * keeps the parsed reply in m_cCurrPay and hands its tokenId to AndroidPay.Pay. CheckPay then
 * posts that reply's orderid to /pay/payStatus and passes the server's retcode and msg to the Lua
 * LuaPayManager. HTTP failures at either step go to Lua error callbacks instead.
 */
using UnityEngine;
using System.Collections;

public class PayEvent : MonoBehaviour {
    public Pay m_cCurrPay;
    public bool m_bIsPay;

    public void OnPay(string gid, string pid)
    {
        WWWForm wForm = new WWWForm();
        wForm.AddField("gid", gid);
        wForm.AddField("pid", pid);
        StartCoroutine(SendPost(string.Format("{0}/pay/appPay", PayManager.ServerIP), wForm));
    }

    IEnumerator SendPost(string url, WWWForm _wForm)
    {
        WWW postData = new WWW(url, _wForm);
        yield return postData;
        if (postData.error != null)
        {
            LuaFramework.LuaBindingManager.Instance.CallFunction("LuaPayManager", "OnPostHttpError", postData.error);
        }
        else
        {
			// The as-cast gives null when the reply is not a JSON object, and the Pay constructor
			// then throws. Missing keys or a non-integer retcode also throw, so AndroidPay is not
			// called.
			System.Collections.Generic.Dictionary<string, object> rtjson = MiniJSONTool.Json.Deserialize(postData.text) as System.Collections.Generic.Dictionary<string, object>;
			m_cCurrPay = new Pay(rtjson);
            AndroidPay.Pay(m_cCurrPay.tokenId);
        }
    }

    public void CheckPay(string _strResult)
    {
        // Only the exact string "1" counts as paid. m_cCurrPay must already be set by a successful
        // OnPay, or reading orderid throws.
        m_bIsPay = _strResult == "1" ? true : false;
        WWWForm wForm = new WWWForm();
        wForm.AddField("orderid", m_cCurrPay.orderid);
        StartCoroutine(SendCheck(string.Format("{0}/pay/payStatus", PayManager.ServerIP), wForm));
    }

    IEnumerator SendCheck(string url, WWWForm _wForm)
    {
        WWW postData = new WWW(url, _wForm);
        yield return postData;
        if (postData.error != null)
        {
            LuaFramework.LuaBindingManager.Instance.CallFunction("LuaPayManager", "OnCheckHttpError", postData.error);
        }
        else
        {
			System.Collections.Generic.Dictionary<string, object> rtjson = MiniJSONTool.Json.Deserialize(postData.text) as System.Collections.Generic.Dictionary<string, object>;
            // Like Pay, this throws on missing keys or a non-integer retcode, in which case Lua
            // receives no result.
            CheckResult result = new CheckResult(rtjson);
            LuaFramework.LuaBindingManager.Instance.CallFunction("LuaPayManager", "OnPayResult", result.retcode, result.msg);
        }
    }
}

public class Pay
{
    public int retcode;
    public string msg;
    public string tokenId;
    public string orderid;
    /// <summary>
    /// Sets no orderid; only the dictionary constructor fills it.
    /// </summary>
    public Pay(int _retcode, string _msg, string _tokenId)
    {
        retcode = _retcode;
		msg = _msg;
		tokenId = _tokenId;
    }

    public Pay(System.Collections.Generic.Dictionary<string, object> dictJson)
    {
        retcode = int.Parse(dictJson["retcode"].ToString());
        msg = dictJson["msg"].ToString();
        tokenId = dictJson["tokenId"].ToString();
        orderid = dictJson["orderid"].ToString();
    }
}

public class CheckResult
{
    public int retcode;
    public string msg;
    public CheckResult(System.Collections.Generic.Dictionary<string, object> dictJson)
    {
        retcode = int.Parse(dictJson["retcode"].ToString());
        msg = dictJson["msg"].ToString();
    }
}
