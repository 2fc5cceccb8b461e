// Stand-in for the Java side of an Android device: the base of the stand-in Java classes and their registry by Java class name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Android
{
    /// <summary>
    /// Marks a stand-in Java class; the registry makes one object of it, which answers the class's static calls and fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public readonly string name;

        public JavaClassAttribute(string name)
        {
            this.name = name;
        }
    }

    public struct JavaCall
    {
        public string method;
        public object[] args;
    }

    /// <summary>
    /// A stand-in Java object or class: a Java method is a public method of the same name, a Java field a public
    /// field or property. Every call is recorded.
    /// </summary>
    public class JavaObject
    {
        public readonly List<JavaCall> calls = new List<JavaCall>();

        public virtual string className
        {
            get
            {
                JavaClassAttribute attribute = GetType().GetCustomAttribute<JavaClassAttribute>();
                return attribute != null ? attribute.name : GetType().Name;
            }
        }

        internal object Invoke(string methodName, object[] args)
        {
            calls.Add(new JavaCall { method = methodName, args = args });
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (method.Name != methodName || method.DeclaringType == typeof(JavaObject) || !Fits(method.GetParameters(), args))
                {
                    continue;
                }
                try
                {
                    return method.Invoke(method.IsStatic ? null : this, args);
                }
                catch (TargetInvocationException e)
                {
                    throw new AndroidJavaException(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: no method with name='" + methodName + "' in class " + className);
        }

        internal object GetField(string fieldName)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field = GetType().GetField(fieldName, flags);
            if (field != null)
            {
                return field.GetValue(field.IsStatic ? null : this);
            }
            PropertyInfo property = GetType().GetProperty(fieldName, flags);
            if (property != null)
            {
                return property.GetValue(this);
            }
            throw new AndroidJavaException("java.lang.NoSuchFieldError: no field with name='" + fieldName + "' in class " + className);
        }

        static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
            {
                return false;
            }
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                if (args[i] == null ? type.IsValueType : !type.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The stand-in Java classes of this assembly, found by their JavaClass attribute.
    /// </summary>
    public static class JavaClasses
    {
        static Dictionary<string, JavaObject> classes;

        /// <summary>
        /// Throws java.lang.ClassNotFoundException for a name nothing stands in for.
        /// </summary>
        public static JavaObject Find(string className)
        {
            if (classes == null)
            {
                classes = new Dictionary<string, JavaObject>();
                foreach (Type type in typeof(JavaClasses).Assembly.GetTypes())
                {
                    JavaClassAttribute attribute = type.GetCustomAttribute<JavaClassAttribute>();
                    if (attribute != null)
                    {
                        classes[attribute.name] = (JavaObject)Activator.CreateInstance(type);
                    }
                }
            }
            JavaObject found;
            if (!classes.TryGetValue(className, out found))
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            }
            return found;
        }

        /// <summary>
        /// The object of a stand-in Java class, for the host and tests.
        /// </summary>
        public static T Get<T>() where T : JavaObject
        {
            return (T)Find(typeof(T).GetCustomAttribute<JavaClassAttribute>().name);
        }
    }
}
