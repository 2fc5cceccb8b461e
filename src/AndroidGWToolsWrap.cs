/// <summary>
/// Exposes AndroidGWTools to Lua with System.Object as its base, binding six instance methods, a
/// New constructor and tostring, and no variables. Scripts first create an instance with
/// AndroidGWTools.New() and then call methods on it with a colon, because every method wrapper
/// expects the instance in slot 1. The four view and login wrappers share one argument shape of a
/// string, an integer and a string, while isApplicationAvilible and Open_App each take a single
/// string. An exception from any call becomes a Lua error through toluaL_exception.
/// </summary>
public class AndroidGWToolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AndroidGWTools), typeof(System.Object), null);
		L.RegFunction("showRegisterView", showRegisterView);
		L.RegFunction("showLoginView", showLoginView);
		L.RegFunction("wxLogin", wxLogin);
		L.RegFunction("qqLogin", qqLogin);
		L.RegFunction("isApplicationAvilible", isApplicationAvilible);
		L.RegFunction("Open_App", Open_App);
		// Registered under the name New, so Lua constructs an instance with AndroidGWTools.New().
		L.RegFunction("New", _CreateAndroidGWTools);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAndroidGWTools(System.IntPtr L)
	{
		try
		{
			// The constructor is called without a receiver, so the stack holds only the caller's
			// arguments, and a count of 0 means none were passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AndroidGWTools obj = new AndroidGWTools();
				// PushObject wraps the plain C# object as userdata, so later colon calls find it
				// in slot 1.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all is rejected, so AndroidGWTools.New(1) raises this error
				// instead of ignoring the extra value.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AndroidGWTools.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int showRegisterView(System.IntPtr L)
	{
		try
		{
			// Four slots including the receiver, matching a call such as obj:showRegisterView(s,
			// n, s), where a wrong type in any slot raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The number is truncated toward zero into an int, so 2.9 arrives as 2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.showRegisterView(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int showLoginView(System.IntPtr L)
	{
		try
		{
			// Uses the same string, integer, string layout as showRegisterView, so the truncation
			// to int in slot 3 applies here too.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.showLoginView(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int wxLogin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.wxLogin(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int qqLogin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.qqLogin(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isApplicationAvilible(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.isApplicationAvilible(arg0);
			// The boolean answer is the single value returned to Lua.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Open_App(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AndroidGWTools obj = (AndroidGWTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(AndroidGWTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Nothing is pushed afterwards, so Lua gets no result from this call.
			obj.Open_App(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
