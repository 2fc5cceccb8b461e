// Stand-in for Unity's UnityWebRequest with its upload and download handlers (real HTTP, see WWW.cs), and AudioType.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    /// <summary>
    /// isError and error report failures to transfer and, as on the phone, an HTTP status outside
    /// 2xx; the body of such a status still reaches the download handler.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Transfer transfer;
        bool delivered;

        public string url { get; set; }
        public string method { get; set; }
        /// <summary>
        /// Seconds; 0 waits for ever.
        /// </summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest request = new UnityWebRequest(uri, kHttpVerbPOST);
            request.uploadHandler = new UploadHandlerRaw(formData.data);
            request.downloadHandler = new DownloadHandlerBuffer();
            foreach (KeyValuePair<string, string> h in formData.headers)
            {
                request.SetRequestHeader(h.Key, h.Value);
            }
            return request;
        }

        public void SetRequestHeader(string name, string value)
        {
            headers[name] = value;
        }

        public AsyncOperation Send()
        {
            byte[] body = uploadHandler != null ? uploadHandler.data : null;
            transfer = new Transfer(url, method, body ?? (method == kHttpVerbPOST ? new byte[0] : null), headers, timeout);
            return new Operation { request = this };
        }

        public bool isDone
        {
            get
            {
                if (transfer == null || !transfer.done)
                {
                    return false;
                }
                // The body reaches the download handler only when isDone, error, isError or the
                // operation's isDone is first read after the transfer ends, and until then data
                // and text are null, where in Unity the handler receives the data from the
                // transfer itself.
                if (!delivered)
                {
                    delivered = true;
                    if (downloadHandler != null)
                    {
                        downloadHandler.received = transfer.body;
                    }
                }
                return true;
            }
        }

        public bool isError
        {
            get { return error != null; }
        }

        /// <summary>
        /// "Request timeout" after timeout seconds; "Request aborted" after Abort; "404 Not Found" for
        /// an HTTP error status, as WWW gives.
        /// </summary>
        public string error
        {
            get { return isDone ? transfer.systemError ?? transfer.statusError : null; }
        }

        public void Abort()
        {
            if (transfer != null)
            {
                transfer.Cancel();
            }
        }

        public void Dispose()
        {
            Abort();
        }

        sealed class Operation : AsyncOperation
        {
            public UnityWebRequest request;

            public override bool isDone
            {
                get { return request.isDone; }
            }

            public override float progress
            {
                get { return request.transfer.progress; }
            }
        }
    }

    public class DownloadHandler
    {
        internal byte[] received;

        public byte[] data
        {
            get { return received; }
        }

        public string text
        {
            get { return received != null ? Transfer.Decode(received) : null; }
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        /// <summary>
        /// readable is ignored here, where in Unity it decides whether script code can read the
        /// texture's pixels.
        /// </summary>
        public DownloadHandlerTexture(bool readable)
        {
        }

        /// <summary>
        /// The downloaded PNG or JPEG as a texture of its size.
        /// </summary>
        public static Texture2D GetContent(UnityWebRequest www)
        {
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(www.downloadHandler.data);
            return tex;
        }
    }

    /// <summary>
    /// Decodes 16-bit PCM WAV data; other data gives no clip.
    /// </summary>
    public sealed class DownloadHandlerAudioClip : DownloadHandler
    {
        readonly string clipName;

        /// <summary>
        /// audioType is ignored here, where Unity picks the decoder by it.
        /// </summary>
        public DownloadHandlerAudioClip(string url, AudioType audioType)
        {
            clipName = url != null ? System.IO.Path.GetFileNameWithoutExtension(url.Split('?')[0]) : "";
        }

        public static AudioClip GetContent(UnityWebRequest www)
        {
            byte[] d = www.downloadHandler.data;
            if (d == null || d.Length < 12 || Encoding.ASCII.GetString(d, 0, 4) != "RIFF" || Encoding.ASCII.GetString(d, 8, 4) != "WAVE")
            {
                return null;
            }
            int channels = 0, rate = 0, bits = 0;
            for (int pos = 12; pos + 8 <= d.Length;)
            {
                string id = Encoding.ASCII.GetString(d, pos, 4);
                int size = BitConverter.ToInt32(d, pos + 4);
                int start = pos + 8;
                if (id == "fmt ")
                {
                    channels = BitConverter.ToInt16(d, start + 2);
                    rate = BitConverter.ToInt32(d, start + 4);
                    bits = BitConverter.ToInt16(d, start + 14);
                }
                else if (id == "data" && channels > 0 && bits == 16)
                {
                    float[] samples = new float[Math.Min(size, d.Length - start) / 2];
                    for (int i = 0; i < samples.Length; i++)
                    {
                        samples[i] = BitConverter.ToInt16(d, start + 2 * i) / 32768f;
                    }
                    AudioClip clip = AudioClip.Create(((DownloadHandlerAudioClip)www.downloadHandler).clipName, samples.Length / channels, channels, rate, false);
                    clip.SetData(samples, 0);
                    return clip;
                }
                pos = start + size + (size & 1);
            }
            return null;
        }
    }

    public class UploadHandler
    {
        internal byte[] body;

        public byte[] data
        {
            get { return body; }
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            body = data;
        }
    }
}

namespace UnityEngine
{
    public enum AudioType
    {
        UNKNOWN = 0,
        ACC = 1,
        AIFF = 2,
        IT = 10,
        MOD = 12,
        MPEG = 13,
        OGGVORBIS = 14,
        S3M = 17,
        WAV = 20,
        XM = 21,
        XMA = 22,
        VAG = 23,
        AUDIOQUEUE = 24
    }
}
