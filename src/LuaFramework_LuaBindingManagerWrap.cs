/*
 * Exposes LuaBindingManager to Lua through the tolua binding layer. Register builds a class table
 * for the type and attaches each static callback under a Lua-visible name. Each callback reads its
 * arguments from the Lua stack, calls the matching member, pushes any result and returns how many
 * values it pushed. C# exceptions are caught and turned into Lua errors by toluaL_exception, so
 * they do not cross the native boundary. Register must run against a LuaState before Lua code can
 * reach any of these names.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaFramework_LuaBindingManagerWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar lands in the class table opened here, so all of them must
		// stay between this call and EndClass at the end of the method.
		L.BeginClass(typeof(LuaBindingManager), typeof(object), null);
		L.RegFunction("getLuaState", getLuaState);
		L.RegFunction("Create", Create);
		L.RegFunction("reload", reload);
		L.RegFunction("set_state", set_state);
		L.RegFunction("DoFile", DoFile);
		L.RegFunction("DoString", DoString);
		L.RegFunction("CallFunction", CallFunction);
		L.RegFunction("GetVariable", GetVariable);
		L.RegFunction("LuaGC", LuaGC);
		L.RegFunction("PrintLuaGCCount", PrintLuaGCCount);
		L.RegFunction("Close", Close);
		// Lua constructs instances with LuaBindingManager.New(), which maps to the private
		// creation callback rather than to a method of the same name.
		L.RegFunction("New", _CreateLuaFramework_LuaBindingManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter; the null setters that follow make Instance, LuaPath
		// and IsInit read-only from Lua.
		L.RegVar("luaScriptFolder", get_luaScriptFolder, set_luaScriptFolder);
		L.RegVar("initCompleted", get_initCompleted, set_initCompleted);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("LuaPath", get_LuaPath, null);
		L.RegVar("IsInit", get_IsInit, null);
		// This registers a delegate-building function named InitCompleted, separate from the
		// initCompleted field registered above.
		L.RegFunction("InitCompleted", LuaFramework_LuaBindingManager_InitCompleted);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method when ahead-of-time compilation is
	/// used; every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_LuaBindingManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed, and only zero is accepted: New()
			// returns a fresh object, while New(1) raises the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				LuaBindingManager luaBindingManager = new LuaBindingManager();
				ToLua.PushObject(L, luaBindingManager);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.LuaBindingManager.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLuaState(IntPtr L)
	{
		try
		{
			// The instance is the only argument, so Lua must call this with colon syntax,
			// mgr:getLuaState(); mgr.getLuaState() passes nothing and fails the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			LuaState luaState = luaBindingManager.getLuaState();
			ToLua.PushObject(L, luaState);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			// The second argument must be a Unity object of type MonoBehaviour, checked through
			// the Unity-aware path rather than CheckObject.
			MonoBehaviour monoBehaviour = (MonoBehaviour)ToLua.CheckUnityObject(L, 2, typeof(MonoBehaviour));
			luaBindingManager.Create(monoBehaviour);
			// Returning 0 tells Lua that no values were pushed, so the call yields nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			luaBindingManager.reload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_state(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			LuaState state = (LuaState)ToLua.CheckObject(L, 2, typeof(LuaState));
			luaBindingManager.set_state(state);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			string filename = ToLua.CheckString(L, 2);
			object[] array = luaBindingManager.DoFile(filename);
			// The whole object[] is pushed as one value, which is why the method returns 1 rather
			// than the array's length.
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			string chunk = ToLua.CheckString(L, 2);
			object[] array = luaBindingManager.DoString(chunk);
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallFunction(IntPtr L)
	{
		try
		{
			// Both overload checks below use this count to decide how many trailing values become
			// arguments.
			int count = LuaDLL.lua_gettop(L);
			object[] results;
			object[] pathArgs;
			// When called as (manager, "a", "b", ...) the three-string overload is tried first and
			// wins, so the second string is taken as a function name rather than passed as an
			// argument. Three values alone also match, with an empty argument list, since count - 3
			// is then zero.
			if (TypeChecker.CheckTypes(L, 1, typeof(LuaBindingManager), typeof(string), typeof(string)) && TypeChecker.CheckParamsType(L, typeof(object), 4, count - 3))
			{
				LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.ToObject(L, 1);
				string luaFunc = ToLua.ToString(L, 2);
				string funcName = ToLua.ToString(L, 3);
				// Trailing values from stack index 4 onward are gathered, so mgr:CallFunction("a",
				// "b", 1, 2) gives count 5 and count - 3 = 2 arguments, [1, 2].
				object[] args = ToLua.ToParamsObject(L, 4, count - 3);
				results = luaBindingManager.CallFunction(luaFunc, funcName, args);
				ToLua.Push(L, results);
				return 1;
			}
			object[] pathResults;
			// This overload is reached only when the third value is not a string, as in
			// mgr:CallFunction("f", 10): count is 3, so the arguments are [10].
			if (TypeChecker.CheckTypes(L, 1, typeof(LuaBindingManager), typeof(string)) && TypeChecker.CheckParamsType(L, typeof(object), 3, count - 2))
			{
				LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.ToObject(L, 1);
				string funcName = ToLua.ToString(L, 2);
				pathArgs = ToLua.ToParamsObject(L, 3, count - 2);
				pathResults = luaBindingManager.CallFunction(funcName, pathArgs);
				ToLua.Push(L, pathResults);
				return 1;
			}
			// The call ends here when neither shape matches, for example when the first value is
			// not a manager or the second is not a string.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.LuaBindingManager.CallFunction");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVariable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			string fullPath = ToLua.CheckString(L, 2);
			object variable = luaBindingManager.GetVariable(fullPath);
			// Whatever GetVariable returns is pushed as a single value of whatever type it holds.
			ToLua.Push(L, variable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaGC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			luaBindingManager.LuaGC();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintLuaGCCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			luaBindingManager.PrintLuaGCCount();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)ToLua.CheckObject(L, 1, typeof(LuaBindingManager));
			luaBindingManager.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaScriptFolder(IntPtr L)
	{
		try
		{
			// luaScriptFolder is static, so the getter reads no instance from the stack.
			ToLua.Push(L, LuaBindingManager.luaScriptFolder);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initCompleted(IntPtr L)
	{
		// arg0 is declared outside the try block so the catch can tell a nil receiver from any
		// other failure and report the nil-index message in that case.
		object arg0 = null;
		try
		{
			arg0 = ToLua.ToObject(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)arg0;
			LuaBindingManager.InitCompleted ret = luaBindingManager.initCompleted;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (arg0 != null) ? e.Message : "attempt to index initCompleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, LuaBindingManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaPath(IntPtr L)
	{
		try
		{
			// The path string is pushed straight through LuaDLL instead of through ToLua.Push.
			LuaDLL.lua_pushstring(L, LuaBindingManager.LuaPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsInit(IntPtr L)
	{
		object arg0 = null;
		try
		{
			arg0 = ToLua.ToObject(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)arg0;
			// IsInit is read from the instance at index 1 and pushed as a Lua boolean.
			bool isInit = luaBindingManager.IsInit;
			LuaDLL.lua_pushboolean(L, isInit);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (arg0 != null) ? e.Message : "attempt to index IsInit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaScriptFolder(IntPtr L)
	{
		try
		{
			// Index 2 holds the assigned value, because index 1 is the object or table being
			// assigned into; the value must convert to a string array.
			string[] luaScriptFolder = ToLua.CheckStringArray(L, 2);
			LuaBindingManager.luaScriptFolder = luaScriptFolder;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_initCompleted(IntPtr L)
	{
		object arg0 = null;
		try
		{
			arg0 = ToLua.ToObject(L, 1);
			LuaBindingManager luaBindingManager = (LuaBindingManager)arg0;
			LuaBindingManager.InitCompleted initCompleted;
			// The setter accepts either a plain Lua function, which is wrapped into an
			// InitCompleted delegate, or a value that already converts to that delegate type.
			if (LuaDLL.lua_type(L, 2) != LuaTypes.LUA_TFUNCTION)
			{
				initCompleted = (LuaBindingManager.InitCompleted)ToLua.CheckObject(L, 2, typeof(LuaBindingManager.InitCompleted));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				initCompleted = DelegateFactory.CreateDelegate(typeof(LuaBindingManager.InitCompleted), func) as LuaBindingManager.InitCompleted;
			}
			// The new delegate replaces any earlier one on this instance.
			luaBindingManager.initCompleted = initCompleted;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (arg0 != null) ? e.Message : "attempt to index initCompleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaFramework_LuaBindingManager_InitCompleted(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// With one argument a plain delegate is built; otherwise the second argument must be a
			// table passed as self, as in InitCompleted(obj.OnInit, obj), and any arguments after
			// the second are not read.
			if (count == 1)
			{
				Delegate d = DelegateFactory.CreateDelegate(typeof(LuaBindingManager.InitCompleted), func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateFactory.CreateDelegate(typeof(LuaBindingManager.InitCompleted), func, self);
				ToLua.Push(L, d);
			}
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
