/*
 * Runs Lua requests made with LuaWebService and LuaUnityWebRequest against a local HttpServer and
 * checks what the server received and which callback fired. The server's handler echoes the
 * method, query, content type, X-Token header and body, joined by '|', and replies with the status
 * written in the path. Requests to /hang block until release is set and then abort. The
 * constructor resets the engine and builds the Lua state, Got pumps Engine.Step until a callback
 * sets a global, and Dispose tears everything down.
 */
using System;
using System.IO;
using System.Threading;
using LocalServers;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 15: Lua makes LuaWebService and LuaUnityWebRequest requests through their wraps to a server on
/// 127.0.0.1; its callbacks ok and fail set the globals the tests read.
/// </summary>
public class WebTests : IDisposable
{
    readonly LuaBindingManager mgr = LuaBindingManager.Instance;
    /// <summary>
    /// Gate for /hang handlers; it stays unset until Dispose.
    /// </summary>
    readonly ManualResetEventSlim release = new ManualResetEventSlim();
    readonly HttpServer server;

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
            // "/404" gives status 404; any path other than /echo must be a number, or int.Parse
            // throws.
            int status = path == "/echo" ? 200 : int.Parse(path.Substring(1));
            HttpServer.Reply(ctx, status, ctx.Request.HttpMethod + " " + ctx.Request.Url.Query + "|"
                + ctx.Request.ContentType + "|" + ctx.Request.Headers["X-Token"] + "|" + body);
        });
        mgr.Create(null);
        // This component is passed as the first argument to every New call below.
        mgr.getLuaState()["mono"] = new GameObject("web").AddComponent<MonoBehaviour>();
        mgr.getLuaState()["url"] = "http://" + server.Host;
        // ok stores the result and the service object, while fail stores only the code in failed,
        // so the tests can tell which path ran.
        mgr.DoString("Web = LuaFramework.LuaWebService\nRequest = LuaFramework.LuaUnityWebRequest\n"
            + "function ok(r, svc) got = r; gotSvc = svc end\nfunction fail(code, svc) failed = code end");
    }

    public void Dispose()
    {
        // Setting release first lets handlers blocked on /hang return before the server is
        // disposed.
        release.Set();
        server.Dispose();
        mgr.Close();
    }

    object Lua(string chunk)
    {
        object[] r = mgr.DoString(chunk);
        // The first value a chunk returns, or null if it returns none.
        return r != null && r.Length > 0 ? r[0] : null;
    }

    object Got(string name = "got")
    {
        // Polls for up to 10 seconds, stepping the engine each turn so callbacks can fire.
        // Clearing the global afterwards makes each loop pass wait for a fresh value.
        DateTime until = DateTime.Now.AddSeconds(10);
        while (mgr.GetVariable(name) == null && DateTime.Now < until)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        object v = mgr.GetVariable(name);
        Lua(name + " = nil");
        return v;
    }

    [Fact]
    public void WebServiceGetAndFormPostReachTheSuccessCallback()
    {
        Lua("get = Web.New(mono, 0, url .. '/echo', 'a=1&b=x', ok, fail)\nget:StartService()");
        Assert.Equal("GET ?a=1&b=x|||", Got());
        Assert.Equal(true, Lua("return gotSvc == get and get.id > 0"));

        Lua("Web.New(mono, 1, url .. '/echo', 'a=1&b=x y==', ok, fail):StartService()");
        // Spaces become '+' and '=' inside a value becomes %3d, while the '=' and '&' separators
        // stay as they are.
        Assert.Equal("POST |application/x-www-form-urlencoded||a=1&b=x+y%3d%3d", Got());
    }

    [Fact]
    public void WebServiceJsonPostSendsTheHeaders()
    {
        Lua(@"local json = Web.CreateJsonHttpRequest(mono, 1, url .. '/echo', ok, fail)
            json:AddHeader('Content-Type', 'application/json')
            json:AddHeader('X-Token', 't1')
            json:SetParam('{""k"":1}')
            json:StartJsonService(true)");
        Assert.Equal("POST |application/json|t1|{\"k\":1}", Got());
    }

    [Fact]
    public void WebServiceErrorStatusGivesTheFailureCode()
    {
        foreach (int status in new[] { 401, 404, 500 })
        {
            Lua("Web.New(mono, 0, url .. '/" + status + "', '', ok, fail):StartService()");
            Assert.Equal(status == 500 ? 200 : status, Convert.ToInt32(Got("failed")));
        }
        Assert.Null(mgr.GetVariable("got"));
    }

    [Fact]
    public void WebServiceTimeoutGives99999()
    {
        Lua("Web.New(mono, url .. '/hang', ok, fail):StartService()");
        // Thirty-nine steps of 0.5 add up to 19.5 seconds without a failure, and the fortieth step
        // brings the total to 20, which delivers 99999.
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
        Lua("get = Request.New(mono, 0, url .. '/echo', 'a=1', fail)\nget:RegisterTextCallback(ok)\nget:StartService()");
        Assert.Equal("GET ?a=1|||", Got());
        Assert.Equal(true, Lua("return gotSvc == get and get.id > 0"));
    }

    [Fact]
    public void WebRequestErrorStatusGivesTheFailureCodeOnly()
    {
        foreach (int status in new[] { 401, 404 })
        {
            Lua("local r = Request.New(mono, url .. '/" + status + "', fail)\nr:RegisterTextCallback(ok)\nr:StartService()");
            Assert.Equal(status, Convert.ToInt32(Got("failed")));
        }
        Assert.Null(mgr.GetVariable("got"));
    }

    [Fact]
    public void WebRequestBuildFormDataPutsTheFormBeforeTheUploadData()
    {
        Lua(@"local post = Request.New(mono, fail)
            post:CreatePostOnly(url .. '/echo')
            post:AddRequestHeader('X-Token', 't2')
            post:AddUploadData('RAW')
            post:AddStringFormData('a', '1')
            post:AddIntFormData('b', 2)
            post:AddStringFormDataByEncoding('c', '\u{4e2d}', 936)
            post:BuildFormData()
            post:RegisterBufferCallback(ok)
            post:StartService()");
        // The encoded form fields come first and RAW follows with no separator. The value c is
        // percent-encoded from its code page 936 bytes.
        Assert.Equal("POST |application/x-www-form-urlencoded|t2|a=1&b=2&c=%d6%d0RAW", Got());
    }

    [Fact]
    public void WebRequestFormPostKeepsTheWholeValueAndBuildFormDataAddsLaterFieldsOnce()
    {
        Lua(@"local post = Request.New(mono, 1, url .. '/echo', 'a=x==', fail)
            post:AddStringFormData('b', '2')
            post:BuildFormData()
            post:RegisterTextCallback(ok)
            post:StartService()");
        // The whole value x== is kept and encoded, and b is appended once.
        Assert.Equal("POST |application/x-www-form-urlencoded||a=x%3d%3d&b=2", Got());
    }

    [Fact]
    public void WebRequestTimeoutGives99999()
    {
        // customTimeOut is set to 1 so the timeout fires within Got's polling window.
        Lua("local r = Request.New(mono, url .. '/hang', fail)\nr:RegisterTextCallback(ok)\nr.customTimeOut = 1\nr:StartService()");
        Assert.Equal(99999, Convert.ToInt32(Got("failed")));
    }

    [Fact]
    public void WebRequestAbortCallsNoCallback()
    {
        Lua("hung = Request.New(mono, url .. '/hang', fail)\nhung:RegisterTextCallback(ok)\nhung:StartService()");
        // One step gets the request started before Abort is called.
        Engine.Step(0.02f);
        Lua("hung:Abort()");
        // Twenty more steps give any late callback the chance to fire before the asserts.
        for (int i = 0; i < 20; i++)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        Assert.Null(mgr.GetVariable("got"));
        Assert.Null(mgr.GetVariable("failed"));
    }
}
