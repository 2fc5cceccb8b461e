/*
 * Exposes MahjongHandAnimController to Lua scripts through the ToLua binding layer. Register
 * declares the class with its base type, three callable methods, two metamethods and nineteen
 * read/write fields, and each declared name is tied to one of the private static callbacks below.
 * Every callback takes the controller from Lua stack slot 1 and any arguments from the slots after
 * it. It then calls or assigns the matching controller member and returns how many values it left
 * on the stack for Lua. Each callback wraps its work in try/catch and hands any exception to
 * toluaL_exception, so a failure reaches the script as a Lua error rather than an unhandled
 * managed exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UObject = UnityEngine.Object;

/// <summary>
/// Static glue only: it keeps no state of its own, and every read or write goes straight to the
/// controller instance Lua passes in.
/// </summary>
public class MahjongHandAnimControllerWrap
{
	/// <summary>
	/// Builds the Lua-side class table for MahjongHandAnimController. Each RegFunction or RegVar
	/// call must sit between BeginClass and EndClass, because ToLua attaches those entries to the
	/// class that is currently open.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing YuBehaviour as the base type lets Lua look up members not registered here on the
		// base class binding, so only this type's own members are listed below.
		L.BeginClass(typeof(MahjongHandAnimController), typeof(YuBehaviour), null);
		// The string is the name Lua scripts call; the delegate is the callback that runs.
		// Renaming one side without the other breaks script lookups.
		L.RegFunction("ResetIndex", new LuaCSFunction(MahjongHandAnimControllerWrap.ResetIndex));
		L.RegFunction("SetChuPai", new LuaCSFunction(MahjongHandAnimControllerWrap.SetChuPai));
		L.RegFunction("ChuPai", new LuaCSFunction(MahjongHandAnimControllerWrap.ChuPai));
		// Maps Lua's == operator on two wrapped controllers to op_Equality, so comparison follows
		// UnityEngine.Object equality instead of raw userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(MahjongHandAnimControllerWrap.op_Equality));
		// __tostring reuses ToLua's shared op_ToString, so printing a controller in Lua gives the
		// C# ToString text.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter under one Lua field name, so reading
		// obj.handTransform in Lua runs get_handTransform and assigning it runs set_handTransform.
		L.RegVar("handTransform", new LuaCSFunction(MahjongHandAnimControllerWrap.get_handTransform), new LuaCSFunction(MahjongHandAnimControllerWrap.set_handTransform));
		L.RegVar("handAnim", new LuaCSFunction(MahjongHandAnimControllerWrap.get_handAnim), new LuaCSFunction(MahjongHandAnimControllerWrap.set_handAnim));
		L.RegVar("virtualParent", new LuaCSFunction(MahjongHandAnimControllerWrap.get_virtualParent), new LuaCSFunction(MahjongHandAnimControllerWrap.set_virtualParent));
		L.RegVar("startPosition", new LuaCSFunction(MahjongHandAnimControllerWrap.get_startPosition), new LuaCSFunction(MahjongHandAnimControllerWrap.set_startPosition));
		L.RegVar("cardSize", new LuaCSFunction(MahjongHandAnimControllerWrap.get_cardSize), new LuaCSFunction(MahjongHandAnimControllerWrap.set_cardSize));
		L.RegVar("cardSizeY", new LuaCSFunction(MahjongHandAnimControllerWrap.get_cardSizeY), new LuaCSFunction(MahjongHandAnimControllerWrap.set_cardSizeY));
		L.RegVar("currentPosition", new LuaCSFunction(MahjongHandAnimControllerWrap.get_currentPosition), new LuaCSFunction(MahjongHandAnimControllerWrap.set_currentPosition));
		L.RegVar("setCardOffset", new LuaCSFunction(MahjongHandAnimControllerWrap.get_setCardOffset), new LuaCSFunction(MahjongHandAnimControllerWrap.set_setCardOffset));
		L.RegVar("index", new LuaCSFunction(MahjongHandAnimControllerWrap.get_index), new LuaCSFunction(MahjongHandAnimControllerWrap.set_index));
		// The Lua field name matches the C# member spelling cloumn exactly, so scripts must use
		// that spelling too.
		L.RegVar("cloumn", new LuaCSFunction(MahjongHandAnimControllerWrap.get_cloumn), new LuaCSFunction(MahjongHandAnimControllerWrap.set_cloumn));
		L.RegVar("resetPosition", new LuaCSFunction(MahjongHandAnimControllerWrap.get_resetPosition), new LuaCSFunction(MahjongHandAnimControllerWrap.set_resetPosition));
		L.RegVar("currentRowType1Count", new LuaCSFunction(MahjongHandAnimControllerWrap.get_currentRowType1Count), new LuaCSFunction(MahjongHandAnimControllerWrap.set_currentRowType1Count));
		L.RegVar("row", new LuaCSFunction(MahjongHandAnimControllerWrap.get_row), new LuaCSFunction(MahjongHandAnimControllerWrap.set_row));
		L.RegVar("animName", new LuaCSFunction(MahjongHandAnimControllerWrap.get_animName), new LuaCSFunction(MahjongHandAnimControllerWrap.set_animName));
		L.RegVar("chuPaiAnims", new LuaCSFunction(MahjongHandAnimControllerWrap.get_chuPaiAnims), new LuaCSFunction(MahjongHandAnimControllerWrap.set_chuPaiAnims));
		L.RegVar("playing", new LuaCSFunction(MahjongHandAnimControllerWrap.get_playing), new LuaCSFunction(MahjongHandAnimControllerWrap.set_playing));
		L.RegVar("queues", new LuaCSFunction(MahjongHandAnimControllerWrap.get_queues), new LuaCSFunction(MahjongHandAnimControllerWrap.set_queues));
		L.RegVar("startQueue", new LuaCSFunction(MahjongHandAnimControllerWrap.get_startQueue), new LuaCSFunction(MahjongHandAnimControllerWrap.set_startQueue));
		L.RegVar("arrowTrans", new LuaCSFunction(MahjongHandAnimControllerWrap.get_arrowTrans), new LuaCSFunction(MahjongHandAnimControllerWrap.set_arrowTrans));
		// Closes the class opened at BeginClass. No further members can be added to this binding
		// after this call.
		L.EndClass();
	}

	/// <summary>
	/// Lua entry for controller:ResetIndex(n). It pushes nothing back, so the Lua call yields no
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetIndex(IntPtr L)
	{
		// Holds the count of values returned to Lua. It is set on both the success and the
		// exception path before the single return.
		int result;
		try
		{
			// Exactly two stack values are required: the controller (passed implicitly by the
			// colon call) and the index. Any other count is rejected before the controller is
			// touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a MahjongHandAnimController, so a wrong type
			// fails here with a typed error rather than later as a bad cast.
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)ToLua.CheckObject(L, 1, typeof(MahjongHandAnimController));
			// The Lua number is truncated toward zero by the int cast, so 2.9 becomes 2 and -1.5
			// becomes -1. A value outside the int range has no defined result in C#.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.ResetIndex(index);
			// Zero results: ResetIndex is void, so nothing is pushed.
			result = 0;
		}
		catch (Exception e)
		{
			// Passing null as the message makes toluaL_exception use the exception's own text.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Lua entry for controller:SetChuPai(transform, type), forwarding both arguments to the
	/// controller method of the same name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChuPai(IntPtr L)
	{
		int result;
		try
		{
			// Three slots are expected: controller, Transform and type.
			ToLua.CheckArgsCount(L, 3);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)ToLua.CheckObject(L, 1, typeof(MahjongHandAnimController));
			// CheckUnityObject requires slot 2 to hold a Transform; a different Unity component
			// type fails here.
			Transform cardTran = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			// Same truncation as in ResetIndex: passing 1.0 or 1.7 both give type 1.
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			// Returns no values to Lua; any effect is whatever SetChuPai does on the controller.
			mahjongHandAnimController.SetChuPai(cardTran, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Lua entry for controller:ChuPai(transform, type). Apart from the method it calls, it matches
	/// SetChuPai.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChuPai(IntPtr L)
	{
		int result;
		try
		{
			// Three slots are required, counting the implicit controller.
			ToLua.CheckArgsCount(L, 3);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)ToLua.CheckObject(L, 1, typeof(MahjongHandAnimController));
			// ChuPai takes the same argument shape as SetChuPai: controller, a Transform and an
			// integer type truncated from the Lua number.
			Transform tran = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			// Zero values are returned, so a Lua caller that expects a result gets nil.
			mahjongHandAnimController.ChuPai(tran, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq metamethod registered above. Lua only calls it when both operands are
	/// userdata, so it always receives two values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Two operands are expected, matching Lua's call shape for __eq.
			ToLua.CheckArgsCount(L, 2);
			// ToObject fetches whatever object is in the slot without a type check. The cast to
			// UObject then throws, and the catch below raises a Lua error, if the value is not a
			// Unity object.
			UObject arg0 = (UObject)ToLua.ToObject(L, 1);
			UObject arg1 = (UObject)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, which also treats a destroyed object as
			// equal to null. Two handles to one destroyed controller therefore still compare by
			// Unity's rules, not by managed reference alone.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean is left on the stack as the comparison result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for the handTransform field. All getters below follow this shape and differ only in
	/// the field read and how its type is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handTransform(IntPtr L)
	{
		// obj is declared before the try so the catch can see whether slot 1 held anything. That
		// choice picks which error message Lua receives.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 was nil, obj is null, the cast succeeds, and the field access on the next
			// line throws NullReferenceException. If slot 1 holds another type, the cast itself
			// throws InvalidCastException.
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Transform handTransform = mahjongHandAnimController.handTransform;
			// Transform is pushed through the UObject overload so ToLua wraps it as a Unity object
			// userdata; a null field reaches Lua as nil.
			ToLua.Push(L, (UObject)handTransform);
			result = 1;
		}
		catch (Exception e)
		{
			// A null obj means the script indexed a nil value, so a Lua-style message is used.
			// Otherwise the real exception text, such as a bad cast, is kept.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index handTransform on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for handAnim; the Animation component is pushed as a Unity object like handTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Animation handAnim = mahjongHandAnimController.handAnim;
			ToLua.Push(L, (UObject)handAnim);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index handAnim on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for virtualParent, pushed the same way as the other Transform fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_virtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Transform virtualParent = mahjongHandAnimController.virtualParent;
			ToLua.Push(L, (UObject)virtualParent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index virtualParent on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for startPosition. Vector3 is a struct, so Lua receives a copy; changing its x, y or
	/// z in Lua leaves the controller field unchanged until set_startPosition writes it back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 startPosition = mahjongHandAnimController.startPosition;
			ToLua.Push(L, startPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index startPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for cardSize. As a Vector2 struct it is copied out, with the same write-back rule as
	/// startPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cardSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector2 cardSize = mahjongHandAnimController.cardSize;
			ToLua.Push(L, cardSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cardSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for cardSizeY, a plain float kept apart from cardSize.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cardSizeY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			float cardSizeY = mahjongHandAnimController.cardSizeY;
			// The float is widened to double for Lua, which adds no rounding.
			LuaDLL.lua_pushnumber(L, (double)cardSizeY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cardSizeY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for currentPosition; a Vector3 copy, like startPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 currentPosition = mahjongHandAnimController.currentPosition;
			ToLua.Push(L, currentPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index currentPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for setCardOffset; a Vector3 copy, like startPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_setCardOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 setCardOffset = mahjongHandAnimController.setCardOffset;
			ToLua.Push(L, setCardOffset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index setCardOffset on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for index; the int is widened to long for lua_pushinteger, so every int value arrives
	/// exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_index(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int index = mahjongHandAnimController.index;
			LuaDLL.lua_pushinteger(L, (long)index);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index index on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for cloumn, pushed as an integer like index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cloumn(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int cloumn = mahjongHandAnimController.cloumn;
			LuaDLL.lua_pushinteger(L, (long)cloumn);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cloumn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for resetPosition; a Vector3 copy, like startPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resetPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 resetPosition = mahjongHandAnimController.resetPosition;
			ToLua.Push(L, resetPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index resetPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for currentRowType1Count, pushed as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentRowType1Count(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int currentRowType1Count = mahjongHandAnimController.currentRowType1Count;
			LuaDLL.lua_pushinteger(L, (long)currentRowType1Count);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index currentRowType1Count on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for row, pushed as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_row(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int row = mahjongHandAnimController.row;
			LuaDLL.lua_pushinteger(L, (long)row);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index row on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for animName, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			string animName = mahjongHandAnimController.animName;
			LuaDLL.lua_pushstring(L, animName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index animName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for chuPaiAnims; the string array is pushed through ToLua's Array overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_chuPaiAnims(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			string[] chuPaiAnims = mahjongHandAnimController.chuPaiAnims;
			ToLua.Push(L, (Array)chuPaiAnims);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index chuPaiAnims on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for playing, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playing(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			bool playing = mahjongHandAnimController.playing;
			LuaDLL.lua_pushboolean(L, playing);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index playing on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for queues. Queue&lt;IEnumerator&gt; is a reference type, and PushObject hands Lua
	/// the queue the field currently refers to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_queues(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Queue<IEnumerator> queues = mahjongHandAnimController.queues;
			ToLua.PushObject(L, queues);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index queues on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for startQueue, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startQueue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			bool startQueue = mahjongHandAnimController.startQueue;
			LuaDLL.lua_pushboolean(L, startQueue);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index startQueue on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for arrowTrans, pushed as a Unity object like the other Transform fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_arrowTrans(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Transform arrowTrans = mahjongHandAnimController.arrowTrans;
			ToLua.Push(L, (UObject)arrowTrans);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index arrowTrans on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for handTransform. Setters skip CheckArgsCount because ToLua always calls a field
	/// setter with the object in slot 1 and the new value in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// A Transform is required in slot 2; assigning another component type fails with a
			// type error before the field changes.
			Transform handTransform = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongHandAnimController.handTransform = handTransform;
			// Setters push nothing, so the assignment expression in Lua gets no extra value.
			result = 0;
		}
		catch (Exception e)
		{
			// Same message rule as the getters: a nil controller produces the indexing message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index handTransform on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for handAnim; slot 2 must hold an Animation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Animation handAnim = (Animation)ToLua.CheckUnityObject(L, 2, typeof(Animation));
			mahjongHandAnimController.handAnim = handAnim;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index handAnim on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for virtualParent; slot 2 must hold a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_virtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Transform virtualParent = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongHandAnimController.virtualParent = virtualParent;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index virtualParent on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for startPosition. Because the getter returns a copy, this is the only way a Lua
	/// change reaches the controller field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// ToVector3 builds a C# Vector3 from the Lua-side vector value in slot 2.
			Vector3 startPosition = ToLua.ToVector3(L, 2);
			mahjongHandAnimController.startPosition = startPosition;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index startPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for cardSize; slot 2 is read as a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cardSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector2 cardSize = ToLua.ToVector2(L, 2);
			mahjongHandAnimController.cardSize = cardSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cardSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for cardSizeY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cardSizeY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// Lua numbers are doubles, so narrowing to float can round: 0.1 is stored as the
			// nearest float, not exactly 0.1.
			float cardSizeY = (float)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.cardSizeY = cardSizeY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cardSizeY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for currentPosition; slot 2 is read as a Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 currentPosition = ToLua.ToVector3(L, 2);
			mahjongHandAnimController.currentPosition = currentPosition;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index currentPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for setCardOffset; slot 2 is read as a Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_setCardOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 setCardOffset = ToLua.ToVector3(L, 2);
			mahjongHandAnimController.setCardOffset = setCardOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index setCardOffset on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for index. Fractional values are truncated toward zero, so assigning 3.8 stores 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_index(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.index = index;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index index on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for cloumn; the value is truncated to int like index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cloumn(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int cloumn = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.cloumn = cloumn;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index cloumn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for resetPosition; slot 2 is read as a Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resetPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Vector3 resetPosition = ToLua.ToVector3(L, 2);
			mahjongHandAnimController.resetPosition = resetPosition;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index resetPosition on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for currentRowType1Count; the value is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentRowType1Count(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int currentRowType1Count = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.currentRowType1Count = currentRowType1Count;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index currentRowType1Count on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for row; the value is truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_row(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			int row = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongHandAnimController.row = row;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index row on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for animName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// CheckString requires a string value in slot 2 before the field is changed.
			string animName = ToLua.CheckString(L, 2);
			mahjongHandAnimController.animName = animName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index animName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for chuPaiAnims; the whole array is replaced, not merged element by element.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_chuPaiAnims(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// CheckStringArray converts slot 2 into a C# string array and rejects values it cannot
			// convert.
			string[] chuPaiAnims = ToLua.CheckStringArray(L, 2);
			mahjongHandAnimController.chuPaiAnims = chuPaiAnims;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index chuPaiAnims on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for playing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playing(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// luaL_checkboolean requires a real Lua boolean, so a number such as 0 or 1 is
			// rejected rather than read as false or true.
			bool playing = LuaDLL.luaL_checkboolean(L, 2);
			mahjongHandAnimController.playing = playing;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index playing on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for queues; it replaces the controller's queue reference with the object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_queues(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			// CheckObject verifies that slot 2 is a Queue<IEnumerator> before the cast, so any
			// other queue or object type fails before assignment.
			Queue<IEnumerator> queues = (Queue<IEnumerator>)ToLua.CheckObject(L, 2, typeof(Queue<IEnumerator>));
			mahjongHandAnimController.queues = queues;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index queues on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for startQueue; like playing, slot 2 must be a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startQueue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			bool startQueue = LuaDLL.luaL_checkboolean(L, 2);
			mahjongHandAnimController.startQueue = startQueue;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index startQueue on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for arrowTrans, the last field binding; slot 2 must hold a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_arrowTrans(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongHandAnimController mahjongHandAnimController = (MahjongHandAnimController)obj;
			Transform arrowTrans = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongHandAnimController.arrowTrans = arrowTrans;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index arrowTrans on a nil value");
		}
		return result;
	}
}
