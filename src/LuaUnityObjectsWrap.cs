using System;
using LuaInterface;

/// <summary>
/// Exposes LuaUnityObjects to Lua. Every callback returns the number of values it left on the Lua
/// stack, 0 or 1.
/// </summary>
public class LuaUnityObjectsWrap
{
	public static void Register(LuaState L)
	{
		// The MonoBehaviour base type lets Lua instances also reach the members registered for
		// MonoBehaviour.
		L.BeginClass(typeof(LuaUnityObjects), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("getItem", getItem);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaUnityObjects obj = (LuaUnityObjects)ToLua.CheckObject(L, 1, typeof(LuaUnityObjects));
			// The index is 1-based, as Lua's are; the number is truncated toward zero.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Object o = obj.getItem(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded equality also treats a destroyed object as equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
