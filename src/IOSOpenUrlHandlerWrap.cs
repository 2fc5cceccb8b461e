/*
 * Exposes IOSOpenUrlHandler to Lua. Register declares a Lua class whose functions and urlStr
 * property each map to a static callback here. Each callback reads its arguments from the Lua
 * stack, with the instance at index 1 when Lua uses colon syntax. It forwards them to the matching
 * IOSOpenUrlHandler member, pushes any result and returns how many values it pushed. Exceptions
 * inside each callback are caught and raised as Lua errors instead of escaping into the native Lua
 * call.
 */
using System;
using LuaInterface;

public class IOSOpenUrlHandlerWrap
{
	public IOSOpenUrlHandlerWrap()
	{
	}
	
	/// <summary>
	/// Must run on the LuaState before scripts use IOSOpenUrlHandler. Every RegFunction and RegVar
	/// call has to sit between BeginClass and EndClass, which bracket the class table they fill.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IOSOpenUrlHandler), typeof(object), null);
		L.RegFunction("getWifiInfo", getWifiInfo);
		L.RegFunction("getBatteryState", getBatteryState);
		L.RegFunction("getIp", getIp);
		L.RegFunction("hasUri", hasUri);
		L.RegFunction("clearUri", clearUri);
		L.RegFunction("getQueryParameter", getQueryParameter);
		L.RegFunction("getFullUri", getFullUri);
		L.RegFunction("setUri", setUri);
		L.RegFunction("copyTextToClipboard", copyTextToClipboard);
		L.RegFunction("getTextFromClipboard", getTextFromClipboard);
		L.RegFunction("New", _CreateIOSOpenUrlHandler);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// urlStr is a property, not a method: reading obj.urlStr in Lua runs get_urlStr, and
		// assigning to it runs set_urlStr.
		L.RegVar("urlStr", get_urlStr, set_urlStr);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a function pointer under
	/// ahead-of-time compilation. The returned int is the number of values left on the Lua stack
	/// for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateIOSOpenUrlHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Only IOSOpenUrlHandler.New() with a dot and no arguments is supported.
			// IOSOpenUrlHandler:New() with a colon passes the class table, gives a count of 1 and
			// raises the error below.
			if (count == 0)
			{
				IOSOpenUrlHandler obj = new IOSOpenUrlHandler();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IOSOpenUrlHandler.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getWifiInfo(IntPtr L)
	{
		try
		{
			// The count includes the instance, so obj:getWifiInfo() gives 1. Any extra argument
			// raises a Lua error before the handler is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if index 1 is not an IOSOpenUrlHandler, for example
			// when the method is called with a dot and no instance.
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string o = obj.getWifiInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBatteryState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string o = obj.getBatteryState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getIp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string o = obj.getIp();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int hasUri(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			bool o = obj.hasUri();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clearUri(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			obj.clearUri();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getQueryParameter(IntPtr L)
	{
		try
		{
			// For obj:getQueryParameter("id"), index 1 holds obj and index 2 holds "id", so the
			// count must be exactly 2.
			ToLua.CheckArgsCount(L, 2);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.getQueryParameter(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getFullUri(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string o = obj.getFullUri();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setUri(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string arg0 = ToLua.CheckString(L, 2);
			obj.setUri(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int copyTextToClipboard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string arg0 = ToLua.CheckString(L, 2);
			obj.copyTextToClipboard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTextFromClipboard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)ToLua.CheckObject(L, 1, typeof(IOSOpenUrlHandler));
			string o = obj.getTextFromClipboard();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_urlStr(IntPtr L)
	{
		object o = null;
		
		try
		{
			// Unlike the methods, the accessor uses ToObject without a type check. A nil receiver
			// leaves o null, so the cast succeeds and reading urlStr throws; the catch reports
			// that as an index-on-nil message.
			o = ToLua.ToObject(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)o;
			string ret = obj.urlStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// A non-null o means the cast or the read failed, so the exception's own message is
			// kept.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index urlStr on a nil value" : e.Message);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_urlStr(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			IOSOpenUrlHandler obj = (IOSOpenUrlHandler)o;
			// The assigned value sits at index 2, after the receiver.
			string arg0 = ToLua.CheckString(L, 2);
			obj.urlStr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index urlStr on a nil value" : e.Message);
		}
	}
}
