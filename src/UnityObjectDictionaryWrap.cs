using System;
using LuaInterface;

/// <summary>
/// Exposes UnityObjectDictionary to Lua, where a LuaPanel's InitPanel reads the panel's cached
/// objects by key. Every callback returns the number of values it left on the Lua stack.
/// </summary>
public class UnityObjectDictionaryWrap
{
	public static void Register(LuaState L)
	{
		// The dictionary is a plain class, so object is its base and only getItem is seen.
		L.BeginClass(typeof(UnityObjectDictionary), typeof(object), null);
		L.RegFunction("getItem", getItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getItem(IntPtr L)
	{
		try
		{
			// Slot 1 is the dictionary and slot 2 the key, so Lua calls it with colon syntax.
			ToLua.CheckArgsCount(L, 2);
			UnityObjectDictionary obj = (UnityObjectDictionary)ToLua.CheckObject(L, 1, typeof(UnityObjectDictionary));
			string arg0 = ToLua.CheckString(L, 2);
			// A missing key logs the dictionary's warning and gives nil.
			UnityEngine.Object o = obj.getItem(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
