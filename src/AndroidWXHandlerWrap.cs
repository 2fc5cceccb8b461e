/*
 * Binds AndroidWXHandler into a tolua LuaState. Register declares the class with object as its
 * base and maps each Lua name to a static callback below. Each callback checks the exact count and
 * the types of the values on the Lua stack, calls the matching instance method, pushes any result
 * and returns how many values it pushed. An exception thrown inside a callback is turned into a
 * Lua error instead of crossing back into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AndroidWXHandler. Slot 1 is always the instance, so the C# argument argN is read
/// from slot N+2.
/// </summary>
public class AndroidWXHandlerWrap
{
	public AndroidWXHandlerWrap()
	{
	}
	
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so each RegFunction call between them
	/// adds one entry to the AndroidWXHandler class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AndroidWXHandler), typeof(object), null);
		L.RegFunction("initWX", initWX);
		L.RegFunction("wxLogin", wxLogin);
		L.RegFunction("showToast", showToast);
		L.RegFunction("getWifiInfo", getWifiInfo);
		L.RegFunction("getBatteryState", getBatteryState);
		L.RegFunction("shake", shake);
		L.RegFunction("shareText", shareText);
		L.RegFunction("shareTexture", shareTexture);
		L.RegFunction("shareUrl", shareUrl);
		L.RegFunction("shareApplication", shareApplication);
		L.RegFunction("shareScreen", shareScreen);
		// New is the constructor as Lua sees it, and __tostring is the metamethod that Lua's
		// tostring uses on an instance.
		L.RegFunction("New", _CreateAndroidWXHandler);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the method as a native-to-managed LuaCSFunction callback, which
	/// ahead-of-time platforms such as IL2CPP need for static callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAndroidWXHandler(IntPtr L)
	{
		try
		{
			// lua_gettop counts the values on the stack. AndroidWXHandler.New() gives 0, while
			// AndroidWXHandler:New() also passes the class table and gives 1.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				AndroidWXHandler obj = new AndroidWXHandler();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count ends here with a Lua error, including the count of 1 from colon
				// syntax.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AndroidWXHandler.New");
			}
		}
		catch (Exception e)
		{
			// The C# exception becomes a Lua error raised in the calling script.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initWX(IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1. obj:initWX(a, b) gives 3, while
			// obj.initWX(a, b) gives only 2 and fails here before anything is read.
			ToLua.CheckArgsCount(L, 3);
			// CheckObject validates slot 1 against AndroidWXHandler before the cast.
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.initWX(arg0, arg1);
			// Returning 0 tells Lua that the call produced no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int wxLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			obj.wxLogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int showToast(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string arg0 = ToLua.CheckString(L, 2);
			obj.showToast(arg0);
			return 0;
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
			ToLua.CheckArgsCount(L, 1);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string o = obj.getWifiInfo();
			// The string goes onto the stack, and the 1 returned below tells Lua that one value is
			// waiting for the caller.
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
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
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
	private static int shake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			// Slot 2 is read as a 64-bit integer to match the long parameter of shake.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.shake(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int shareText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.shareText(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int shareTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			// Casting the Lua number to int truncates toward zero, so 2.9 becomes 2 and -2.9
			// becomes -2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.shareTexture(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int shareUrl(IntPtr L)
	{
		try
		{
			// Eight slots are the instance plus seven arguments, so arg0 to arg6 come from slots 2
			// to 8 in order, and a missing trailing argument fails the count check.
			ToLua.CheckArgsCount(L, 8);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			byte[] arg3 = ToLua.CheckByteBuffer(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
			obj.shareUrl(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int shareApplication(IntPtr L)
	{
		try
		{
			// Ten slots carry nine arguments. The byte buffer sits in slot 7, between the five
			// strings and the two numbers, so the order of arguments in Lua must match exactly.
			ToLua.CheckArgsCount(L, 10);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			byte[] arg5 = ToLua.CheckByteBuffer(L, 7);
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 8);
			int arg7 = (int)LuaDLL.luaL_checknumber(L, 9);
			bool arg8 = LuaDLL.luaL_checkboolean(L, 10);
			obj.shareApplication(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int shareScreen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AndroidWXHandler obj = (AndroidWXHandler)ToLua.CheckObject(L, 1, typeof(AndroidWXHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.shareScreen(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
