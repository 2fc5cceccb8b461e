// Stand-in for the game's outside web services: the base of the small HTTP servers on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LocalServers
{
    /// <summary>
    /// Listens on 127.0.0.1 at a free port and answers each request on a background thread.
    /// </summary>
    public abstract class LocalHttpServer : IDisposable
    {
        HttpListener listener;
        Thread thread;

        public int Port { get; private set; }

        /// <summary>
        /// http://127.0.0.1:port, no trailing slash.
        /// </summary>
        public string Url
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Start()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        void Serve()
        {
            HttpListener l = listener;
            while (l.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = l.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Dictionary<string, string> args = ParseQuery(context.Request.Url.Query.TrimStart('?'));
                foreach (KeyValuePair<string, string> pair in ParseQuery(body))
                {
                    args[pair.Key] = pair.Value;
                }
                string answer;
                lock (this)
                {
                    answer = Answer(context.Request.Url.AbsolutePath, args);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? string.Empty);
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The JSON answer for a path and its query/form fields, or null for 404.
        /// </summary>
        protected abstract string Answer(string path, Dictionary<string, string> args);

        static Dictionary<string, string> ParseQuery(string text)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                result[WebUtility.UrlDecode(name)] = WebUtility.UrlDecode(value);
            }
            return result;
        }

        protected static string Quote(string s)
        {
            return System.Text.Json.JsonSerializer.Serialize(s);
        }
    }
}
