// The host's HTTP demo (job 15): once a Lua script sets the global table web_demo, one request of each kind goes to a small server on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using LocalServers;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// LuaWebService and LuaUnityWebRequest have no wraps: as their C# callers do, the demo makes them with the
/// Lua functions of web_demo (fresh ones each time, since a request disposes its callbacks).
/// </summary>
public class WebDemo : MonoBehaviour
{
    HttpServer server;
    int startedFrame = -1;

    public static void Build()
    {
        new GameObject("WebDemo").AddComponent<WebDemo>();
    }

    void Update()
    {
        LuaState lua = LuaBindingManager.Instance.getLuaState();
        if (startedFrame >= 0)
        {
            // The requests take real time while the host steps its frames.
            if (Time.frameCount - startedFrame < 100)
            {
                System.Threading.Thread.Sleep(10);
            }
            return;
        }
        if (lua == null || lua.GetTable("web_demo") == null)
        {
            return;
        }
        startedFrame = Time.frameCount;
        server = new HttpServer(Answer);
        string url = "http://" + server.Host;
        Func<string, LuaFunction> fn = name => lua.GetFunction("web_demo." + name);

        new LuaWebService(this, 0, url + "/hello", "name=mahjong", fn("OnText"), fn("OnFailed")).StartService();
        new LuaWebService(this, 1, url + "/echo", "seat=east&score=12", fn("OnText"), fn("OnFailed")).StartService();
        LuaWebService json = LuaWebService.CreateJsonHttpRequest(this, 1, url + "/echo", fn("OnText"), fn("OnFailed"));
        json.AddHeader("Content-Type", "application/json");
        json.SetParam("{\"table\":7}");
        json.StartJsonService(true);
        new LuaWebService(this, 0, url + "/missing", "", fn("OnText"), fn("OnFailed")).StartService();

        LuaUnityWebRequest text = new LuaUnityWebRequest(this, 0, url + "/hello", "from=unitywebrequest", fn("OnFailed"));
        text.RegisterTextCallback(fn("OnText"));
        text.StartService();
        LuaUnityWebRequest post = new LuaUnityWebRequest(this, fn("OnFailed"));
        post.CreatePostOnly(url + "/echo");
        post.AddUploadData(Encoding.UTF8.GetBytes("+upload"));
        post.AddStringFormData("room", "8");
        post.BuildFormData();
        post.RegisterBufferCallback(fn("OnBuffer"));
        post.StartService();
        LuaUnityWebRequest texture = new LuaUnityWebRequest(this, url + "/avatar.png", fn("OnFailed"));
        texture.RegisterTextureCallback(fn("OnTexture"), false);
        texture.StartService();
        LuaUnityWebRequest audio = new LuaUnityWebRequest(this, url + "/ding.wav", fn("OnFailed"));
        audio.RegisterAudioCallback(fn("OnAudio"), (int)AudioType.WAV);
        audio.StartService();
    }

    void OnDestroy()
    {
        if (server != null)
        {
            server.Dispose();
        }
    }

    static void Answer(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
        if (path == "/hello")
        {
            HttpServer.Reply(ctx, 200, "hello " + ctx.Request.Url.Query);
        }
        else if (path == "/echo")
        {
            HttpServer.Reply(ctx, 200, ctx.Request.ContentType + ": " + body);
        }
        else if (path == "/avatar.png")
        {
            HttpServer.Reply(ctx, 200, new Texture2D(32, 24).EncodeToPNG());
        }
        else if (path == "/ding.wav")
        {
            HttpServer.Reply(ctx, 200, Wav(8000, 4000));
        }
        else
        {
            HttpServer.Reply(ctx, 404, "");
        }
    }

    /// <summary>
    /// Half a second of a 440 Hz tone, 16-bit mono PCM.
    /// </summary>
    static byte[] Wav(int rate, int samples)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("RIFF"));
        w.Write(36 + samples * 2);
        w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        w.Write(16);
        w.Write((short)1);
        w.Write((short)1);
        w.Write(rate);
        w.Write(rate * 2);
        w.Write((short)2);
        w.Write((short)16);
        w.Write(Encoding.ASCII.GetBytes("data"));
        w.Write(samples * 2);
        for (int i = 0; i < samples; i++)
        {
            w.Write((short)(Math.Sin(2 * Math.PI * 440 * i / rate) * 8000));
        }
        return ms.ToArray();
    }
}
