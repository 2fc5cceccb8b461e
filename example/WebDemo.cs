// The host's part for Lua HTTP (job 15): a small server on 127.0.0.1 whose base URL each Lua state gets as the global webBaseUrl.
using System;
using System.IO;
using System.Net;
using System.Text;
using LocalServers;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua makes the requests itself (example/lua/web_demo.lua); they run on this MonoBehaviour, the global
/// webDemo (Lua has no wrap to find one). One server serves the whole process.
/// </summary>
public class WebDemo : MonoBehaviour
{
    static HttpServer server;
    LuaState exposedTo;

    public static void Build()
    {
        new GameObject("WebDemo").AddComponent<WebDemo>();
    }

    void Update()
    {
        LuaState lua = LuaBindingManager.Instance.getLuaState();
        if (lua == null || lua == exposedTo)
        {
            return;
        }
        exposedTo = lua;
        if (server == null)
        {
            server = new HttpServer(Answer);
        }
        lua["webBaseUrl"] = "http://" + server.Host;
        lua["webDemo"] = this;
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
        else if (path == "/vip")
        {
            HttpServer.Reply(ctx, 401, "");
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
