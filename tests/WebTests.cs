using System;
using System.IO;
using System.Threading;
using LocalServers;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 15: LuaWebService and LuaUnityWebRequest against a server on 127.0.0.1, with Lua callbacks.
/// </summary>
public class WebTests : IDisposable
{
    readonly LuaBindingManager mgr = LuaBindingManager.Instance;
    readonly ManualResetEventSlim release = new ManualResetEventSlim();
    readonly HttpServer server;
    readonly MonoBehaviour mono;

    public WebTests()
    {
        Engine.Reset();
        server = new HttpServer(ctx =>
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path == "/hang")
            {
                release.Wait();
                ctx.Response.Abort();
                return;
            }
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
            int status = path == "/echo" ? 200 : int.Parse(path.Substring(1));
            HttpServer.Reply(ctx, status, ctx.Request.HttpMethod + " " + ctx.Request.Url.Query + "|"
                + ctx.Request.ContentType + "|" + ctx.Request.Headers["X-Token"] + "|" + body);
        });
        mono = new GameObject("web").AddComponent<MonoBehaviour>();
        mgr.Create(null);
    }

    public void Dispose()
    {
        release.Set();
        server.Dispose();
        mgr.Close();
    }

    /// <summary>
    /// A fresh Lua callback each time, as a Lua caller hands one over; the service disposes it after use.
    /// </summary>
    LuaFunction ok
    {
        get { return (LuaFunction)mgr.DoString("return function(r, svc) got = r; gotSvc = svc end")[0]; }
    }

    LuaFunction fail
    {
        get { return (LuaFunction)mgr.DoString("return function(code, svc) failed = code end")[0]; }
    }

    string Url(string path)
    {
        return "http://" + server.Host + path;
    }

    object Got(string name = "got")
    {
        DateTime until = DateTime.Now.AddSeconds(10);
        while (mgr.GetVariable(name) == null && DateTime.Now < until)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        object v = mgr.GetVariable(name);
        mgr.DoString(name + " = nil");
        return v;
    }

    [Fact]
    public void WebServiceGetAndFormPostReachTheSuccessCallback()
    {
        LuaWebService get = new LuaWebService(mono, 0, Url("/echo"), "a=1&b=x", ok, fail);
        get.StartService();
        Assert.Equal("GET ?a=1&b=x|||", Got());
        Assert.Same(get, mgr.GetVariable("gotSvc"));

        new LuaWebService(mono, 1, Url("/echo"), "a=1&b=x y", ok, fail).StartService();
        Assert.Equal("POST |application/x-www-form-urlencoded||a=1&b=x+y", Got());
    }

    [Fact]
    public void WebServiceJsonPostSendsTheHeaders()
    {
        LuaWebService json = LuaWebService.CreateJsonHttpRequest(mono, 1, Url("/echo"), ok, fail);
        json.AddHeader("Content-Type", "application/json");
        json.AddHeader("X-Token", "t1");
        json.SetParam("{\"k\":1}");
        json.StartJsonService(true);
        Assert.Equal("POST |application/json|t1|{\"k\":1}", Got());
    }

    [Fact]
    public void WebServiceErrorStatusGivesTheFailureCode()
    {
        foreach (int status in new[] { 401, 404, 500 })
        {
            new LuaWebService(mono, 0, Url("/" + status), "", ok, fail).StartService();
            Assert.Equal(status == 500 ? 200 : status, Convert.ToInt32(Got("failed")));
        }
        Assert.Null(mgr.GetVariable("got"));
    }

    [Fact]
    public void WebServiceTimeoutGives99999()
    {
        new LuaWebService(mono, 0, Url("/hang"), "", ok, fail).StartService();
        for (int i = 0; i < 39; i++)
        {
            Engine.Step(0.5f);
        }
        Assert.Null(mgr.GetVariable("failed"));
        Engine.Step(0.5f);
        Assert.Equal(99999, Convert.ToInt32(mgr.GetVariable("failed")));
    }

    [Fact]
    public void WebRequestGetGivesTheTextCallback()
    {
        LuaUnityWebRequest get = new LuaUnityWebRequest(mono, 0, Url("/echo"), "a=1", fail);
        get.RegisterTextCallback(ok);
        get.StartService();
        Assert.Equal("GET ?a=1|||", Got());
        Assert.Same(get, mgr.GetVariable("gotSvc"));
    }

    [Fact]
    public void WebRequestBuildFormDataPutsTheFormBeforeTheUploadData()
    {
        LuaUnityWebRequest post = new LuaUnityWebRequest(mono, fail);
        post.CreatePostOnly(Url("/echo"));
        post.AddRequestHeader("X-Token", "t2");
        post.AddUploadData(System.Text.Encoding.UTF8.GetBytes("RAW"));
        post.AddStringFormData("a", "1");
        post.AddIntFormData("b", 2);
        post.AddStringFormDataByEncoding("c", "\u4e2d", 936);
        post.BuildFormData();
        post.RegisterBufferCallback(ok);
        post.StartService();
        Assert.Equal("POST |application/x-www-form-urlencoded|t2|a=1&b=2&c=%d6%d0RAW", Got());
    }

    [Fact]
    public void WebRequestAbortCallsNoCallback()
    {
        LuaUnityWebRequest get = new LuaUnityWebRequest(mono, Url("/hang"), fail);
        get.RegisterTextCallback(ok);
        get.StartService();
        Engine.Step(0.02f);
        get.Abort();
        for (int i = 0; i < 20; i++)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        Assert.Null(mgr.GetVariable("got"));
        Assert.Null(mgr.GetVariable("failed"));
    }
}
