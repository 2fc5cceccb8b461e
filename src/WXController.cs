/*
 * Drives WeChat login on Android. Start makes the first controller the singleton with an
 * AndroidWXHandler, Init sends APP_ID and APP_SECRET to it, and wxLogin starts the native login.
 * onGetAccessCode takes an authorization code and chains coroutines: getAccessToken exchanges it
 * for openid and access_token, then getUserInfo fetches the profile and passes it to Lua's
 * LuaWxController.LoginSuccess. Network errors and API error codes end the chain with a toast and
 * a log line.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WXController : MonoBehaviour {

    public static WXController Instance;
    public WXHandler wxHandler;
    public string APP_ID = string.Empty;
    public string APP_SECRET = string.Empty;
    public long loginTime;

    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
            wxHandler = new AndroidWXHandler();
        }
		else
		{
			Destroy(this.gameObject);
		}
    }

    /// <summary>
    /// Must follow Start, which creates wxHandler; the two app fields are sent as they stand when
    /// Init is called.
    /// </summary>
    public void Init()
    {
        wxHandler.initWX(APP_ID, APP_SECRET);
    }

    public void wxLogin()
    {
        wxHandler.wxLogin();
    }

    public void onGetAccessCode(string code)
    {
        StartCoroutine(getAccessToken(code));
    }

    /// <summary>
    /// 获取授权access_token
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public IEnumerator getAccessToken(string code)
    {
        string url = string.Format("https://api.weixin.qq.com/sns/oauth2/access_token?appid={0}&secret={1}&code={2}&grant_type=authorization_code",
                                     APP_ID, APP_SECRET, code);
        using WWW www = new WWW(url);
        // Suspends until the request completes. The using declaration above disposes the WWW once
        // the coroutine ends.
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            // The direct cast throws if the reply is a JSON value other than an object, and a null
            // parse result makes ContainsKey throw.
            Dictionary<string, object> dictionary = (Dictionary<string, object>)MiniJSONTool.Json.Deserialize(www.text);
            // This endpoint signals failure by including errcode. On success, openid and
            // access_token are read and the next request starts as a new coroutine.
            if (dictionary.ContainsKey("errcode"))
            {
                wxHandler.showToast("\t授权失败，错误代码：" + dictionary["errcode"]);
                Debug.Log(www.text);
            }
            else
            {
                string openid = dictionary["openid"].ToString();
                string access_token = dictionary["access_token"].ToString();

                StartCoroutine(getUserInfo(openid, access_token));
            }
        }
        else
        {
            wxHandler.showToast("\t网络连接失败，请稍后再试。");
            Debug.Log(www.error);
        }
    }

    /// <summary>
    /// 检验授权凭证access_token是否有效
    /// </summary>
    /// <param name="openid"></param>
    /// <param name="access_token"></param>
    /// <returns></returns>
    public IEnumerator checkAccessToken(string openid, string access_token)
    {
        string url = string.Format("https://api.weixin.qq.com/sns/auth?access_token={0}&openid={1}", access_token, openid);
        using WWW www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>)MiniJSONTool.Json.Deserialize(www.text);
            // This endpoint includes errcode in successful replies too, so 0 means the token is
            // valid and leads to getUserInfo. Any other code, or a reply without errcode, is shown
            // as a failure.
            if (dictionary.ContainsKey("errcode"))
            {
                int errcode = int.Parse(dictionary["errcode"].ToString());
                if (errcode == 0)
                {
                    StartCoroutine(getUserInfo(openid, access_token));
                }
                else
                {
                    wxHandler.showToast("\t检验失败，错误代码：" + errcode);
                    Debug.Log(www.text);
                }
            }
            else
            {
                wxHandler.showToast("\t检验失败，请稍后再试。");
                Debug.Log(www.text);
            }
        }
        else
        {
            wxHandler.showToast("\t网络连接失败，请稍后再试。");
            Debug.Log(www.error);
        }
    }

    /// <summary>
    /// 获取用户个人信息（UnionID机制）
    /// </summary>
    /// <param name="openid"></param>
    /// <param name="access_token"></param>
    public IEnumerator getUserInfo(string openid, string access_token)
    {
        string url = string.Format("https://api.weixin.qq.com/sns/userinfo?access_token={0}&openid={1}",
                                     access_token, openid);
        using WWW www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>)MiniJSONTool.Json.Deserialize(www.text);
            if (dictionary.ContainsKey("errcode"))
            {
                wxHandler.showToast("\t授权失败，错误代码：" + dictionary["errcode"]);
                Debug.Log(www.text);
            }
            else
            {
                // int.Parse throws on a non-numeric sex value, and any absent field such as
                // unionid throws KeyNotFoundException, so LoginSuccess is then not called.
                string nickname = dictionary["nickname"].ToString();   //昵称
            	int sex = int.Parse(dictionary["sex"].ToString());   //性别，1为男性，2为女性
                string province = dictionary["province"].ToString(); //省份
                string city = dictionary["city"].ToString();          //城市
                string country = dictionary["country"].ToString();    //国家
                string headimgurl = dictionary["headimgurl"].ToString(); //用户头像
                string unionid = dictionary["unionid"].ToString();    //用户统一标识。针对一个微信开放平台帐号下的应用，同一用户的unionid是唯一的。
                // Arguments reach Lua in this order: nickname, sex as an int, province, city,
                // country, headimgurl, unionid.
                LuaFramework.LuaBindingManager.Instance.CallFunction("LuaWxController", "LoginSuccess", nickname, sex, province, city, country, headimgurl, unionid);
            }
        }
        else
        {
            wxHandler.showToast("\t网络连接失败，请稍后再试。");
            Debug.Log(www.error);
        }
    }
}
