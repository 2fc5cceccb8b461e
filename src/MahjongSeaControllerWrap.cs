/*
 * Binds MahjongSeaController to Lua through tolua. Register declares it as a MonoBehaviour
 * subclass, binds nine methods plus equality and string conversion, and exposes five fields as
 * read/write properties. Method callbacks demand an exact argument count that includes the
 * instance, convert each Lua argument to its C# type, call the component, and report how many
 * values they pushed back. Field accessors read self with an unchecked ToObject and rely on their
 * catch block to turn a nil self into a readable error. Every failure surfaces in Lua as an error
 * raised by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class MahjongSeaControllerWrap
{
	public MahjongSeaControllerWrap()
	{
	}

	/// <summary>
	/// No New is registered, so Lua only gets instances that C# pushes. Every name must be
	/// registered between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MahjongSeaController), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ChuPai", new LuaCSFunction(ChuPai));
		L.RegFunction("ClearAll", new LuaCSFunction(ClearAll));
		L.RegFunction("AddNewCard", new LuaCSFunction(AddNewCard));
		L.RegFunction("SetArrowPosition", new LuaCSFunction(SetArrowPosition));
		L.RegFunction("SetArrowToLast", new LuaCSFunction(SetArrowToLast));
		L.RegFunction("ResetAll", new LuaCSFunction(ResetAll));
		L.RegFunction("ChangeCardsMaterial", new LuaCSFunction(ChangeCardsMaterial));
		L.RegFunction("GetLastCard", new LuaCSFunction(GetLastCard));
		L.RegFunction("RemoveLast", new LuaCSFunction(RemoveLast));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("parentPath", new LuaCSFunction(get_parentPath), new LuaCSFunction(set_parentPath));
		L.RegVar("handAnim", new LuaCSFunction(get_handAnim), new LuaCSFunction(set_handAnim));
		L.RegVar("cardTransforms", new LuaCSFunction(get_cardTransforms), new LuaCSFunction(set_cardTransforms));
		L.RegVar("cardNames", new LuaCSFunction(get_cardNames), new LuaCSFunction(set_cardNames));
		L.RegVar("cardTypes", new LuaCSFunction(get_cardTypes), new LuaCSFunction(set_cardTypes));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChuPai(IntPtr L)
	{
		int result;
		try
		{
			// Three values are required: self, a card name string and a numeric type, so the call
			// must use colon syntax with both arguments.
			ToLua.CheckArgsCount(L, 3);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			// CheckString raises a Lua error when the second value is not a string, before the
			// controller is touched.
			string name = ToLua.CheckString(L, 2);
			// The type number is truncated to int, so 3.8 becomes 3; no range check is made here.
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			mahjongSeaController.ChuPai(name, type);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		int result;
		try
		{
			// Only self is allowed; passing any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			mahjongSeaController.ClearAll();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNewCard(IntPtr L)
	{
		int result;
		try
		{
			// Takes the same arguments and applies the same conversions as ChuPai, but forwards
			// them to AddNewCard instead.
			ToLua.CheckArgsCount(L, 3);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			string name = ToLua.CheckString(L, 2);
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			mahjongSeaController.AddNewCard(name, type);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetArrowPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			// Vector3 is a struct, so the controller receives its own copy of the position read
			// from Lua.
			Vector3 pos = ToLua.ToVector3(L, 2);
			mahjongSeaController.SetArrowPosition(pos);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetArrowToLast(IntPtr L)
	{
		int result;
		try
		{
			// Takes no arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			mahjongSeaController.SetArrowToLast();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetAll(IntPtr L)
	{
		int result;
		try
		{
			// Takes no arguments beyond self; any extra value is rejected before ResetAll runs.
			ToLua.CheckArgsCount(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			mahjongSeaController.ResetAll();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeCardsMaterial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			string name = ToLua.CheckString(L, 2);
			// The material index is truncated to int, so 1.5 becomes 1. Which cards the name
			// selects is up to the controller.
			int matIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			mahjongSeaController.ChangeCardsMaterial(name, matIndex);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLastCard(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			// Returns one value, the Transform, which is why result is 1 rather than 0.
			Transform lastCard = mahjongSeaController.GetLastCard();
			ToLua.Push(L, lastCard);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveLast(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)ToLua.CheckObject(L, 1, typeof(MahjongSeaController));
			// Nothing is pushed, so Lua cannot tell from this call whether a card was actually
			// removed.
			mahjongSeaController.RemoveLast();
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
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because of Unity's overloaded ==, a destroyed controller compares equal to nil. A
			// non-Unity operand fails the cast and becomes a Lua error.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// A nil self leaves obj null, so the catch below reports the fixed nil-index message
			// instead of a null-reference message.
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			string parentPath = mahjongSeaController.parentPath;
			LuaDLL.lua_pushstring(L, parentPath);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index parentPath on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			MahjongHandAnimController handAnim = mahjongSeaController.handAnim;
			// Pushed through the Unity-object overload of Push.
			ToLua.Push(L, handAnim);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index handAnim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cardTransforms(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			System.Collections.Generic.List<Transform> cardTransforms = mahjongSeaController.cardTransforms;
			// PushObject wraps the C# List itself as userdata rather than building a Lua table
			// from it.
			ToLua.PushObject(L, cardTransforms);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardTransforms on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			System.Collections.Generic.List<string> cardNames = mahjongSeaController.cardNames;
			// The list of names is pushed as userdata, in the same way as cardTransforms.
			ToLua.PushObject(L, cardNames);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardNames on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cardTypes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			System.Collections.Generic.List<int> cardTypes = mahjongSeaController.cardTypes;
			// The list of types is pushed as userdata, in the same way as cardTransforms.
			ToLua.PushObject(L, cardTypes);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardTypes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			// CheckString runs before the assignment, so a non-string value raises an error and
			// leaves the old path unchanged.
			string parentPath = ToLua.CheckString(L, 2);
			mahjongSeaController.parentPath = parentPath;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index parentPath on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			// The value is checked as a MahjongHandAnimController component, and the field changes
			// only if that check passes.
			MahjongHandAnimController handAnim = (MahjongHandAnimController)ToLua.CheckUnityObject(L, 2, typeof(MahjongHandAnimController));
			mahjongSeaController.handAnim = handAnim;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index handAnim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cardTransforms(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			// CheckObject requires a pushed List<Transform>; a list with any other element type is
			// rejected with a Lua error.
			System.Collections.Generic.List<Transform> cardTransforms = (System.Collections.Generic.List<Transform>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Transform>));
			mahjongSeaController.cardTransforms = cardTransforms;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardTransforms on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			// Same rule as cardTransforms, but the element type must be string.
			System.Collections.Generic.List<string> cardNames = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			mahjongSeaController.cardNames = cardNames;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardNames on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cardTypes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongSeaController mahjongSeaController = (MahjongSeaController)obj;
			// Same rule as cardTransforms, but the element type must be int.
			System.Collections.Generic.List<int> cardTypes = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			mahjongSeaController.cardTypes = cardTypes;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index cardTypes on a nil value");
		}
		return result;
	}
}
