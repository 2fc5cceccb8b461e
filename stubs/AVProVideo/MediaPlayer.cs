// Stands in for RenderHeads' AVPro Video player (MediaPlayer, its events, DisplayUGUI); nothing is decoded.
using System;
using System.IO;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode
    {
        None,
        LoadFailed
    }

    public class MediaPlayerEvent : UnityEngine.Events.UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
    {
        public enum EventType
        {
            FirstFrameReady,
            Error
        }
    }

    public interface IMediaInfo
    {
        int GetVideoWidth();
        int GetVideoHeight();
    }

    public interface IMediaControl
    {
        void SetVolume(float volume);
    }

    /// <summary>
    /// Opens a file or URL; the frame after, raises FirstFrameReady, or Error when a local file is
    /// missing. URLs are not fetched.
    /// </summary>
    public class MediaPlayer : MonoBehaviour, IMediaInfo, IMediaControl
    {
        public enum FileLocation
        {
            AbsolutePathOrURL
        }

        /// <summary>
        /// The size the decoder reports for any video; the host or a test sets it.
        /// </summary>
        public static Vector2 videoSize = new Vector2(1280f, 720f);

        public MediaPlayerEvent Events = new MediaPlayerEvent();

        string path;
        public float volume { get; private set; } = 1f;
        int openFrame;
        bool pending;
        bool loaded;

        public IMediaInfo Info
        {
            get { return this; }
        }

        public IMediaControl Control
        {
            get { return this; }
        }

        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            CloseVideo();
            if (string.IsNullOrEmpty(path))
            {
                Debug.LogError("[AVProVideo] No file path specified");
                return false;
            }
            this.path = path;
            openFrame = Time.frameCount;
            pending = true;
            return true;
        }

        public void CloseVideo()
        {
            path = null;
            pending = false;
            loaded = false;
        }

        void Update()
        {
            if (!pending || Time.frameCount <= openFrame)
            {
                return;
            }
            pending = false;
            bool url = path.Contains("://") && !path.StartsWith("file://", StringComparison.OrdinalIgnoreCase);
            loaded = url || File.Exists(path.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(path).LocalPath : path);
            if (loaded)
            {
                Events.Invoke(this, MediaPlayerEvent.EventType.FirstFrameReady, ErrorCode.None);
            }
            else
            {
                Events.Invoke(this, MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
            }
        }

        int IMediaInfo.GetVideoWidth()
        {
            return loaded ? (int)videoSize.x : 0;
        }

        int IMediaInfo.GetVideoHeight()
        {
            return loaded ? (int)videoSize.y : 0;
        }

        void IMediaControl.SetVolume(float volume)
        {
            this.volume = Mathf.Clamp01(volume);
        }
    }

    /// <summary>
    /// The uGUI picture a MediaPlayer draws into.
    /// </summary>
    public class DisplayUGUI : MonoBehaviour
    {
    }
}
