// Stands in for ToLua's C# surface: LuaDLL (the raw Lua calls the wraps use), LuaTypes, LuaCSFunction, attributes, LuaException.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    /// <summary>
    /// A Lua error seen from C#: a failed check in a wrap, or an error raised by Lua code that C# ran.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string msg, Exception e = null) : base(msg, e)
        {
        }
    }

    /// <summary>
    /// The checks here throw LuaException instead of raising a Lua error (a longjmp through C# hangs the
    /// process); the wraps catch it and return toluaL_exception, which hands the message to the Lua-side
    /// trampoline that calls error().
    /// </summary>
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            Lua.FromIntPtr(L).PushInteger(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            Lua.FromIntPtr(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            Lua l = Lua.FromIntPtr(L);
            if (value == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushString(value);
            }
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(stackPos))
            {
                throw ToLua.ArgError(l, stackPos, "number");
            }
            return l.ToNumber(stackPos);
        }

        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.Boolean)
            {
                throw ToLua.ArgError(l, stackPos, "boolean");
            }
            return l.ToBoolean(stackPos);
        }

        public static long tolua_checkint64(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsInteger(stackPos))
            {
                return l.ToInteger(stackPos);
            }
            if (!l.IsNumber(stackPos))
            {
                throw ToLua.ArgError(l, stackPos, "long");
            }
            return (long)l.ToNumber(stackPos);
        }

        /// <summary>
        /// Hands msg to the trampoline around the running function, which raises it as a Lua error.
        /// </summary>
        public static int luaL_throw(IntPtr L, string msg)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState.Get(L).PushErrorMarker(l);
            l.PushString(msg ?? "error");
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            return luaL_throw(L, msg ?? e.Message);
        }
    }
}
