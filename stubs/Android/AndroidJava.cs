// Stand-in for Unity's Android Java bridge: AndroidJavaObject, AndroidJavaClass, AndroidJavaException, dispatching to the stand-in Java classes of Android.JavaClasses.
using System;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A Java object: instance calls go to the object, static calls and fields to its class.
    /// </summary>
    public class AndroidJavaObject
    {
        internal readonly Android.JavaObject target;

        internal AndroidJavaObject(Android.JavaObject target)
        {
            this.target = target;
        }

        /// <summary>
        /// Throws when no stand-in Java class has that name, as on a device without it.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) : this(Android.JavaClasses.Find(className))
        {
        }

        public void Call(string methodName, params object[] args)
        {
            target.Invoke(methodName, Unwrap(args));
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return Wrap<ReturnType>(target.Invoke(methodName, Unwrap(args)));
        }

        /// <summary>
        /// In this stub a static call goes to the same shared object as instance calls and can
        /// reach its instance methods, while Unity calls only static methods of the class.
        /// </summary>
        public void CallStatic(string methodName, params object[] args)
        {
            target.Invoke(methodName, Unwrap(args));
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return Wrap<ReturnType>(target.Invoke(methodName, Unwrap(args)));
        }

        /// <summary>
        /// Here instance fields and properties answer too, while Unity reads only static fields.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return Wrap<FieldType>(target.GetField(fieldName));
        }

        public override string ToString()
        {
            return target.className;
        }

        static object[] Unwrap(object[] args)
        {
            object[] list = new object[args == null ? 0 : args.Length];
            for (int i = 0; i < list.Length; i++)
            {
                AndroidJavaObject obj = args[i] as AndroidJavaObject;
                list[i] = obj != null ? obj.target : args[i];
            }
            return list;
        }

        static T Wrap<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }
            if (value is Android.JavaObject && typeof(T).IsAssignableFrom(typeof(AndroidJavaObject)))
            {
                return (T)(object)new AndroidJavaObject((Android.JavaObject)value);
            }
            if (value is T)
            {
                return (T)value;
            }
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Android.JavaClasses.Find(className))
        {
        }
    }
}
