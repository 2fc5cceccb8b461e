/*
 * Binds LuaFramework.LuaWebService into a Lua state. Register maps Lua names to static callbacks,
 * and each callback checks its stack slots, calls the service and pushes any result. Instance
 * methods and the id property expect the service in slot 1. New and CreateJsonHttpRequest each
 * build a service and push it as their single result. Each callback catches C# exceptions and
 * hands them to Lua as errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.LuaWebService to Lua. The callbacks handed over are Lua functions; the
/// service disposes them once its request has ended.
/// </summary>
public class LuaFramework_LuaWebServiceWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar must sit between BeginClass and EndClass to land on this
		// class's table.
		L.BeginClass(typeof(LuaFramework.LuaWebService), typeof(System.Object), null);
		L.RegFunction("CreateJsonHttpRequest", CreateJsonHttpRequest);
		L.RegFunction("AddHeader", AddHeader);
		L.RegFunction("SetParam", SetParam);
		L.RegFunction("StartJsonService", StartJsonService);
		L.RegFunction("StartService", StartService);
		L.RegFunction("Dispose", Dispose);
		// Lua builds a service through LuaWebService.New(...), and the constructor callback below
		// picks the overload.
		L.RegFunction("New", _CreateLuaFramework_LuaWebService);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("id", get_id, set_id);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call these static methods on AOT builds. Each callback returns
	/// the number of values it pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_LuaWebService(IntPtr L)
	{
		try
		{
			// The two constructors take four and six arguments, so the count alone picks one.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				// Slot 1 must hold a MonoBehaviour, and both function slots must hold Lua
				// functions, or a Lua error is raised before anything is built.
				UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
				System.String arg1 = ToLua.CheckString(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
				LuaFramework.LuaWebService obj = new LuaFramework.LuaWebService(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
				// 0 is a GET with a query string, 1 a form POST.
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
				LuaFunction arg5 = ToLua.CheckLuaFunction(L, 6);
				LuaFramework.LuaWebService obj = new LuaFramework.LuaWebService(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count, for example 5, raises this error in Lua.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.LuaWebService.New");
			}
		}
		catch (Exception e)
		{
			// Failures from the checks or the constructor are turned into Lua errors here instead
			// of unwinding through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CreateJsonHttpRequest(IntPtr L)
	{
		try
		{
			// A static method: no instance at index 1, so Lua calls it with a dot.
			ToLua.CheckArgsCount(L, 5);
			UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
			// The factory's result is pushed as one userdata, so Lua gets the new service as the
			// call's single return value.
			LuaFramework.LuaWebService o = LuaFramework.LuaWebService.CreateJsonHttpRequest(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddHeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaWebService));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddHeader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaWebService));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetParam(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartJsonService(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaWebService));
			// Slot 2 must be a real boolean; any other type raises an error.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.StartJsonService(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartService(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaWebService));
			obj.StartService();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaWebService));
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject checks no type, so a nil receiver makes the field read throw, and the catch
			// reports it as a nil-index error.
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)o;
			System.Int32 ret = obj.id;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaWebService obj = (LuaFramework.LuaWebService)o;
			// The number is truncated before it is stored, so 4.9 sets id to 4.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}
}
