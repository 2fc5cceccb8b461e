/*
 * Exposes a second native class to Lua scripts in the same ToLua pattern: a constructor, four
 * instance methods that return a number or a string, __tostring, and get/set access to its
 * javaClass and javaObject fields. Register must be called on a LuaState before scripts use the
 * class. Each callback validates the Lua stack, calls the instance method and pushes the result.
 * It returns the count of values pushed and converts any exception into a Lua error.
 */
using System;
using LuaInterface;

public class AndroidToolsHandlerWrap
{
	public AndroidToolsHandlerWrap ()
	{
	}
	public static void Register (LuaState L)
	{
		// All registrations that follow belong to this class until EndClass closes it.
		L.BeginClass (typeof(AndroidToolsHandler), typeof(object), null);
		L.RegFunction ("getWifiStrength", new LuaCSFunction (AndroidToolsHandlerWrap.getWifiStrength));
		L.RegFunction ("getBatteryPower", new LuaCSFunction (AndroidToolsHandlerWrap.getBatteryPower));
		L.RegFunction ("getCurrentTime", new LuaCSFunction (AndroidToolsHandlerWrap.getCurrentTime));
		L.RegFunction ("getSignalLevel", new LuaCSFunction (AndroidToolsHandlerWrap.getSignalLevel));
		L.RegFunction ("New", new LuaCSFunction (AndroidToolsHandlerWrap._CreateAndroidToolsHandler));
		L.RegFunction ("__tostring", new LuaCSFunction (ToLua.op_ToString));
		L.RegVar ("javaClass", new LuaCSFunction (AndroidToolsHandlerWrap.get_javaClass), new LuaCSFunction (AndroidToolsHandlerWrap.set_javaClass));
		L.RegVar ("javaObject", new LuaCSFunction (AndroidToolsHandlerWrap.get_javaObject), new LuaCSFunction (AndroidToolsHandlerWrap.set_javaObject));
		L.EndClass ();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAndroidToolsHandler (IntPtr L)
	{
		int result;
		try {
			// The constructor only accepts zero arguments; AndroidToolsHandler.New(1) raises an
			// error instead of creating an instance.
			int count = LuaDLL.lua_gettop (L);
			if (count == 0) {
				AndroidToolsHandler o = new AndroidToolsHandler ();
				ToLua.PushObject (L, o);
				result = 1;
			} else {
				result = LuaDLL.luaL_throw (L, "invalid arguments to ctor method: AndroidToolsHandler.New");
			}
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getWifiStrength (IntPtr L)
	{
		int result;
		try {
			// Only the instance itself is expected, as in handler:getWifiStrength().
			ToLua.CheckArgsCount (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)ToLua.CheckObject (L, 1, typeof(AndroidToolsHandler));
			int wifiStrength = androidToolsHandler.getWifiStrength ();
			// The int result is pushed as a Lua integer, and the return of 1 tells Lua that one
			// value is on the stack.
			LuaDLL.lua_pushinteger (L, wifiStrength);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBatteryPower (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)ToLua.CheckObject (L, 1, typeof(AndroidToolsHandler));
			float batteryPower = androidToolsHandler.getBatteryPower ();
			// The float is widened to a Lua number, so a value such as 0.5f reaches Lua as 0.5.
			LuaDLL.lua_pushnumber (L, batteryPower);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrentTime (IntPtr L)
	{
		int result;
		try {
			// Two slots are expected: the instance and a format string taken from slot 2; its
			// meaning is left to getCurrentTime.
			ToLua.CheckArgsCount (L, 2);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)ToLua.CheckObject (L, 1, typeof(AndroidToolsHandler));
			string format = ToLua.CheckString (L, 2);
			string currentTime = androidToolsHandler.getCurrentTime (format);
			LuaDLL.lua_pushstring (L, currentTime);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSignalLevel (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)ToLua.CheckObject (L, 1, typeof(AndroidToolsHandler));
			int signalLevel = androidToolsHandler.getSignalLevel ();
			LuaDLL.lua_pushinteger (L, signalLevel);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_javaClass (IntPtr L)
	{
		// Kept outside the try so the error message can distinguish a nil receiver from any other
		// failure.
		object obj = null;
		int result;
		try {
			// ToObject does not check the type; a wrong type fails at the cast and nil fails at
			// the field read, and both end in the catch below.
			obj = ToLua.ToObject (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)obj;
			UnityEngine.AndroidJavaClass androidJavaClass = androidToolsHandler.javaClass;
			ToLua.PushObject (L, androidJavaClass);
			result = 1;
		} catch (Exception e) {
			// A nil receiver produces a Lua-style index-on-nil message; other failures keep the
			// exception's message.
			result = LuaDLL.toluaL_exception (L, e, (obj == null) ? "attempt to index javaClass on a nil value" : e.Message);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_javaObject (IntPtr L)
	{
		object obj = null;
		int result;
		try {
			obj = ToLua.ToObject (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)obj;
			UnityEngine.AndroidJavaObject androidJavaObject = androidToolsHandler.javaObject;
			ToLua.PushObject (L, androidJavaObject);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, (obj == null) ? "attempt to index javaObject on a nil value" : e.Message);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_javaClass (IntPtr L)
	{
		object obj = null;
		int result;
		try {
			obj = ToLua.ToObject (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)obj;
			// CheckObject requires an AndroidJavaClass in slot 2 and raises an error before
			// assignment otherwise.
			UnityEngine.AndroidJavaClass javaClass = (UnityEngine.AndroidJavaClass)ToLua.CheckObject (L, 2, typeof(UnityEngine.AndroidJavaClass));
			androidToolsHandler.javaClass = javaClass;
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, (obj == null) ? "attempt to index javaClass on a nil value" : e.Message);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_javaObject (IntPtr L)
	{
		object obj = null;
		int result;
		try {
			obj = ToLua.ToObject (L, 1);
			AndroidToolsHandler androidToolsHandler = (AndroidToolsHandler)obj;
			// The setter only assigns after slot 2 passes the AndroidJavaObject check, and it
			// returns no values to Lua.
			UnityEngine.AndroidJavaObject javaObject = (UnityEngine.AndroidJavaObject)ToLua.CheckObject (L, 2, typeof(UnityEngine.AndroidJavaObject));
			androidToolsHandler.javaObject = javaObject;
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, (obj == null) ? "attempt to index javaObject on a nil value" : e.Message);
		}
		return result;
	}
}
