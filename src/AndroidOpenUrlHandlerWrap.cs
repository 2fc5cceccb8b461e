/*
 * Exposes one native class to Lua scripts through the ToLua binding layer: a constructor, ten
 * instance methods, a __tostring metamethod and read/write access to its javaClass and javaObject
 * fields. Register must run against a LuaState before any Lua code can reach the class. After
 * that, each Lua call enters one of the static callbacks below, which checks the arguments on the
 * Lua stack and calls the matching instance method. It then pushes any return value and reports
 * how many values it pushed. Every callback turns a .NET exception into a Lua error instead of
 * letting it cross the native boundary.
 */
using System;
using LuaInterface;

public class AndroidOpenUrlHandlerWrap
{
	public AndroidOpenUrlHandlerWrap ()
	{
	}
	public static void Register (LuaState L)
	{
		// BeginClass opens the Lua metatable for the class with object as its base, and every
		// RegFunction and RegVar call that follows is attached to it until EndClass closes it, so
		// these calls must stay between the two.
		L.BeginClass (typeof(AndroidOpenUrlHandler), typeof(object), null);
		L.RegFunction ("getWifiInfo", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getWifiInfo));
		L.RegFunction ("getBatteryState", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getBatteryState));
		L.RegFunction ("getIp", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getIp));
		L.RegFunction ("hasUri", new LuaCSFunction (AndroidOpenUrlHandlerWrap.hasUri));
		L.RegFunction ("clearUri", new LuaCSFunction (AndroidOpenUrlHandlerWrap.clearUri));
		L.RegFunction ("getQueryParameter", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getQueryParameter));
		L.RegFunction ("getFullUri", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getFullUri));
		L.RegFunction ("setUri", new LuaCSFunction (AndroidOpenUrlHandlerWrap.setUri));
		L.RegFunction ("copyTextToClipboard", new LuaCSFunction (AndroidOpenUrlHandlerWrap.copyTextToClipboard));
		L.RegFunction ("getTextFromClipboard", new LuaCSFunction (AndroidOpenUrlHandlerWrap.getTextFromClipboard));
		// Lua code creates instances as AndroidOpenUrlHandler.New(), which is routed to the
		// constructor callback below.
		L.RegFunction ("New", new LuaCSFunction (AndroidOpenUrlHandlerWrap._CreateAndroidOpenUrlHandler));
		L.RegFunction ("__tostring", new LuaCSFunction (ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading handler.javaClass in Lua calls
		// get_javaClass and assigning it calls set_javaClass.
		L.RegVar ("javaClass", new LuaCSFunction (AndroidOpenUrlHandlerWrap.get_javaClass), new LuaCSFunction (AndroidOpenUrlHandlerWrap.set_javaClass));
		L.RegVar ("javaObject", new LuaCSFunction (AndroidOpenUrlHandlerWrap.get_javaObject), new LuaCSFunction (AndroidOpenUrlHandlerWrap.set_javaObject));
		L.EndClass ();
	}
	/// <summary>
	/// The attribute marks the static method as a native callback target, which ahead-of-time
	/// compiled runtimes need before the method can be handed to the Lua library as a function
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAndroidOpenUrlHandler (IntPtr L)
	{
		int result;
		try {
			// lua_gettop gives the number of arguments Lua passed; New takes none, so New(x) falls
			// to the else branch and raises a Lua error instead of building an object.
			int count = LuaDLL.lua_gettop (L);
			if (count == 0) {
				AndroidOpenUrlHandler o = new AndroidOpenUrlHandler ();
				ToLua.PushObject (L, o);
				result = 1;
			} else {
				result = LuaDLL.luaL_throw (L, "invalid arguments to ctor method: AndroidOpenUrlHandler.New");
			}
		} catch (Exception e) {
			// toluaL_exception raises the caught exception as a Lua error, so a failing
			// constructor shows up in the calling script rather than unwinding through native
			// code.
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getWifiInfo (IntPtr L)
	{
		int result;
		try {
			// The count of 1 is only the instance itself, as passed by the colon call
			// handler:getWifiInfo(); any extra argument makes CheckArgsCount raise an error.
			ToLua.CheckArgsCount (L, 1);
			// CheckObject raises a Lua error if slot 1 does not hold an AndroidOpenUrlHandler, so
			// the cast cannot see a different type.
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			string wifiInfo = androidOpenUrlHandler.getWifiInfo ();
			LuaDLL.lua_pushstring (L, wifiInfo);
			// The return value tells Lua how many values this callback left on the stack, here the
			// one string.
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBatteryState (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			string batteryState = androidOpenUrlHandler.getBatteryState ();
			LuaDLL.lua_pushstring (L, batteryState);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getIp (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			string text = androidOpenUrlHandler.getIp ();
			LuaDLL.lua_pushstring (L, text);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int hasUri (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			bool b = androidOpenUrlHandler.hasUri ();
			// The C# bool is pushed as a Lua boolean, so scripts can test it directly in an if.
			LuaDLL.lua_pushboolean (L, b);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clearUri (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			androidOpenUrlHandler.clearUri ();
			// clearUri pushes nothing, so the count is 0 and the Lua call yields no values.
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getQueryParameter (IntPtr L)
	{
		int result;
		try {
			// Two slots are expected, the instance and the key, as in
			// handler:getQueryParameter("id"), where slot 2 holds "id".
			ToLua.CheckArgsCount (L, 2);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			// CheckString raises a Lua error if slot 2 cannot be read as a string.
			string key = ToLua.CheckString (L, 2);
			string queryParameter = androidOpenUrlHandler.getQueryParameter (key);
			LuaDLL.lua_pushstring (L, queryParameter);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getFullUri (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			string fullUri = androidOpenUrlHandler.getFullUri ();
			LuaDLL.lua_pushstring (L, fullUri);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setUri (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 2);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			// The URI text comes from slot 2, and setUri returns nothing to Lua.
			string uriText = ToLua.CheckString (L, 2);
			androidOpenUrlHandler.setUri (uriText);
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int copyTextToClipboard (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 2);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			// The text to copy is the second argument, for example
			// handler:copyTextToClipboard("abc").
			string text = ToLua.CheckString (L, 2);
			androidOpenUrlHandler.copyTextToClipboard (text);
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTextFromClipboard (IntPtr L)
	{
		int result;
		try {
			ToLua.CheckArgsCount (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)ToLua.CheckObject (L, 1, typeof(AndroidOpenUrlHandler));
			string textFromClipboard = androidOpenUrlHandler.getTextFromClipboard ();
			LuaDLL.lua_pushstring (L, textFromClipboard);
			result = 1;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_javaClass (IntPtr L)
	{
		// obj is declared outside the try so the catch block can tell a nil receiver apart from a
		// failure in the field access.
		object obj = null;
		int result;
		try {
			// ToObject does no type check, so a value of the wrong type fails at the cast, and a
			// nil receiver fails when the field is read.
			obj = ToLua.ToObject (L, 1);
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)obj;
			UnityEngine.AndroidJavaClass androidJavaClass = androidOpenUrlHandler.javaClass;
			ToLua.PushObject (L, androidJavaClass);
			result = 1;
		} catch (Exception e) {
			// When slot 1 was nil the error reads like a Lua index error on nil; otherwise the
			// exception's own message is passed on.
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
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)obj;
			UnityEngine.AndroidJavaObject androidJavaObject = androidOpenUrlHandler.javaObject;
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
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)obj;
			// The new value must be an AndroidJavaClass in slot 2; CheckObject raises an error
			// before the field is touched if it is not.
			UnityEngine.AndroidJavaClass javaClass = (UnityEngine.AndroidJavaClass)ToLua.CheckObject (L, 2, typeof(UnityEngine.AndroidJavaClass));
			androidOpenUrlHandler.javaClass = javaClass;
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
			AndroidOpenUrlHandler androidOpenUrlHandler = (AndroidOpenUrlHandler)obj;
			// The assigned value is type-checked against AndroidJavaObject, so a mismatched type
			// leaves the field unchanged.
			UnityEngine.AndroidJavaObject javaObject = (UnityEngine.AndroidJavaObject)ToLua.CheckObject (L, 2, typeof(UnityEngine.AndroidJavaObject));
			androidOpenUrlHandler.javaObject = javaObject;
			result = 0;
		} catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e, (obj == null) ? "attempt to index javaObject on a nil value" : e.Message);
		}
		return result;
	}
}
