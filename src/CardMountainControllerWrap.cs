/*
 * Lua reaches a CardMountainController through Register, which builds its class table on top of
 * MonoBehaviour's and binds each Lua name to one of the static callbacks below. Each callback
 * reads its arguments from the Lua stack by slot, with the instance in slot 1, calls the C#
 * member, and returns the count of values it pushed back. Method callbacks check the argument
 * count and the instance type strictly. The field getters and setters fetch slot 1 without a type
 * check and rely on the cast or the field access to fail. Any exception is caught and turned into
 * a Lua error instead of leaving the callback.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CardMountainController to Lua: the wall's draws from head and tail, its show and reset,
/// and the index fields. The row arrays are not bound.
/// </summary>
public class CardMountainControllerWrap
{
	public CardMountainControllerWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Giving MonoBehaviour as the base makes a lookup that misses here continue in the base
		// class's table, so inherited members stay reachable; the null name keeps the type's own
		// name as the Lua class name.
		L.BeginClass(typeof(CardMountainController), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ResetAll", new LuaCSFunction(ResetAll));
		L.RegFunction("SetPlayerIndex", new LuaCSFunction(SetPlayerIndex));
		L.RegFunction("SetCardVisiable", new LuaCSFunction(SetCardVisiable));
		L.RegFunction("GetTail", new LuaCSFunction(GetTail));
		L.RegFunction("GetOne", new LuaCSFunction(GetOne));
		L.RegFunction("ShowAllCard", new LuaCSFunction(ShowAllCard));
		// Binding __eq makes Lua's == on two instances run op_Equality below instead of comparing
		// userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so reading or assigning the field in Lua runs
		// the matching callback; Lua scripts must use the name string exactly as written here.
		L.RegVar("fanXiang", new LuaCSFunction(get_fanXiang), new LuaCSFunction(set_fanXiang));
		L.RegVar("currentPlayerIndex", new LuaCSFunction(get_currentPlayerIndex), new LuaCSFunction(set_currentPlayerIndex));
		L.RegVar("startPlayerIndex", new LuaCSFunction(get_startPlayerIndex), new LuaCSFunction(set_startPlayerIndex));
		L.RegVar("beiginPlayerIndex", new LuaCSFunction(get_beiginPlayerIndex), new LuaCSFunction(set_beiginPlayerIndex));
		L.RegVar("beginIndex", new LuaCSFunction(get_beginIndex), new LuaCSFunction(set_beginIndex));
		L.RegVar("tailIndex", new LuaCSFunction(get_tailIndex), new LuaCSFunction(set_tailIndex));
		// Every RegFunction and RegVar has to come between BeginClass and this EndClass, which
		// closes the class table.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback from native Lua code, which ahead-of-time compiled
	/// platforms need before a managed method can be called that way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetAll(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one slot, the instance: Lua must call obj:ResetAll() with a colon, and a
			// call with a dot and no object raises an argument-count error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises if slot 1 is nil or holds anything other than a
			// CardMountainController.
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			cardMountainController.ResetAll();
			// Nothing is pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (Exception exception)
		{
			// Converts the C# exception into a Lua error, so the failure shows up in the calling
			// Lua script.
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlayerIndex(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the instance, the row the head starts in and the position of the break.
			ToLua.CheckArgsCount(L, 3);
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			// Lua numbers are doubles, and the casts truncate toward zero.
			int playerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			cardMountainController.SetPlayerIndex(playerIndex, index);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCardVisiable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			// A Lua value of 3.9 arrives as 3 and -0.5 as 0; a string such as "2" is also
			// accepted, since luaL_checknumber converts numeric strings.
			int pIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			// Slot 4 must be an actual boolean; nil or a number raises a Lua error.
			bool visiable = LuaDLL.luaL_checkboolean(L, 4);
			cardMountainController.SetCardVisiable(pIndex, index, visiable);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTail(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			// No value is pushed back to Lua, so a Lua caller gets nothing from this call.
			cardMountainController.GetTail();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOne(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			// As with GetTail, the call runs only for its effect on the instance; Lua receives no
			// result.
			cardMountainController.GetOne();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowAllCard(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CardMountainController cardMountainController = (CardMountainController)ToLua.CheckObject(L, 1, typeof(CardMountainController));
			// One slot only, like ResetAll; the instance is the sole argument.
			cardMountainController.ShowAllCard();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// The two operands of ==, in the order Lua hands them over.
			ToLua.CheckArgsCount(L, 2);
			// ToObject instead of CheckObject lets nil appear on either side; an object that is
			// not a UnityEngine.Object makes the cast throw.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == treats a destroyed object as equal to null, so a destroyed controller
			// compares equal to nil from Lua.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean is pushed as the result of the comparison.
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fanXiang(IntPtr L)
	{
		// Declared outside the try so a nil instance gets an index-on-nil message.
		object obj = null;
		int result;
		try
		{
			// No type check here: a wrong kind of object makes the cast below throw, and its own
			// message is then reported.
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			// With nil in slot 1, obj is null and this access throws, which the catch reports as
			// the index-on-nil message.
			bool fanXiang = cardMountainController.fanXiang;
			LuaDLL.lua_pushboolean(L, fanXiang);
			result = 1;
		}
		catch (Exception exception)
		{
			// obj tells the two failure cases apart: null means slot 1 was nil, otherwise the
			// exception's own message is used.
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index fanXiang on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int currentPlayerIndex = cardMountainController.currentPlayerIndex;
			// The int field is pushed as a Lua number.
			LuaDLL.lua_pushinteger(L, currentPlayerIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index currentPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int startPlayerIndex = cardMountainController.startPlayerIndex;
			LuaDLL.lua_pushinteger(L, startPlayerIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index startPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beiginPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int beiginPlayerIndex = cardMountainController.beiginPlayerIndex;
			LuaDLL.lua_pushinteger(L, beiginPlayerIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index beiginPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beginIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int beginIndex = cardMountainController.beginIndex;
			LuaDLL.lua_pushinteger(L, beginIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index beginIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tailIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int tailIndex = cardMountainController.tailIndex;
			LuaDLL.lua_pushinteger(L, tailIndex);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index tailIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fanXiang(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			// As in SetCardVisiable, only a Lua boolean is accepted as the new value.
			bool fanXiang = LuaDLL.luaL_checkboolean(L, 2);
			cardMountainController.fanXiang = fanXiang;
			// Setters push nothing back, so the assignment leaves no values on the stack.
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index fanXiang on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			// Truncated toward zero, as the method arguments are.
			int currentPlayerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			cardMountainController.currentPlayerIndex = currentPlayerIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index currentPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			// The same truncation applies here: assigning 1.8 from Lua stores 1.
			int startPlayerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			cardMountainController.startPlayerIndex = startPlayerIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index startPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beiginPlayerIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int beiginPlayerIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			cardMountainController.beiginPlayerIndex = beiginPlayerIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index beiginPlayerIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beginIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			int beginIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			cardMountainController.beginIndex = beginIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index beginIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tailIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CardMountainController cardMountainController = (CardMountainController)obj;
			// Outside the int range the C# cast of the double gives an unspecified value rather
			// than an error.
			int tailIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			cardMountainController.tailIndex = tailIndex;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index tailIndex on a nil value");
		}
		return result;
	}
}
