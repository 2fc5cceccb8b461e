/*
 * Exposes IOSToolsHandler to Lua. Register fills a Lua class table with a zero-argument New and
 * four instance methods. Each method callback checks the argument count, takes the instance from
 * stack index 1, calls the matching IOSToolsHandler method and pushes its one result. Exceptions
 * from those calls are turned into Lua errors inside each callback.
 */
using System;
using LuaInterface;

public class IOSToolsHandlerWrap
{
	public IOSToolsHandlerWrap()
	{
	}
	
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IOSToolsHandler), typeof(object), null);
		L.RegFunction("getWifiStrength", getWifiStrength);
		L.RegFunction("getBatteryPower", getBatteryPower);
		L.RegFunction("getCurrentTime", getCurrentTime);
		L.RegFunction("getSignalLevel", getSignalLevel);
		L.RegFunction("New", _CreateIOSToolsHandler);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateIOSToolsHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// New accepts only an empty stack, so it must be called with a dot. Any argument,
			// including the class table passed by colon syntax, raises a Lua error.
			if (count == 0)
			{
				IOSToolsHandler obj = new IOSToolsHandler();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IOSToolsHandler.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getWifiStrength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSToolsHandler obj = (IOSToolsHandler)ToLua.CheckObject(L, 1, typeof(IOSToolsHandler));
			int o = obj.getWifiStrength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBatteryPower(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSToolsHandler obj = (IOSToolsHandler)ToLua.CheckObject(L, 1, typeof(IOSToolsHandler));
			float o = obj.getBatteryPower();
			// The float widens to a Lua number without loss, while the two int getters push
			// through lua_pushinteger instead.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrentTime(IntPtr L)
	{
		try
		{
			// The count is two, the instance plus one string: obj:getCurrentTime(s) puts s at
			// index 2, which CheckString then reads.
			ToLua.CheckArgsCount(L, 2);
			IOSToolsHandler obj = (IOSToolsHandler)ToLua.CheckObject(L, 1, typeof(IOSToolsHandler));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.getCurrentTime(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSignalLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSToolsHandler obj = (IOSToolsHandler)ToLua.CheckObject(L, 1, typeof(IOSToolsHandler));
			int o = obj.getSignalLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
