/*
 * Wraps a UniWebView component on the same GameObject for callers that go through
 * LuaBindingManager, and reports page events to functions of the Lua-side "UIWebView". Awake reads
 * an integer from a Java class, and IsUseWebView returns true only when that value is above 20.
 * setTexture should come before OpenNuiWebView, which gets or adds the view, binds the texture and
 * creates the native view. It then attaches four event handlers and, for a non-empty url, starts
 * loading while keeping the view hidden. The page becomes visible when OnPageFinished fires. Every
 * other public method except setTexture, IsUseWebView and CloseWebWaitInvoke forwards to UniWeb,
 * so OpenNuiWebView must have run first.
 */
using UnityEngine;

using System;
using LuaFramework;




public class UniWebViewManager : MonoBehaviour
{
    /// <summary>
    /// Set by setTexture and given to the view as its reference rectangle in OpenNuiWebView.
    /// </summary>
    private UITexture Tex;

    private UniWebView UniWeb;
    /// <summary>
    /// Stays 0 when the Java call is skipped, and then IsUseWebView returns false.
    /// </summary>
    private int LV;

    void Awake()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.system.tools.GetAPILV");
        Debug.Log(jc);
        if (jc!=null)
        {
            // Calls a static Java method through JNI. The result is kept in LV for IsUseWebView.
            LV = jc.CallStatic<int>("GetApiData");
            Debug.Log("安卓版本号API-"+LV);
        }
    }

    /// <summary>
    /// 获取是否使用安卓原生webview 
    /// </summary>
    public bool IsUseWebView()
    {
        Debug.Log("安卓版本号API-" + LV);
        if (LV>20)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 设置对应场景的Texture2D画布对象
    /// </summary>
    public void setTexture(UITexture tex)
    {
        Tex = tex;
    }
    /// <summary>
    /// 获取通过url渲染的网页
    /// </summary>
    /// <param name="url"></param>
    public void OpenNuiWebView(string url, float width, float height)
    {
        // Reuses a UniWebView already on this object, so opening again does not add a second
        // component.
        UniWeb = gameObject.GetComponent<UniWebView>();
        if (UniWeb==null)
        {
            UniWeb = gameObject.AddComponent<UniWebView>();
        }
        Debug.Log(UniWeb);
        ///绑定界面对应的Texture
        UniWeb.ReferenceRectTransform = Tex;
        ///创建webview的监听
        UniWeb.CreateWebListener();
        ///创建webview
        UniWeb.initNuiWebView(url, width, height);
        ///然后绑定监听
        // Each is removed first, so opening again without CloseNuiWebView does not attach it twice.
        UniWeb.OnPageStarted -= this._webView_OnPageStarted;
        UniWeb.OnPageStarted += this._webView_OnPageStarted;
        //web view did finish load event
        UniWeb.OnPageFinished -= this._webView_OnPageFinished;
        UniWeb.OnPageFinished += this._webView_OnPageFinished;
        //web view did fail load event
        UniWeb.OnPageErrorReceived -= this._webView_OnPageErrorReceived;
        UniWeb.OnPageErrorReceived += this._webView_OnPageErrorReceived;
        //web view did receive a message event
        UniWeb.OnMessageReceived -= this._webView_OnMessageReceived;
        UniWeb.OnMessageReceived += this._webView_OnMessageReceived;
        // Runs only after UniWeb has been assigned above, because it forwards to that field.
        SetBackButtonEnabled(false);
        Debug.Log("读取URL" + url);
        ///然后启动网页连接
        if (!string.IsNullOrEmpty(url))
        {
            Debug.Log("读取URL");
            UniWeb.Load(url, false);
            // Show is followed at once by Hide, so the view stays hidden while loading until
            // _webView_OnPageFinished shows it.
            UniWeb.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
            UniWeb.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
        }
    }
    
    /// <summary>
    /// 关闭原生NUIwebview
    /// </summary>
    public void CloseNuiWebView()
    {
        //关闭网页
        UniWeb.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
        //移除绑定监听
        UniWeb.OnPageStarted -= this._webView_OnPageStarted;
        //移除绑定监听
        UniWeb.OnPageFinished -= this._webView_OnPageFinished;
        //移除绑定监听
        UniWeb.OnPageErrorReceived -= this._webView_OnPageErrorReceived;
        //移除绑定监听
        UniWeb.OnMessageReceived -= this._webView_OnMessageReceived;
        //结束销毁关闭网页
        UniWeb.OnDestroy();
    }
    /// <summary>
    /// 把对对应的js方法加到webview对象上
    /// </summary>
    /// <param name="m_js">js代码，产考网页上的</param>
    public void AddJavaScript(string m_js)
    {
        // Logs success only when resultCode is the string "0". Any other code is only logged, and
        // the caller is not told.
        UniWeb.AddJavaScript(m_js, (payload) => {
            if (payload.resultCode.Equals("0"))
            {
                Debug.Log("AddJavaScript成功！！！！！！！！！");
            }
            else
            {
                Debug.Log("AddJavaScript出现问题！！！！！！！！！");
            }
        });
    }
    /// <summary>
    /// 调用网页上的js方法
    /// </summary>
    /// <param name="m_js">方法名 参考网页上的</param>
    public void EvaluateJavaScript(string m_js)
    {
        // Uses the same "0" check as AddJavaScript. The script's result data is not passed on.
        UniWeb.EvaluateJavaScript(m_js, (payload) =>
        {
            if (payload.resultCode.Equals("0"))
            {
                Debug.Log("EvaluateJavaScript成功！！！！！！！！！");
            }
            else
            {
                Debug.Log("EvaluateJavaScript出现问题！！！！！！！！！");
            }
        });
    }
    // 网页加载开始事件
    void _webView_OnPageStarted(UniWebView webView, string url)
    {
        // Each page event calls a named function of "UIWebView" through LuaBindingManager.
        // Renaming one on the Lua side breaks that event.
        LuaBindingManager.Instance.CallFunction("UIWebView", "OnOpenWebStart");
        Debug.Log("网页开始加载 " + url);
    }
    //网页加载完成事件
    void _webView_OnPageFinished(UniWebView webView,int statusCode, string url)
    {
        LuaBindingManager.Instance.CallFunction("UIWebView", "OnOpenWebSuccess");
        // This is where a page loaded by OpenNuiWebView first becomes visible.
        UniWeb.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
        Debug.Log("网页加载成功！！！！！！！！！");
    }
    //网页加载失败
    void _webView_OnPageErrorReceived(UniWebView webView, int errorCode, string errorMessage)
    {
        Debug.Log("网页加载出错");
        LuaBindingManager.Instance.CallFunction("UIWebView", "OnOpenWebFail");
    }
    /// <summary>
    /// 接受JavaScript 传过来的消息  参考在网页->js在最前面加参数消息路径  例：invokenative://html?key=25&value=100
    /// </summary>
    void _webView_OnMessageReceived(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log("js返回消息："+message.RawMessage);
        // A message is forwarded only if its path is "html" and it has exactly two arguments,
        // named key and value. Anything else is only logged as an error.
        if (string.Equals(message.Path, "html"))
        {
            Debug.Log(message.Args.Count == 2);
            if (message.Args.Count ==2)
            {
                // Argument keys are unique, so with two arguments a count of 2 means both names
                // are present. For example, arguments key and x give a count of 1 and are
                // rejected.
                int matchedKeys = 0;
                foreach ( string key in message.Args.Keys)
                {
                    if (string.Equals(key, "key"))
                    {
                        matchedKeys++;
                    }
                    else if(string.Equals(key, "value"))
                    {
                        matchedKeys++;
                    }
                }
                if(matchedKeys==2)
                {
                    Debug.Log("js返回消息direction：" + message.Args["key"]);
                    Debug.Log("js返回消息distance：" + message.Args["value"]);
                    // Passes the raw key and value arguments to the Lua-side OnHtmlBack.
                    LuaBindingManager.Instance.CallFunction("UIWebView", "OnHtmlBack", message.Args["key"], message.Args["value"]);
                }
                else
                {
                        Debug.LogError("接收到的消息协议格式不对");
                }
            }
            else
            {
                Debug.LogError("接收到的消息数量不对");
            }
        }
        else
        {
            Debug.LogError("接收到的消息路径不对");
        }
    }

    public void Load(string url)
    {
        UniWeb.Load(url, false);
    }
    public void Reload()
    {
        UniWeb.Reload();
    }
    public void Show()
    {
        UniWeb.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }
    public void Hide()
    {
        UniWeb.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }
    public void Stop()
    {
        UniWeb.Stop();
    }
    public void setWebBack(Color col)
    {
        UniWeb.setWebBack(col);
    }
    public void CloseWebWaitInvoke(float time)
    {
        // MonoBehaviour.Invoke looks the method up by its string name, so renaming CloseWebWait
        // stops the delayed Lua call.
        Invoke("CloseWebWait", time);
    }
    void CloseWebWait()
    {
        LuaBindingManager.Instance.CallFunction("UIWebView", "OnCloseWebWait");
    }
    public void CleanCache()
    {
        UniWeb.CleanCache();
    }
    public void SetBackButtonEnabled(bool open)
    {
        UniWeb.SetBackButtonEnabled(open);
    }
}
/// <summary>
/// Holds the result of a native script call. Its resultCode is the string that the AddJavaScript
/// and EvaluateJavaScript callbacks compare with "0".
/// </summary>
[System.Serializable]
public class UniWebViewNativeResultPayload
{
    public string identifier;
    public string resultCode;
    public string data;
}
