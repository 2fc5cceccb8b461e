/// <summary>
/// Exposes UIBasicSprite.Flip to Lua as an enum table with read-only Nothing, Horizontally,
/// Vertically and Both entries and an IntToEnum converter. Register must run before Lua code reads
/// these names.
/// </summary>
public class UIBasicSprite_FlipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UIBasicSprite.Flip));
		// A null setter leaves the entry read-only, so only the getter is bound.
		L.RegVar("Nothing", UIBasicSprite_FlipWrap.get_Nothing, null);
		L.RegVar("Horizontally", UIBasicSprite_FlipWrap.get_Horizontally, null);
		L.RegVar("Vertically", UIBasicSprite_FlipWrap.get_Vertically, null);
		L.RegVar("Both", UIBasicSprite_FlipWrap.get_Both, null);
		L.RegFunction("IntToEnum", UIBasicSprite_FlipWrap.IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute marks the method as a native callback that matches the LuaCSFunction delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Nothing(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Flip.Nothing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Horizontally(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Flip.Horizontally);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Vertically(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Flip.Vertically);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Both(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UIBasicSprite.Flip.Both);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Reads argument 1 as a Lua number and truncates it toward zero, so -1.5 becomes -1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UIBasicSprite.Flip o = (UIBasicSprite.Flip)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
