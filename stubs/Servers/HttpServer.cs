// Stand-in for the game's asset server (ServeFolder) and other web servers: a small HTTP server on 127.0.0.1 answering through a handler.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace LocalServers
{
    public sealed class HttpServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Action<HttpListenerContext> handle;

        /// <summary>
        /// Starts on a free port; each request runs the handler on its own task, which must close the response.
        /// </summary>
        public HttpServer(Action<HttpListenerContext> handle)
        {
            this.handle = handle;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Task.Run(Accept);
        }

        /// <summary>
        /// The asset server: GET /path answers the file folder/path, or 404.
        /// </summary>
        public static HttpServer ServeFolder(string folder)
        {
            return new HttpServer(ctx =>
            {
                string path = Path.Combine(folder, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(path))
                {
                    Reply(ctx, 200, File.ReadAllBytes(path));
                }
                else
                {
                    Reply(ctx, 404, new byte[0]);
                }
            });
        }

        public int Port { get; private set; }

        /// <summary>
        /// "127.0.0.1:port", to put where the code has a host name.
        /// </summary>
        public string Host
        {
            get { return "127.0.0.1:" + Port; }
        }

        public static void Reply(HttpListenerContext ctx, int status, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        public static void Reply(HttpListenerContext ctx, int status, string body)
        {
            Reply(ctx, status, System.Text.Encoding.UTF8.GetBytes(body));
        }

        async Task Accept()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() =>
                {
                    try
                    {
                        handle(ctx);
                    }
                    catch (Exception)
                    {
                        ctx.Response.Abort();
                    }
                });
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
