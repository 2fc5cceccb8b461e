/// <summary>
/// Exposes the UIBasicSprite.AdvancedType enum to Lua. Register builds an enum table whose
/// Invisible, Sliced and Tiled entries are read-only values supplied by getter callbacks, and adds
/// an IntToEnum function that converts a Lua number.
/// </summary>
public class UIBasicSprite_AdvancedTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum must come first so that the registrations after it go into this enum's table,
		// and EndEnum closes that table.
		L.BeginEnum(typeof(UIBasicSprite.AdvancedType));
		// The null setter makes the entry read-only from Lua.
		L.RegVar("Invisible", UIBasicSprite_AdvancedTypeWrap.get_Invisible, null);
		L.RegVar("Sliced", UIBasicSprite_AdvancedTypeWrap.get_Sliced, null);
		L.RegVar("Tiled", UIBasicSprite_AdvancedTypeWrap.get_Tiled, null);
		L.RegFunction("IntToEnum", UIBasicSprite_AdvancedTypeWrap.IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Invisible(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.AdvancedType.Invisible);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Sliced(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.AdvancedType.Sliced);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tiled(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.AdvancedType.Tiled);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The cast to int drops any fraction, so 2.7 passed from Lua becomes 2 before it is turned
		// into the enum.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UIBasicSprite.AdvancedType o = (UIBasicSprite.AdvancedType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
