/*
 * Binds MobileToolsController to Lua as a plain C# class. Lua can create an instance with New,
 * read and replace its handler, and read the static Instance. Unlike the component wraps, it uses
 * object as the base type and registers no __eq.
 */
using System;
using LuaInterface;

public class MobileToolsControllerWrap
{
	public MobileToolsControllerWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MobileToolsController), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateMobileToolsController));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("handler", new LuaCSFunction(get_handler), new LuaCSFunction(set_handler));
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMobileToolsController(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts the arguments. MobileToolsController.New() gets 0 and builds an
			// instance; any argument takes the throw branch instead.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				MobileToolsController o = new MobileToolsController();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Raises a Lua error that names the constructor.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MobileToolsController.New");
			}
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handler(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MobileToolsController mobileToolsController = (MobileToolsController)obj;
			MobileToolsHandler handler = mobileToolsController.handler;
			// The handler is pushed as a plain object reference through PushObject.
			ToLua.PushObject(L, handler);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index handler on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// Reads the static Instance without looking at any stack argument, so it works whether
			// Lua reaches it through the class or through an instance. No setter is registered, so
			// Instance is read-only from Lua.
			ToLua.PushObject(L, MobileToolsController.Instance);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handler(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MobileToolsController mobileToolsController = (MobileToolsController)obj;
			// CheckObject requires a MobileToolsHandler. Any other value raises a Lua error and
			// keeps the old handler.
			MobileToolsHandler handler = (MobileToolsHandler)ToLua.CheckObject(L, 2, typeof(MobileToolsHandler));
			mobileToolsController.handler = handler;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index handler on a nil value");
		}
		return result;
	}
}
