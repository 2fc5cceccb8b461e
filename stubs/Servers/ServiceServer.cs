// Stand-in for the game's outside web services (sign-in, pay): JSON answers to query and form fields, over HttpServer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace LocalServers
{
    /// <summary>
    /// Answers each request with the JSON its path gives, one request at a time.
    /// </summary>
    public abstract class ServiceServer
    {
        readonly HttpServer server;

        protected ServiceServer()
        {
            server = new HttpServer(Handle);
        }

        /// <summary>
        /// "127.0.0.1:port".
        /// </summary>
        public string Host
        {
            get { return server.Host; }
        }

        void Handle(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            Dictionary<string, string> args = Fields(ctx.Request.Url.Query.TrimStart('?'));
            foreach (KeyValuePair<string, string> pair in Fields(body))
            {
                args[pair.Key] = pair.Value;
            }
            string answer;
            lock (this)
            {
                answer = Answer(ctx.Request.Url.AbsolutePath, args);
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            HttpServer.Reply(ctx, answer == null ? 404 : 200, answer ?? string.Empty);
        }

        /// <summary>
        /// The JSON answer to a path and its query and form fields, or null for 404.
        /// </summary>
        protected abstract string Answer(string path, Dictionary<string, string> args);

        static Dictionary<string, string> Fields(string text)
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

        protected static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : string.Empty;
        }

        protected static string Quote(string s)
        {
            return System.Text.Json.JsonSerializer.Serialize(s);
        }
    }
}
