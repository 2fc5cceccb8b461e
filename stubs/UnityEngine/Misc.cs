// Stand-in for Unity's Debug, PlayerPrefs, Application, SceneManager and editor attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public interface ILogger
    {
        LogType filterLogType { get; set; }
    }

    public static class Debug
    {
        class Logger : ILogger
        {
            public LogType filterLogType { get; set; }
        }

        /// <summary>
        /// Write never reads filterLogType, so every message is printed and raised whatever this is
        /// set to; in Unity, the logger drops messages less severe than its filter.
        /// </summary>
        public static ILogger logger = new Logger { filterLogType = LogType.Log };

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        /// <summary>
        /// The context argument is ignored in these overloads, while Unity uses it to tie the
        /// message to that object in the editor console.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarning(object message, Object context)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception);
        }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, type);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object v;
            return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static void DeleteAll() { values.Clear(); }
    }

    /// <summary>
    /// The folders are the host's choice; Quit and OpenURL are recorded.
    /// </summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string dataPath = Environment.CurrentDirectory;
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent");
        public static string streamingAssetsPath = System.IO.Path.Combine(Environment.CurrentDirectory, "StreamingAssets");

        public static bool quitRequested;
        public static readonly List<string> openedUrls = new List<string>();

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
        }

        internal static void Raise(string condition, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler != null)
            {
                // The stack trace handed to handlers is always an empty string in this stub,
                // whereas Unity normally passes the call stack of the logged message.
                handler(condition, "", type);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// LoadScene takes effect at the end of the frame: the objects of the scene that is left go, except
    /// those kept with DontDestroyOnLoad, and the host's builder for the new scene runs.
    /// </summary>
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string activeScene = "";
        static string pendingScene;

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        public static void LoadScene(string sceneName)
        {
            pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }

        internal static void LoadPending()
        {
            string name = pendingScene;
            pendingScene = null;
            if (name == null)
            {
                return;
            }
            Action build;
            if (!builders.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject go in Engine.AllGameObjects())
            {
                if (go && go.transform.parent == null && !go.dontDestroyOnLoad)
                {
                    go.DestroyNow();
                }
            }
            activeScene = name;
            build();
        }

        internal static void Reset()
        {
            builders.Clear();
            activeScene = "";
            pendingScene = null;
        }
    }
}
