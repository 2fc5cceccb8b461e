// Stands in for ToLua's ToLua and TypeChecker: value conversion between Lua and C# for the wraps.
using System;
using System.Collections;
using System.Globalization;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Lua to C#: nil is null, booleans bool, numbers double, strings string, our userdata the C# object,
    /// tables LuaTable, functions LuaFunction. C# to Lua: numbers, strings and bools as such; byte[] as a
    /// Lua string; Vector2/Vector3/Quaternion/Color as tables {x,y[,z[,w]]} / {r,g,b,a}; a destroyed
    /// UnityEngine.Object as nil; anything else as userdata (arrays and lists index 1-based, with #).
    /// Check* throw LuaException on a wrong value; the wraps turn it into a Lua error.
    /// </summary>
    public static class ToLua
    {
        public static void Push(IntPtr L, object o)
        {
            Push(Lua.FromIntPtr(L), LuaState.Get(L), o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        internal static void Push(Lua l, LuaState state, object o)
        {
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
            {
                l.PushNil();
            }
            else if (o is string)
            {
                l.PushString((string)o);
            }
            else if (o is bool)
            {
                l.PushBoolean((bool)o);
            }
            else if (o is int || o is long || o is short || o is byte || o is sbyte || o is uint || o is ushort || o is ulong)
            {
                l.PushInteger(Convert.ToInt64(o));
            }
            else if (o is float || o is double || o is decimal)
            {
                l.PushNumber(Convert.ToDouble(o));
            }
            else if (o is byte[])
            {
                l.PushBuffer((byte[])o);
            }
            else if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                // Real tolua gives the tables it pushes for Vector3, Vector2, Quaternion and Color
                // its Lua-side metatables, so Lua code can call their methods and operators. This
                // stub pushes plain tables holding only the fields, with no metatable, for all
                // four types.
                PushFields(l, "x", v.x, "y", v.y, "z", v.z);
            }
            else if (o is Vector2)
            {
                Vector2 v = (Vector2)o;
                PushFields(l, "x", v.x, "y", v.y);
            }
            else if (o is Quaternion)
            {
                Quaternion q = (Quaternion)o;
                PushFields(l, "x", q.x, "y", q.y, "z", q.z, "w", q.w);
            }
            else if (o is Color)
            {
                Color c = (Color)o;
                PushFields(l, "r", c.r, "g", c.g, "b", c.b, "a", c.a);
            }
            else if (o is LuaBaseRef)
            {
                ((LuaBaseRef)o).Push(l);
            }
            else
            {
                state.PushUserObject(l, o);
            }
        }

        static void PushFields(Lua l, params object[] pairs)
        {
            l.CreateTable(0, pairs.Length / 2);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                l.PushString((string)pairs[i]);
                l.PushNumber((float)pairs[i + 1]);
                l.RawSet(-3);
            }
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            return ToObject(Lua.FromIntPtr(L), LuaState.Get(L), stackPos);
        }

        internal static object ToObject(Lua l, LuaState state, int index)
        {
            switch (l.Type(index))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(index);
                case LuaType.Number:
                    return l.ToNumber(index);
                case LuaType.String:
                    return l.ToString(index, false);
                case LuaType.UserData:
                    bool found;
                    return state.ToUserObject(l, index, out found);
                case LuaType.Table:
                    return new LuaTable(l, state, index);
                case LuaType.Function:
                    return new LuaFunction(l, state, index);
                default:
                    return null;
            }
        }

        public static object ToVarObject(IntPtr L, int stackPos)
        {
            return ToObject(L, stackPos);
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            object[] list = new object[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = ToVarObject(L, stackPos + i);
            }
            return list;
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(stackPos))
            {
                case LuaType.String:
                    return l.ToString(stackPos, false);
                case LuaType.Number:
                    return l.IsInteger(stackPos) ? l.ToInteger(stackPos).ToString(CultureInfo.InvariantCulture) : l.ToNumber(stackPos).ToString(CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            return ToObject(L, stackPos) as LuaFunction;
        }

        public static Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return new Vector3(Field(l, stackPos, "x"), Field(l, stackPos, "y"), Field(l, stackPos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return new Vector2(Field(l, stackPos, "x"), Field(l, stackPos, "y"));
        }

        public static Color ToColor(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return new Color(Field(l, stackPos, "r"), Field(l, stackPos, "g"), Field(l, stackPos, "b"), Field(l, stackPos, "a"));
        }

        static float Field(Lua l, int index, string name)
        {
            if (l.Type(index) != LuaType.Table)
            {
                return 0f;
            }
            index = l.AbsIndex(index);
            l.PushString(name);
            l.RawGet(index);
            float v = (float)l.ToNumber(-1);
            l.Pop(1);
            return v;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method '{0}' takes '{1}' arguments", LuaState.currentFunction, n));
            }
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(stackPos);
            if (t == LuaType.String || t == LuaType.Number)
            {
                return ToString(L, stackPos);
            }
            if (t == LuaType.Nil)
            {
                return null;
            }
            throw ArgError(l, stackPos, "string");
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            return Check(L, stackPos, type);
        }

        /// <summary>
        /// As CheckObject; a destroyed UnityEngine.Object reads as null, as Unity's == null says.
        /// </summary>
        public static object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            object o = Check(L, stackPos, type);
            if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
            {
                return null;
            }
            return o;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return (T[])Check(L, stackPos, typeof(T[]));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos) where T : struct
        {
            return (T[])Check(L, stackPos, typeof(T[]));
        }

        public static string[] CheckStringArray(IntPtr L, int stackPos)
        {
            return (string[])Check(L, stackPos, typeof(string[]));
        }

        /// <summary>
        /// A Lua string's bytes (or a table of numbers).
        /// </summary>
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            return (byte[])Check(L, stackPos, typeof(byte[]));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            return (LuaFunction)Check(L, stackPos, typeof(LuaFunction));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            return (LuaTable)Check(L, stackPos, typeof(LuaTable));
        }

        /// <summary>
        /// The __tostring of the wrapped classes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        static object Check(IntPtr L, int stackPos, Type type)
        {
            Lua l = Lua.FromIntPtr(L);
            object value;
            if (!TryGet(l, LuaState.Get(L), stackPos, type, out value))
            {
                string expected = type == typeof(LuaFunction) ? "function" : type == typeof(LuaTable) ? "table" : type.FullName;
                throw ArgError(l, stackPos, expected);
            }
            return value;
        }

        internal static LuaException ArgError(Lua l, int stackPos, string expected)
        {
            string got;
            if (l.Type(stackPos) == LuaType.UserData)
            {
                object o = ToObject(l.Handle, stackPos);
                got = o == null ? "nil" : o.GetType().FullName;
            }
            else
            {
                got = l.TypeName(stackPos);
            }
            return new LuaException(string.Format("bad argument #{0} to '{1}' ({2} expected, got {3})", stackPos, LuaState.currentFunction, expected, got));
        }

        /// <summary>
        /// Converts the value at index to type; false when it is not of that type.
        /// </summary>
        internal static bool TryGet(Lua l, LuaState state, int index, Type type, out object value)
        {
            value = null;
            LuaType lt = l.Type(index);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                return !type.IsValueType;
            }
            if (type == typeof(object))
            {
                value = ToObject(l, state, index);
                return true;
            }
            if (lt == LuaType.Number)
            {
                if (type.IsEnum)
                {
                    value = Enum.ToObject(type, (long)l.ToNumber(index));
                    return true;
                }
                if (type.IsPrimitive && type != typeof(bool))
                {
                    value = Convert.ChangeType(l.ToNumber(index), type, CultureInfo.InvariantCulture);
                    return true;
                }
                return false;
            }
            if (lt == LuaType.String)
            {
                if (type == typeof(string))
                {
                    value = l.ToString(index, false);
                    return true;
                }
                if (type == typeof(byte[]))
                {
                    value = l.ToBuffer(index, false);
                    return true;
                }
                return false;
            }
            if (lt == LuaType.Boolean)
            {
                value = l.ToBoolean(index);
                return type == typeof(bool);
            }
            if (lt == LuaType.Function)
            {
                if (type != typeof(LuaFunction))
                {
                    return false;
                }
                value = new LuaFunction(l, state, index);
                return true;
            }
            if (lt == LuaType.Table)
            {
                return TryTable(l, state, index, type, out value);
            }
            bool found;
            object o = state.ToUserObject(l, index, out found);
            if (o != null && type.IsInstanceOfType(o))
            {
                value = o;
                return true;
            }
            if (o is IList && type.IsArray)
            {
                return TryList((IList)o, type.GetElementType(), out value);
            }
            return false;
        }

        static bool TryTable(Lua l, LuaState state, int index, Type type, out object value)
        {
            value = null;
            if (type == typeof(LuaTable))
            {
                value = new LuaTable(l, state, index);
                return true;
            }
            if (type == typeof(Vector3))
            {
                value = new Vector3(Field(l, index, "x"), Field(l, index, "y"), Field(l, index, "z"));
                return true;
            }
            if (type == typeof(Vector2))
            {
                value = new Vector2(Field(l, index, "x"), Field(l, index, "y"));
                return true;
            }
            if (type == typeof(Quaternion))
            {
                value = new Quaternion(Field(l, index, "x"), Field(l, index, "y"), Field(l, index, "z"), Field(l, index, "w"));
                return true;
            }
            if (type == typeof(Color))
            {
                value = new Color(Field(l, index, "r"), Field(l, index, "g"), Field(l, index, "b"), Field(l, index, "a"));
                return true;
            }
            if (!type.IsArray)
            {
                return false;
            }
            index = l.AbsIndex(index);
            Type elementType = type.GetElementType();
            int n = (int)l.RawLen(index);
            Array array = Array.CreateInstance(elementType, n);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(index, i + 1);
                object element;
                bool ok = TryGet(l, state, -1, elementType, out element);
                l.Pop(1);
                if (!ok)
                {
                    return false;
                }
                array.SetValue(element, i);
            }
            value = array;
            return true;
        }

        static bool TryList(IList list, Type elementType, out object value)
        {
            value = null;
            Array array = Array.CreateInstance(elementType, list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                object element = list[i];
                if (element != null && !elementType.IsInstanceOfType(element))
                {
                    return false;
                }
                array.SetValue(element, i);
            }
            value = array;
            return true;
        }

        /// <summary>
        /// Whether the value at index can be read as type, without converting it.
        /// </summary>
        internal static bool IsType(Lua l, LuaState state, int index, Type type)
        {
            LuaType lt = l.Type(index);
            if (type == typeof(object))
            {
                return lt != LuaType.None;
            }
            switch (lt)
            {
                case LuaType.None:
                    return false;
                case LuaType.Nil:
                    return !type.IsValueType;
                case LuaType.Number:
                    return type.IsEnum || (type.IsPrimitive && type != typeof(bool));
                case LuaType.String:
                    return type == typeof(string) || type == typeof(byte[]);
                case LuaType.Boolean:
                    return type == typeof(bool);
                case LuaType.Function:
                    return type == typeof(LuaFunction);
                case LuaType.Table:
                    return type == typeof(LuaTable) || type.IsArray || type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Quaternion) || type == typeof(Color);
                case LuaType.UserData:
                    bool found;
                    object o = state.ToUserObject(l, index, out found);
                    return o != null && type.IsInstanceOfType(o);
                default:
                    return false;
            }
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState state = LuaState.Get(L);
            for (int i = 0; i < types.Length; i++)
            {
                if (!ToLua.IsType(l, state, begin + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState state = LuaState.Get(L);
            for (int i = 0; i < count; i++)
            {
                if (!ToLua.IsType(l, state, begin + i, t))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
