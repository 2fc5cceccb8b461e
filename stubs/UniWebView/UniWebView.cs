// Stands in for the UniWebView plugin (the native web view): pages loaded over HTTP raise its page events.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

public enum UniWebViewTransitionEdge
{
    None
}

/// <summary>
/// A message a page sends by navigating to scheme://path?key=value&amp;...
/// </summary>
public class UniWebViewMessage
{
    public string RawMessage { get; private set; }
    public string Path { get; private set; }
    public Dictionary<string, string> Args { get; private set; }

    public UniWebViewMessage(string rawMessage)
    {
        RawMessage = rawMessage;
        Args = new Dictionary<string, string>();
        int schemeEnd = rawMessage.IndexOf("://", StringComparison.Ordinal);
        string rest = schemeEnd < 0 ? rawMessage : rawMessage.Substring(schemeEnd + 3);
        int query = rest.IndexOf('?');
        Path = Uri.UnescapeDataString(query < 0 ? rest : rest.Substring(0, query));
        if (query < 0)
        {
            return;
        }
        foreach (string pair in rest.Substring(query + 1).Split('&'))
        {
            if (pair.Length == 0)
            {
                continue;
            }
            int eq = pair.IndexOf('=');
            string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
            Args[key] = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
    }
}

/// <summary>
/// The native view: Load fetches an http(s) page and raises OnPageStarted, then OnPageFinished, or
/// OnPageErrorReceived when it cannot connect or the server answers an error status. Loading a URL
/// of any other scheme is a page's message: OnMessageReceived, as the native view does. Events come
/// in a later frame (Update), once CreateWebListener has set up the listener.
/// </summary>
public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);

    public event PageStartedDelegate OnPageStarted;
    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;

    static readonly HttpClient http = new HttpClient();

    /// <summary>
    /// The NGUI texture the view is laid over.
    /// </summary>
    public UITexture ReferenceRectTransform;

    // The state the calls give the view, for the host and tests to read.
    public float width { get; private set; }
    public float height { get; private set; }
    public bool visible { get; private set; }
    public bool backButtonEnabled { get; private set; } = true;
    public Color background { get; private set; } = Color.white;

    readonly Queue<Action> events = new Queue<Action>();
    bool listening;
    string url;
    bool pageLoaded;
    Task<int> loading;
    CancellationTokenSource cancel;

    public void CreateWebListener()
    {
        listening = true;
    }

    public void initNuiWebView(string url, float width, float height)
    {
        this.url = url;
        this.width = width;
        this.height = height;
    }

    public void Load(string url, bool skipEncoding)
    {
        if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            UniWebViewMessage message = new UniWebViewMessage(url);
            Raise(() => OnMessageReceived?.Invoke(this, message));
            return;
        }
        Stop();
        this.url = url;
        pageLoaded = false;
        Raise(() => OnPageStarted?.Invoke(this, url));
        cancel = new CancellationTokenSource();
        loading = Fetch(url, cancel.Token);
    }

    static async Task<int> Fetch(string url, CancellationToken token)
    {
        using (HttpResponseMessage response = await http.GetAsync(url, token))
        {
            return (int)response.StatusCode;
        }
    }

    public void Reload()
    {
        if (url != null)
        {
            Load(url, true);
        }
    }

    public void Stop()
    {
        if (cancel != null)
        {
            cancel.Cancel();
        }
        loading = null;
        cancel = null;
    }

    public void Show(bool fade, UniWebViewTransitionEdge edge, float duration, Action completionHandler)
    {
        visible = true;
        completionHandler?.Invoke();
    }

    public void Hide(bool fade, UniWebViewTransitionEdge edge, float duration, Action completionHandler)
    {
        visible = false;
        completionHandler?.Invoke();
    }

    public void setWebBack(Color color)
    {
        background = color;
    }

    public void CleanCache()
    {
    }

    public void SetBackButtonEnabled(bool enabled)
    {
        backButtonEnabled = enabled;
    }

    /// <summary>
    /// Nothing runs the script; the native side answers success ("0") while a page is loaded.
    /// The handler gets the project's UniWebViewNativeResultPayload.
    /// </summary>
    public void AddJavaScript(string jsString, Action<dynamic> completionHandler)
    {
        RunScript(completionHandler);
    }

    public void EvaluateJavaScript(string jsString, Action<dynamic> completionHandler)
    {
        RunScript(completionHandler);
    }

    void RunScript(Action<dynamic> completionHandler)
    {
        Type payloadType = null;
        foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            payloadType = payloadType ?? assembly.GetType("UniWebViewNativeResultPayload");
        }
        dynamic payload = Activator.CreateInstance(payloadType);
        payload.identifier = Guid.NewGuid().ToString();
        payload.resultCode = pageLoaded ? "0" : "-1";
        payload.data = string.Empty;
        Raise(() => completionHandler?.Invoke(payload));
    }

    /// <summary>
    /// Closes the native view: loading stops and no more events come.
    /// </summary>
    public void OnDestroy()
    {
        Stop();
        events.Clear();
        listening = false;
        visible = false;
    }

    void Raise(Action e)
    {
        if (listening)
        {
            events.Enqueue(e);
        }
    }

    void Update()
    {
        while (events.Count > 0)
        {
            events.Dequeue()();
        }
        if (loading == null || !loading.IsCompleted)
        {
            return;
        }
        Task<int> done = loading;
        string page = url;
        loading = null;
        if (done.IsFaulted)
        {
            Raise(() => OnPageErrorReceived?.Invoke(this, -1, done.Exception.GetBaseException().Message));
        }
        else if (done.Result >= 400)
        {
            Raise(() => OnPageErrorReceived?.Invoke(this, done.Result, "HTTP " + done.Result));
        }
        else
        {
            pageLoaded = true;
            Raise(() => OnPageFinished?.Invoke(this, done.Result, page));
        }
    }
}
