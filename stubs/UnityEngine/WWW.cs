// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient and file reads, finished on frame steps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// One transfer, run on the thread pool; callers see its end through isDone on later frames.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        /// <summary>
        /// Host (or host:port) of a URL in the code to the host:port that serves it, e.g.
        /// "api.weixin.qq.com" to "127.0.0.1:8080". UnityWebRequest uses it too.
        /// </summary>
        public static readonly Dictionary<string, string> hostRemap = new Dictionary<string, string>();

        readonly Transfer transfer;
        readonly string requestUrl;
        AssetBundle bundle;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        /// <summary>
        /// A body makes it a POST; only the given headers are sent.
        /// </summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            requestUrl = url;
            transfer = new Transfer(url, postData != null ? "POST" : "GET", postData, headers, 0);
        }

        public override bool keepWaiting
        {
            get { return !transfer.done; }
        }

        public bool isDone
        {
            get { return transfer.done; }
        }

        public float progress
        {
            get { return transfer.progress; }
        }

        public string url
        {
            get { return requestUrl; }
        }

        /// <summary>
        /// Null on success; "404 Not Found" for an HTTP error status.
        /// </summary>
        public string error
        {
            get { return transfer.done ? transfer.systemError ?? transfer.statusError : null; }
        }

        public byte[] bytes
        {
            // Before the transfer ends this is an empty array, where Unity throws for a WWW that
            // is not yet done.
            get { return transfer.done && transfer.body != null ? transfer.body : new byte[0]; }
        }

        public string text
        {
            get { return Transfer.Decode(bytes); }
        }

        /// <summary>
        /// The bundle when the data is one (AssetBundle's text format), else null; the same one each time.
        /// </summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && transfer.done && IsBundle(text))
                {
                    string path = Path.GetTempFileName();
                    File.WriteAllBytes(path, bytes);
                    bundle = AssetBundle.LoadFromFile(path);
                    File.Delete(path);
                }
                return bundle;
            }
        }

        static bool IsBundle(string data)
        {
            int assets = 0;
            foreach (string raw in data.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || (parts[1] != "Texture2D" && parts[1] != "GameObject"))
                {
                    return false;
                }
                assets++;
            }
            return assets > 0;
        }

        /// <summary>
        /// The downloaded image as a texture of its size.
        /// </summary>
        public Texture2D texture
        {
            get
            {
                // Only the image's size is read, not its pixels, where Unity decodes them into the
                // texture.
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public void Dispose()
        {
            transfer.Cancel();
        }
    }

    /// <summary>
    /// Fields and files for a POST: url-encoded, or multipart once a file is added.
    /// </summary>
    public class WWWForm
    {
        readonly List<byte[]> urlParts = new List<byte[]>();
        readonly List<KeyValuePair<string, byte[]>> parts = new List<KeyValuePair<string, byte[]>>();
        readonly string boundary = Guid.NewGuid().ToString("N").Substring(0, 20);
        bool containsFiles;

        public void AddField(string fieldName, string value)
        {
            AddField(fieldName, value, Encoding.UTF8);
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public void AddField(string fieldName, string value, Encoding e)
        {
            urlParts.Add(Encoding.ASCII.GetBytes(System.Web.HttpUtility.UrlEncode(fieldName, Encoding.UTF8) + "=" + System.Web.HttpUtility.UrlEncode(value, e)));
            string head = "Content-Type: text/plain; charset=\"" + e.WebName + "\"\r\nContent-disposition: form-data; name=\"" + fieldName + "\"\r\n\r\n";
            parts.Add(new KeyValuePair<string, byte[]>(head, e.GetBytes(value)));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            containsFiles = true;
            string head = "Content-Type: " + (mimeType ?? "application/octet-stream") + "\r\nContent-disposition: form-data; name=\""
                + fieldName + "\"; filename=\"" + (fileName ?? fieldName + ".dat") + "\"\r\n\r\n";
            parts.Add(new KeyValuePair<string, byte[]>(head, contents));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = containsFiles ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                if (!containsFiles)
                {
                    for (int i = 0; i < urlParts.Count; i++)
                    {
                        if (i > 0)
                        {
                            ms.WriteByte((byte)'&');
                        }
                        ms.Write(urlParts[i], 0, urlParts[i].Length);
                    }
                    return ms.ToArray();
                }
                foreach (KeyValuePair<string, byte[]> part in parts)
                {
                    byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\n" + part.Key);
                    ms.Write(head, 0, head.Length);
                    ms.Write(part.Value, 0, part.Value.Length);
                    ms.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
                }
                byte[] end = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");
                ms.Write(end, 0, end.Length);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// The shared transfer under WWW and UnityWebRequest: HTTP through one HttpClient, or a file read for
    /// file:// URLs and plain paths.
    /// </summary>
    internal sealed class Transfer
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool aborted;
        public volatile bool done;
        public volatile float progress;
        /// <summary>
        /// A failure to transfer (no connection, timeout, abort, missing file).
        /// </summary>
        public volatile string systemError;
        /// <summary>
        /// "404 Not Found" for a status outside 2xx.
        /// </summary>
        public volatile string statusError;
        public byte[] body;

#pragma warning disable CA2255
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void RegisterCodePages()
        {
            // Unity's runtime has the code-page encodings built in.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public Transfer(string url, string method, byte[] upload, Dictionary<string, string> headers, int timeoutSeconds)
        {
            if (timeoutSeconds > 0)
            {
                cancel.CancelAfter(timeoutSeconds * 1000);
            }
            Task.Run(() => Run(url, method, upload, headers));
        }

        public void Cancel()
        {
            if (!done)
            {
                aborted = true;
                cancel.Cancel();
            }
        }

        public static string Decode(byte[] data)
        {
            string s = Encoding.UTF8.GetString(data);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }

        static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                return "/" + url.Substring(7).TrimStart('/');
            }
            return Path.IsPathRooted(url) && !url.Contains("://") ? url : null;
        }

        static Uri Remap(string url)
        {
            UriBuilder b = new UriBuilder(url);
            string target;
            if (WWW.hostRemap.TryGetValue(b.Host + ":" + b.Port, out target) || WWW.hostRemap.TryGetValue(b.Host, out target))
            {
                string[] hostPort = target.Split(':');
                b.Host = hostPort[0];
                b.Port = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 80;
                b.Scheme = "http";
            }
            return b.Uri;
        }

        async Task Run(string url, string method, byte[] upload, Dictionary<string, string> headers)
        {
            try
            {
                string path = LocalPath(url);
                if (path != null)
                {
                    body = File.Exists(path) ? await File.ReadAllBytesAsync(path, cancel.Token) : null;
                    systemError = body == null ? "Couldn't open file " + path : null;
                    return;
                }
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), Remap(url));
                if (upload != null)
                {
                    request.Content = new ByteArrayContent(upload);
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                        {
                            request.Content.Headers.Remove(h.Key);
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    long length = response.Content.Headers.ContentLength ?? 0;
                    Stream stream = await response.Content.ReadAsStreamAsync(cancel.Token);
                    MemoryStream ms = new MemoryStream();
                    byte[] buffer = new byte[16384];
                    int n;
                    while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
                    {
                        ms.Write(buffer, 0, n);
                        progress = length > 0 ? Math.Min(1f, ms.Length / (float)length) : 0f;
                    }
                    body = ms.ToArray();
                    if (!response.IsSuccessStatusCode)
                    {
                        statusError = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                systemError = aborted ? "Request aborted" : "Request timeout";
            }
            catch (HttpRequestException e)
            {
                systemError = e.HttpRequestError == HttpRequestError.NameResolutionError ? "Cannot resolve destination host"
                    : e.HttpRequestError == HttpRequestError.ConnectionError ? "Cannot connect to destination host" : e.Message;
            }
            catch (Exception e)
            {
                systemError = e.Message;
            }
            finally
            {
                progress = 1f;
                done = true;
            }
        }
    }
}
