/// <summary>
/// Exposes UIBasicSprite.FillDirection to Lua as a table of five read-only values, each pushed on
/// access by its own getter, plus an IntToEnum helper that turns plain numbers into this enum.
/// </summary>
public class UIBasicSprite_FillDirectionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registrations between BeginEnum and EndEnum belong to this enum's table, so they must
		// stay inside that pair.
		L.BeginEnum(typeof(UIBasicSprite.FillDirection));
		L.RegVar("Horizontal", UIBasicSprite_FillDirectionWrap.get_Horizontal, null);
		L.RegVar("Vertical", UIBasicSprite_FillDirectionWrap.get_Vertical, null);
		L.RegVar("Radial90", UIBasicSprite_FillDirectionWrap.get_Radial90, null);
		L.RegVar("Radial180", UIBasicSprite_FillDirectionWrap.get_Radial180, null);
		L.RegVar("Radial360", UIBasicSprite_FillDirectionWrap.get_Radial360, null);
		// Lets Lua scripts that hold a raw integer get the typed enum value.
		L.RegFunction("IntToEnum", UIBasicSprite_FillDirectionWrap.IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Horizontal(System.IntPtr L)
	{
		// Pushes one value onto the Lua stack, and the returned 1 tells Lua how many results the
		// call yields.
		LuaInterface.ToLua.Push(L, UIBasicSprite.FillDirection.Horizontal);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Vertical(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.FillDirection.Vertical);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial90(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.FillDirection.Radial90);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial180(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.FillDirection.Radial180);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radial360(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.FillDirection.Radial360);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// C# accepts any int in this cast, so a number that matches no named direction still
		// yields an enum value rather than an error.
		UIBasicSprite.FillDirection o = (UIBasicSprite.FillDirection)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
