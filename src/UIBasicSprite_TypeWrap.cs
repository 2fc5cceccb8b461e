/// <summary>
/// Exposes the UIBasicSprite.Type enum to Lua scripts through the LuaInterface binding layer.
/// Register declares the enum, binds five members as read-only getters that push the matching
/// value, and adds IntToEnum for numeric conversion. Each callback returns how many values it left
/// on the Lua stack.
/// </summary>
public class UIBasicSprite_TypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum opens the registration that EndEnum closes, so every RegVar and RegFunction
		// call must sit between them; the null setter makes each member read-only.
		L.BeginEnum(typeof(UIBasicSprite.Type));
		L.RegVar("Simple", get_Simple, null);
		L.RegVar("Sliced", get_Sliced, null);
		L.RegVar("Tiled", get_Tiled, null);
		L.RegVar("Filled", get_Filled, null);
		L.RegVar("Advanced", get_Advanced, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Simple(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Type.Simple);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Sliced(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Type.Sliced);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Tiled(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Type.Tiled);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Filled(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Type.Filled);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Advanced(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Type.Advanced);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(System.IntPtr L)
	{
		// Reads the first argument as a double and truncates toward zero, so 2.7 becomes 2; a
		// non-numeric argument yields 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check, so a number outside the listed members still produces a
		// Type value.
		UIBasicSprite.Type o = (UIBasicSprite.Type)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
