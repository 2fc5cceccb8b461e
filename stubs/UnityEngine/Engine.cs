// Stand-in for Unity's player loop: MonoBehaviour messages, coroutines, Invoke, Time, and the host's frame step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        /// <summary>
        /// Starts the method of that name, public or not, with at most one argument.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo method = Engine.FindMethod(GetType(), methodName, value != null ? 1 : 0);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = method.GetParameters().Length == 1 ? new object[] { value } : null;
            return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, args), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, c => c.methodName == methodName);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.StopCoroutines(this, c => c == routine);
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this, c => true);
        }

        /// <summary>
        /// Calls the method of that name after the delay, in frame time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.PendingInvoke { target = this, method = methodName, time = Time.time + time });
        }

    }

    public class YieldInstruction
    {
        internal virtual void Begin()
        {
        }

        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    public class WaitForSeconds : YieldInstruction
    {
        readonly float seconds;
        float until;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }

        internal override void Begin()
        {
            until = Time.time + seconds;
        }

        internal override bool KeepWaiting
        {
            get { return Time.time < until; }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        public virtual float progress { get; internal set; }

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }
    }

    /// <summary>
    /// Waits while keepWaiting is true; as in Unity, it runs as a nested routine.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal int waitFrame;
        internal bool done;

        internal override bool KeepWaiting
        {
            get { return !done; }
        }

        /// <summary>
        /// Runs the routine to its next wait; false once it has ended.
        /// </summary>
        internal bool Advance()
        {
            while (stack.Count > 0 && !done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator)
                {
                    stack.Push((IEnumerator)current);
                    continue;
                }
                YieldInstruction wait = current as YieldInstruction;
                if (wait != null)
                {
                    wait.Begin();
                }
                waitingOn = current;
                waitFrame = Time.frameCount;
                return true;
            }
            done = true;
            return false;
        }

        internal bool Ready
        {
            get
            {
                YieldInstruction wait = waitingOn as YieldInstruction;
                if (wait != null && wait.KeepWaiting)
                {
                    return false;
                }
                return Time.frameCount > waitFrame;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    /// <summary>
    /// The host's entry: one call a frame. Nothing else ticks.
    /// </summary>
    public static class Engine
    {
        internal class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float time;
        }

        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// Advances Time, then runs Start, Update, Invoke, coroutines, LateUpdate, pending destroys and a
        /// pending scene load.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            // fixedTime just follows time here, and no FixedUpdate is ever sent; Unity steps
            // fixedTime by its fixed interval and calls FixedUpdate on that step.
            Time.fixedTime = Time.time;
            // This advances by the frame's delta, not by wall-clock time as in Unity, so it always
            // stays in step with time.
            Time.realtimeSinceStartup += deltaTime;
            Time.frameCount++;

            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (!mb.started && mb.isActiveAndEnabled && mb.awoken)
                {
                    mb.started = true;
                    object result = Call(mb, "Start", null);
                    if (result is IEnumerator)
                    {
                        mb.StartCoroutine((IEnumerator)result);
                    }
                }
            }
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.started && mb.isActiveAndEnabled)
                {
                    Call(mb, "Update", null);
                }
            }
            foreach (PendingInvoke invoke in invokes.ToArray())
            {
                if (invoke.time <= Time.time && invokes.Remove(invoke) && invoke.target)
                {
                    // A method that can't be found is skipped silently, since Call returns null
                    // when there is none; Unity logs an error that the method couldn't be called.
                    Call(invoke.target, invoke.method, null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.Ready)
                {
                    c.Advance();
                }
            }
            coroutines.RemoveAll(c => c.done);
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.started && mb.isActiveAndEnabled)
                {
                    Call(mb, "LateUpdate", null);
                }
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (obj)
                {
                    obj.DestroyNow();
                }
            }
            SceneManagement.SceneManager.LoadPending();
        }

        /// <summary>
        /// Forgets every object, routine, time and saved preference, for a fresh start.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            gameObjects.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            invokes.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.fixedTime = 0f;
            Time.realtimeSinceStartup = 0f;
            Time.frameCount = 0;
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.Reset();
            Resources.Clear();
        }

        /// <summary>
        /// The app goes to the background or comes back: OnApplicationPause on every active behaviour.
        /// </summary>
        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.isActiveAndEnabled)
                {
                    CallByName(mb, "OnApplicationPause", paused, true);
                }
            }
        }

        internal static GameObject[] AllGameObjects()
        {
            return gameObjects.ToArray();
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in gameObjects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                    {
                        list.Add((MonoBehaviour)c);
                    }
                }
            }
            return list;
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            MethodInfo found;
            if (methodCache.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
            }
            methodCache[key] = found;
            return found;
        }

        static object Call(MonoBehaviour mb, string name, object[] args)
        {
            MethodInfo method = FindMethod(mb.GetType(), name, args == null ? 0 : args.Length);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>
        /// Calls a message by name, with the value when the method takes one argument.
        /// </summary>
        internal static bool CallByName(MonoBehaviour mb, string name, object value, bool withValue)
        {
            if (withValue && FindMethod(mb.GetType(), name, 1) != null)
            {
                Call(mb, name, new object[] { value });
                return true;
            }
            if (FindMethod(mb.GetType(), name, 0) != null)
            {
                Call(mb, name, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Awake once, then OnEnable when enabled; the object is active in the hierarchy.
        /// </summary>
        internal static void Activate(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
            {
                return;
            }
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                Call(mb, "OnEnable", null);
            }
        }

        internal static void Deactivate(Component c, bool destroying)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
            {
                return;
            }
            if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
            {
                Call(mb, "OnDisable", null);
            }
            StopCoroutines(mb, co => true);
            invokes.RemoveAll(i => i.target == mb && destroying);
            if (destroying && mb.awoken)
            {
                Call(mb, "OnDestroy", null);
            }
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null)
                {
                    continue;
                }
                if (nowActive)
                {
                    Activate(mb);
                }
                else
                {
                    if (mb.awoken && mb.enabled)
                    {
                        Call(mb, "OnDisable", null);
                    }
                    StopCoroutines(mb, co => true);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    ActiveChanged(child.gameObject, nowActive);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, root = routine, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            c.Advance();
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == (object)owner && match(c))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
            }
        }

        /// <summary>
        /// Instantiate: copies the hierarchy and its components, and points references inside the
        /// copy at the copy.
        /// </summary>
        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject;
            if (source == null && original is Component)
            {
                source = ((Component)original).gameObject;
            }
            if (source == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            GameObject clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Value is Component && !(pair.Value is Transform))
                {
                    CopyFields((Component)pair.Key, (Component)pair.Value, map);
                }
            }
            clone.transform.localPosition = position;
            clone.transform.localRotation = rotation;
            if (clone.activeInHierarchy)
            {
                ActiveChanged(clone, true);
            }
            if (original is Component)
            {
                return map[original];
            }
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.SetActive(false);
            go.layer = source.layer;
            go.tag = source.tag;
            map[source] = go;
            Transform t = go.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            map[source.transform] = t;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.parentTransform = t;
                t.children.Add(childCopy.transform);
            }
            if (source.activeSelf)
            {
                go.ActivateQuietly();
            }
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = engineType || t == typeof(Behaviour)
                        || ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false));
                    if (!serialized || f.IsInitOnly || (t == typeof(MonoBehaviour)))
                    {
                        continue;
                    }
                    object value = CopyValue(f.GetValue(from), map, engineType);
                    if (value != Skip)
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }

        static readonly object Skip = new object();

        static object CopyValue(object value, Dictionary<Object, Object> map, bool engineType)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            Object obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            if (value.GetType().IsValueType)
            {
                return value;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, engineType), i);
                }
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    list.Add(CopyValue(item, map, engineType));
                }
                return list;
            }
            // This copies every field of a Serializable class, public or private and even
            // NonSerialized ones, and a null field stays null. Unity copies only the fields it
            // serializes, and gives a null field of such a class a new instance.
            if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type))
            {
                object copy = Activator.CreateInstance(type, true);
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    f.SetValue(copy, CopyValue(f.GetValue(value), map, engineType));
                }
                return copy;
            }
            return engineType ? value : Skip;
        }

        sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(Object a, Object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(Object o)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
