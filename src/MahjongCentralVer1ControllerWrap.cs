/*
 * Exposes MahjongCentralVer1Controller to Lua through ToLua. Register declares the class and binds
 * each Lua-visible name to a static callback. Every callback reads its arguments from the Lua
 * stack at L, calls the matching controller member, pushes any result and returns how many values
 * it pushed. Method callbacks check the argument count and the receiver's type first, while field
 * getters and setters only cast the first stack slot. Each callback catches any exception and
 * hands it to toluaL_exception, so C# failures surface as Lua errors instead of escaping across
 * the native boundary.
 */
using System;
using LuaInterface;

public class MahjongCentralVer1ControllerWrap
{
	public MahjongCentralVer1ControllerWrap()
	{
	}

	/// <summary>
	/// Calls between BeginClass and EndClass attach to this class, and MahjongCentralController is
	/// given as its parent binding. Lua finds members by the exact strings registered, so scripts
	/// must call StopCoutdown with that spelling.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MahjongCentralVer1Controller), typeof(MahjongCentralController));
		L.RegFunction("Init", Init);
		L.RegFunction("StartLighting", StartLighting);
		L.RegFunction("StopAll", StopAll);
		L.RegFunction("ResetCenterLightingMat", ResetCenterLightingMat);
		L.RegFunction("StartCountdown", StartCountdown);
		L.RegFunction("StopCoutdown", StopCoutdown);
		// __eq and __tostring are Lua metamethods, so == between two wrapped controllers and
		// tostring() in Lua are routed to these callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter per field, so reading obj.name in Lua calls get_name
		// and assigning obj.name calls set_name.
		L.RegVar("centerTextHighlightMats", get_centerTextHighlightMats, set_centerTextHighlightMats);
		L.RegVar("colorNameID", get_colorNameID, set_colorNameID);
		L.RegVar("HighlightColorNameID", get_HighlightColorNameID, set_HighlightColorNameID);
		L.RegVar("chairToIndexs", get_chairToIndexs, set_chairToIndexs);
		L.EndClass();
	}

	/// <summary>
	/// Slot 1 holds the controller (self in a colon call) and slot 2 holds the index. The callback
	/// returns 0 because it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two values must be on the stack. A dot-syntax call such as ctrl.Init(3)
			// passes only one value and fails here.
			ToLua.CheckArgsCount(L, 2);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			// luaL_checknumber rejects non-numeric values, and the cast truncates toward zero, so
			// -1.7 becomes -1.
			int dongIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralVer1Controller.Init(dongIndex);
			result = 0;
		}
		catch (Exception ex)
		{
			// The value returned by toluaL_exception becomes this callback's result.
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartLighting(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			// The index is converted the same way as in Init. No range check happens in the
			// wrapper, so the controller receives whatever integer Lua passed.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralVer1Controller.StartLighting(index);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAll(IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected, so passing any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			mahjongCentralVer1Controller.StopAll();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetCenterLightingMat(IntPtr L)
	{
		int result;
		try
		{
			// This uses the same two-slot layout as StartLighting: the controller first, then the
			// index.
			ToLua.CheckArgsCount(L, 2);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralVer1Controller.ResetCenterLightingMat(index);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartCountdown(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			// Truncated like the index, so a countdown of 9.9 starts at 9.
			int countdown = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralVer1Controller.StartCountdown(countdown);
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopCoutdown(IntPtr L)
	{
		int result;
		try
		{
			// This expects only self, like StopAll.
			ToLua.CheckArgsCount(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)ToLua.CheckObject(L, 1, typeof(MahjongCentralVer1Controller));
			mahjongCentralVer1Controller.StopCoutdown();
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here, so the cast only requires any UnityEngine.Object.
			// A value of another kind makes the cast throw, and the catch reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so the result can
			// differ from plain reference identity.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean is pushed, so the callback returns 1.
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_centerTextHighlightMats(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil receiver from other
		// failures. If ToObject yields null, the field access throws and the message names the
		// field on a nil value. If the receiver has the wrong type, InvalidCastException is thrown
		// after obj is set, so ex.Message is reported instead.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			UnityEngine.Material[] array = mahjongCentralVer1Controller.centerTextHighlightMats;
			// The array is pushed as a single Lua value, so the getter returns 1.
			ToLua.Push(L, array);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index centerTextHighlightMats on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorNameID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			string colorNameID = mahjongCentralVer1Controller.colorNameID;
			// The string field goes onto the stack as a Lua string.
			LuaDLL.lua_pushstring(L, colorNameID);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index colorNameID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HighlightColorNameID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			string hightlightColorNameID = mahjongCentralVer1Controller.HighlightColorNameID;
			LuaDLL.lua_pushstring(L, hightlightColorNameID);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index HighlightColorNameID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_chairToIndexs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			int[] array = mahjongCentralVer1Controller.chairToIndexs;
			ToLua.Push(L, array);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index chairToIndexs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_centerTextHighlightMats(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters skip CheckArgsCount. Slot 1 is the object and slot 2 is the new value, as
			// supplied by a Lua field assignment.
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			// Slot 2 is validated as a Material array before anything is assigned, so an invalid
			// value throws and leaves the field unchanged.
			UnityEngine.Material[] centerTextHighlightMats = ToLua.CheckObjectArray<UnityEngine.Material>(L, 2);
			mahjongCentralVer1Controller.centerTextHighlightMats = centerTextHighlightMats;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index centerTextHighlightMats on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorNameID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			// CheckString throws on a non-string argument before the assignment, so the old value
			// survives a failed set.
			string colorNameID = ToLua.CheckString(L, 2);
			mahjongCentralVer1Controller.colorNameID = colorNameID;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index colorNameID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HighlightColorNameID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			// This follows the same validate-then-assign order as set_colorNameID.
			string highlightColorNameID = ToLua.CheckString(L, 2);
			mahjongCentralVer1Controller.HighlightColorNameID = highlightColorNameID;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index HighlightColorNameID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_chairToIndexs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongCentralVer1Controller mahjongCentralVer1Controller = (MahjongCentralVer1Controller)obj;
			// Slot 2 is converted to an int array first. If that fails, the assignment is skipped
			// and the previous array stays in place.
			int[] chairToIndexs = ToLua.CheckNumberArray<int>(L, 2);
			mahjongCentralVer1Controller.chairToIndexs = chairToIndexs;
			// A setter pushes nothing back to Lua, so it returns 0.
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index chairToIndexs on a nil value");
		}
		return result;
	}
}
