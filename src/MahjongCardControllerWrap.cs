/*
 * Lets Lua scripts drive the MahjongCardController component through the LuaInterface bridge.
 * Register builds a Lua class table for the component, binding its exposed methods, the equality
 * and string metamethods, and a getter/setter pair for each exposed field. Every callback receives
 * the raw Lua state, reads its arguments from numbered stack slots with the component itself in
 * slot 1, calls the matching member, pushes any result and returns how many values it pushed. Each
 * callback wraps its work in try/catch and hands any exception to toluaL_exception, so a C#
 * failure shows up in Lua as an error instead of escaping across the native boundary. Register has
 * to run against a LuaState before scripts use the class, because the private callbacks can only
 * be reached through the table it builds.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds no state of its own. Every callback is static and receives the Lua state pointer, so one
/// set of functions serves every MahjongCardController instance that Lua code touches.
/// </summary>
public class MahjongCardControllerWrap
{
	/// <summary>
	/// Nothing in the class reads instance data, so an object of this type carries nothing.
	/// Registration and all the callbacks work without one.
	/// </summary>
	public MahjongCardControllerWrap()
	{
	}

	/// <summary>
	/// Builds the Lua-side class in one bracketed pass: BeginClass opens the table, the RegFunction
	/// and RegVar calls fill it, and EndClass closes it. The quoted names are the keys Lua code
	/// uses, so renaming one breaks every script that calls it, even when the C# member keeps its
	/// name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing YuBehaviour as the base type chains this class table to that type's table.
		// Members the component inherits from it can then be looked up from Lua without being
		// listed here.
		L.BeginClass(typeof(MahjongCardController), typeof(YuBehaviour), null);
		// Each RegFunction binds a Lua name to a static callback. A call written as
		// ctrl:AddSecondCardName(name) uses colon syntax, which puts ctrl in stack slot 1 and name
		// in slot 2; that is the layout the callbacks check.
		L.RegFunction("AddSecondCardName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.AddSecondCardName));
		L.RegFunction("ClearSecondCardName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ClearSecondCardName));
		L.RegFunction("SetCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SetCard));
		L.RegFunction("GetIndex", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.GetIndex));
		L.RegFunction("ChangeOperateCardsMaterial", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ChangeOperateCardsMaterial));
		L.RegFunction("ChangeHuaCardsMaterial", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ChangeHuaCardsMaterial));
		L.RegFunction("GetCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.GetCard));
		L.RegFunction("ChangeLastCardIndex", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ChangeLastCardIndex));
		L.RegFunction("SendCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SendCard));
		L.RegFunction("MoveCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.MoveCard));
		L.RegFunction("ResetCardUp", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ResetCardUp));
		L.RegFunction("SetSelectCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SetSelectCard));
		L.RegFunction("SetSelectCardBeforeReady", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SetSelectCardBeforeReady));
		L.RegFunction("SetCardUp", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SetCardUp));
		L.RegFunction("ResetAll", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ResetAll));
		L.RegFunction("ClearCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ClearCard));
		L.RegFunction("ClearHandCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ClearHandCard));
		L.RegFunction("ClearXiaoHuCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ClearXiaoHuCard));
		L.RegFunction("SetXiaoHuCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.SetXiaoHuCard));
		// ShowHuCard is registered only once, although the component has three forms of it. The
		// single callback picks the form at call time from the argument count and types.
		L.RegFunction("ShowHuCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ShowHuCard));
		L.RegFunction("PlayXiaoHu", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.PlayXiaoHu));
		L.RegFunction("ShowHuaAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ShowHuaAnim));
		L.RegFunction("EndShowHuaAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.EndShowHuaAnim));
		L.RegFunction("WaitShowHuaAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.WaitShowHuaAnim));
		L.RegFunction("GetEmptyHuaTransform", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.GetEmptyHuaTransform));
		L.RegFunction("ResetCard", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ResetCard));
		L.RegFunction("GetSelectIndex", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.GetSelectIndex));
		L.RegFunction("ShowOperateAnimationFour", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ShowOperateAnimationFour));
		L.RegFunction("ShowOperateAnimation", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.ShowOperateAnimation));
		L.RegFunction("RemoveGang", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.RemoveGang));
		L.RegFunction("GetGangPosition", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.GetGangPosition));
		// __eq makes the Lua == operator between two wrapped objects go through op_Equality, so
		// the comparison uses Unity's object equality instead of the identity of the userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.op_Equality));
		// __tostring reuses the shared ToLua helper instead of a callback in this class, so
		// tostring(ctrl) formats the component the same way as other wrapped types.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one field name. Reading ctrl.isMine runs
		// get_isMine, and assigning ctrl.isMine = v runs set_isMine with v in slot 2.
		L.RegVar("isMine", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_isMine), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_isMine));
		L.RegVar("useLocal", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_useLocal), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_useLocal));
		L.RegVar("orginParent", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_orginParent), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_orginParent));
		L.RegVar("cardPosition", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_cardPosition), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_cardPosition));
		// Array fields such as cardNames are read and written as whole arrays. Assigning the field
		// from Lua replaces the component's array reference with one converted from the Lua value.
		L.RegVar("cardNames", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_cardNames), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_cardNames));
		L.RegVar("parentPath", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_parentPath), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_parentPath));
		L.RegVar("secondParentPath", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_secondParentPath), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_secondParentPath));
		L.RegVar("tingPaiParentPath", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_tingPaiParentPath), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_tingPaiParentPath));
		L.RegVar("tingPaiSecondParentPath", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_tingPaiSecondParentPath), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_tingPaiSecondParentPath));
		L.RegVar("useTingPaiMode", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_useTingPaiMode), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_useTingPaiMode));
		L.RegVar("isTingPai", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_isTingPai), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_isTingPai));
		// secondCardNames, like operateCards further down, is a list field. Its getter pushes the
		// list object itself instead of a converted copy.
		L.RegVar("secondCardNames", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_secondCardNames), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_secondCardNames));
		L.RegVar("cardObjs", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_cardObjs), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_cardObjs));
		L.RegVar("cardEulerAngles", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_cardEulerAngles), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_cardEulerAngles));
		L.RegVar("normalGetMahjongAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_normalGetMahjongAnim), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_normalGetMahjongAnim));
		L.RegVar("operateAnimation", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateAnimation), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateAnimation));
		L.RegVar("operateAnimationTransform", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateAnimationTransform), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateAnimationTransform));
		L.RegVar("operateVirtualParent", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateVirtualParent), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateVirtualParent));
		L.RegVar("operateParticle", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateParticle), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateParticle));
		L.RegVar("xiaoHuVirtualParent", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_xiaoHuVirtualParent), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_xiaoHuVirtualParent));
		L.RegVar("leftArmAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_leftArmAnim), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_leftArmAnim));
		L.RegVar("rightArmAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_rightArmAnim), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_rightArmAnim));
		L.RegVar("xiaoHuAnimName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_xiaoHuAnimName), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_xiaoHuAnimName));
		L.RegVar("operateOffset", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateOffset), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateOffset));
		L.RegVar("upOffset", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_upOffset), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_upOffset));
		L.RegVar("operateParents", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateParents), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateParents));
		L.RegVar("selectIndex", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_selectIndex), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_selectIndex));
		L.RegVar("lastCardIndex", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_lastCardIndex), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_lastCardIndex));
		L.RegVar("operateCardsCount", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateCardsCount), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateCardsCount));
		L.RegVar("pengAnimName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_pengAnimName), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_pengAnimName));
		L.RegVar("huaParent", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_huaParent), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_huaParent));
		L.RegVar("huaTransform", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_huaTransform), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_huaTransform));
		L.RegVar("huaPaiVirtualParent", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_huaPaiVirtualParent), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_huaPaiVirtualParent));
		L.RegVar("buHuaAnimName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_buHuaAnimName), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_buHuaAnimName));
		L.RegVar("buHuaAnim", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_buHuaAnim), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_buHuaAnim));
		L.RegVar("buHuaParticle", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_buHuaParticle), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_buHuaParticle));
		L.RegVar("buGangAnimName", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_buGangAnimName), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_buGangAnimName));
		L.RegVar("operateCards", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_operateCards), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_operateCards));
		// moveCardCoroutine is exposed as a plain field, so Lua can read the stored Coroutine
		// handle or overwrite it. The setter requires the new value to be a Coroutine.
		L.RegVar("moveCardCoroutine", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_moveCardCoroutine), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_moveCardCoroutine));
		L.RegVar("linkChangedMat", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_linkChangedMat), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_linkChangedMat));
		L.RegVar("startQueue", new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.get_startQueue), new LuaInterface.LuaCSFunction(MahjongCardControllerWrap.set_startQueue));
		// EndClass closes the table that BeginClass opened, so every RegFunction and RegVar for
		// this type has to come before it.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as a callback that native code may invoke.
	/// Ahead-of-time compiled platforms need this for a delegate handed to the native Lua library,
	/// and the signature must match LuaCSFunction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddSecondCardName(IntPtr L)
	{
		// result holds the number of values left on the Lua stack for the caller, or, when the
		// call fails, whatever toluaL_exception returns.
		int result;
		try
		{
			// Exactly two slots are accepted: the component and the card name. A dot call such as
			// ctrl.AddSecondCardName(name) fills only one slot, so it fails here before any
			// argument is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises an error when slot 1 holds something other than a
			// MahjongCardController. That keeps the component method from running on the wrong
			// receiver.
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName = LuaInterface.ToLua.CheckString(L, 2);
			// The string is passed through unchanged. The component decides which names are valid.
			mahjongCardController.AddSecondCardName(cardName);
			// A result count of zero means the Lua call evaluates to nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error. Unlike the field accessors further down, this
			// passes no replacement message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearSecondCardName(IntPtr L)
	{
		int result;
		try
		{
			// Only the component is expected, so calling ctrl:ClearSecondCardName() with any extra
			// argument fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ClearSecondCardName();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCard(IntPtr L)
	{
		int result;
		try
		{
			// Four stack slots: the component, then index, cardName and isShow.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// luaL_checknumber yields a double, and the cast truncates toward zero. A Lua value of
			// 3.9 becomes index 3, and -0.5 becomes 0.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string cardName = LuaInterface.ToLua.CheckString(L, 3);
			// Slot 4 must be an actual boolean. A nil or a number there raises an error; it is not
			// read as false or true.
			bool isShow = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			// The arguments reach SetCard in the same order they were read from the stack.
			mahjongCardController.SetCard(index, cardName, isShow);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetIndex(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and the position to look up.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The Transform found for the truncated index is the only value this wrapper returns.
			Transform card = mahjongCardController.GetIndex(index);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects, so Lua
			// receives the Transform as wrapped userdata.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)card);
			// One result, so local t = ctrl:GetIndex(i) receives the Transform in Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeOperateCardsMaterial(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the component, a name string and a number.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// The name is read before the index, matching the order in which the component method
			// takes them.
			string name = LuaInterface.ToLua.CheckString(L, 2);
			// Truncated to int like the other indices. This is the material index that
			// the matching tiles get.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			mahjongCardController.ChangeOperateCardsMaterial(name, index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeHuaCardsMaterial(IntPtr L)
	{
		int result;
		try
		{
			// Same three-slot shape as ChangeOperateCardsMaterial: the component, a name string,
			// then a number truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber accepts numbers and strings that Lua can convert to numbers. A Lua
			// 1.0 and the string "1" both arrive as 1.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			mahjongCardController.ChangeHuaCardsMaterial(name, index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCard(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and the card name to pass on.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.GetCard(cardName);
			// Nothing is pushed after the call, so in local x = ctrl:GetCard(name) the variable x
			// stays nil in Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeLastCardIndex(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and a number passed on as subValue.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// subValue is truncated like every other integer argument. A Lua 1.5 passes 1, and
			// -1.5 passes -1.
			int subValue = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.ChangeLastCardIndex(subValue);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendCard(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and a time value.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// The time arrives as a Lua double and is narrowed to float. A value such as 0.1
			// reaches SendCard as the nearest float, not the exact double.
			float time = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.SendCard(time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveCard(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the component, the end index, then the time. Both are plain numbers, so
			// swapping them still passes every check, and the caller has to keep the order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// The end index is truncated toward zero. The time is narrowed to float on the next
			// line without truncation, so 0.75 stays 0.75.
			int endIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float time = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The enumerator is created and handed back. It is neither iterated nor started as a
			// coroutine here, so any stepping it needs must be driven from the Lua side.
			System.Collections.IEnumerator o = mahjongCardController.MoveCard(endIndex, time);
			// The IEnumerator is pushed as a general object, so Lua holds the enumerator itself
			// and can pass it on.
			LuaInterface.ToLua.Push(L, o);
			// One result: the enumerator.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetCardUp(IntPtr L)
	{
		int result;
		try
		{
			// The component alone. ResetCardUp takes no further arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ResetCardUp();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelectCard(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and the index of the tile to select.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// SetSelectCard and SetSelectCardBeforeReady read the same two-slot shape, so they
			// differ only in which component method receives the truncated index.
			mahjongCardController.SetSelectCard(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelectCardBeforeReady(IntPtr L)
	{
		int result;
		try
		{
			// Identical argument handling to SetSelectCard. Only the component method called
			// differs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.SetSelectCardBeforeReady(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCardUp(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and an index, truncated like the others before SetCardUp
			// receives it.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.SetCardUp(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetAll(IntPtr L)
	{
		int result;
		try
		{
			// ResetAll reads nothing but the component from the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ResetAll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearCard(IntPtr L)
	{
		int result;
		try
		{
			// ClearCard takes no arguments beyond the component.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ClearCard();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearHandCard(IntPtr L)
	{
		int result;
		try
		{
			// ClearHandCard, like ClearCard, takes only the component.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ClearHandCard();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearXiaoHuCard(IntPtr L)
	{
		int result;
		try
		{
			// Only the component is read. Use SetXiaoHuCard below to place cards again after
			// clearing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ClearXiaoHuCard();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetXiaoHuCard(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the component, then the index, then the card name. This is the
			// index-before-name order that SetCard also uses.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string cardName = LuaInterface.ToLua.CheckString(L, 3);
			// In a call such as ctrl:SetXiaoHuCard(2, name), the 2 lands in slot 2 and is passed
			// as the index.
			mahjongCardController.SetXiaoHuCard(index, cardName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHuCard(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of filled slots, counting the component. This count
			// selects among the three ShowHuCard forms, which is why no fixed CheckArgsCount is
			// used here.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// CheckTypes compares the slots from 1 onward against the listed types and returns a
			// result instead of raising an error, so a failed match moves on to the next branch.
			// For ctrl:ShowHuCard(name) the count is 2, and this branch runs.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(MahjongCardController), typeof(string)))
			{
				// The types were already confirmed, so the non-raising ToObject and ToString
				// readers are enough here.
				MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				string cardName = LuaInterface.ToLua.ToString(L, 2);
				mahjongCardController.ShowHuCard(cardName);
				result = 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(MahjongCardController), typeof(string), typeof(bool)))
			{
				MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				string cardName = LuaInterface.ToLua.ToString(L, 2);
				// lua_toboolean reads the boolean that CheckTypes has just confirmed.
				bool isShowAnim = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				mahjongCardController.ShowHuCard(cardName, isShowAnim);
				result = 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(MahjongCardController), typeof(string), typeof(int), typeof(bool)))
			{
				MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				string cardName = LuaInterface.ToLua.ToString(L, 2);
				// lua_tonumber returns a double, which is truncated to int like the checked reads
				// elsewhere.
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				bool isShowAnim = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				mahjongCardController.ShowHuCard(cardName, index, isShowAnim);
				result = 0;
			}
			else
			{
				// Reached for any other count or type mix, for example five slots, or a number
				// where the name should be. luaL_throw raises a Lua error carrying this message.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MahjongCardController.ShowHuCard");
			}
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayXiaoHu(IntPtr L)
	{
		int result;
		try
		{
			// PlayXiaoHu reads only the component.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.PlayXiaoHu();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHuaAnim(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: component, cardName, index and showAnim. The order differs from
			// SetCard, where the index comes before the name.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName = LuaInterface.ToLua.CheckString(L, 2);
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// As in the other four-slot methods, the flag must be a real boolean, not nil.
			bool showAnim = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			mahjongCardController.ShowHuaAnim(cardName, index, showAnim);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EndShowHuaAnim(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and an index. The name and flag read by ShowHuaAnim and
			// WaitShowHuaAnim are not taken here.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.EndShowHuaAnim(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int WaitShowHuaAnim(IntPtr L)
	{
		int result;
		try
		{
			// The same four-slot shape and order as ShowHuaAnim: component, name, index, flag.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName = LuaInterface.ToLua.CheckString(L, 2);
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool showAnim = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			// Like MoveCard, this hands the IEnumerator to Lua without iterating it. The animation
			// steps it represents run only when something advances the enumerator.
			System.Collections.IEnumerator o = mahjongCardController.WaitShowHuaAnim(cardName, index, showAnim);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEmptyHuaTransform(IntPtr L)
	{
		int result;
		try
		{
			// The component alone. The Transform is chosen entirely by the component.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			// The returned Transform is pushed through the Unity-object overload, the same way as
			// GetIndex.
			Transform emptyHuaTransform = mahjongCardController.GetEmptyHuaTransform();
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)emptyHuaTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetCard(IntPtr L)
	{
		int result;
		try
		{
			// ResetCard reads only the component.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			mahjongCardController.ResetCard();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSelectIndex(IntPtr L)
	{
		int result;
		try
		{
			// The component alone. The selected index comes back as the result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			int selectIndex = mahjongCardController.GetSelectIndex();
			// lua_pushinteger hands the int to Lua as a number. A value such as -1 arrives
			// unchanged.
			LuaInterface.LuaDLL.lua_pushinteger(L, selectIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowOperateAnimationFour(IntPtr L)
	{
		int result;
		try
		{
			// Eight slots: the component followed by seven arguments. Order matters because
			// strings and numbers are checked by position: four card names, direction, type,
			// showAnim.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName1 = LuaInterface.ToLua.CheckString(L, 2);
			string cardName2 = LuaInterface.ToLua.CheckString(L, 3);
			// The last two names are forwarded in this order, so swapping them in a script swaps
			// them in the component as well.
			string cardName3 = LuaInterface.ToLua.CheckString(L, 4);
			string cardName4 = LuaInterface.ToLua.CheckString(L, 5);
			// Direction is truncated to int. A fractional direction from Lua is rounded down toward zero.
			int direction = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			// type comes after direction. Both are plain numbers, so swapping them passes every
			// check and only changes what the component receives.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			// The flag is the last argument. A missing or nil flag raises an error; it does not
			// default to false.
			bool showAnim = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
			mahjongCardController.ShowOperateAnimationFour(cardName1, cardName2, cardName3, cardName4, direction, type, showAnim);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowOperateAnimation(IntPtr L)
	{
		int result;
		try
		{
			// Seven slots: the same shape as ShowOperateAnimationFour, but with three card
			// names.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardName1 = LuaInterface.ToLua.CheckString(L, 2);
			string cardName2 = LuaInterface.ToLua.CheckString(L, 3);
			string cardName3 = LuaInterface.ToLua.CheckString(L, 4);
			// With one name fewer than ShowOperateAnimationFour, direction and type move down to
			// slots 5 and 6.
			int direction = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			// The flag sits in slot 7 here instead of slot 8.
			bool showAnim = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			mahjongCardController.ShowOperateAnimation(cardName1, cardName2, cardName3, direction, type, showAnim);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveGang(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and a card type name.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardTypeName = LuaInterface.ToLua.CheckString(L, 2);
			// The name is the only input the component gets for choosing what to remove.
			mahjongCardController.RemoveGang(cardTypeName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGangPosition(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the component and the card type name to look up.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCardController mahjongCardController = (MahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCardController));
			string cardTypeName = LuaInterface.ToLua.CheckString(L, 2);
			// The Transform is looked up by the same kind of name that RemoveGang takes, and is
			// pushed as the single result.
			Transform gangPosition = mahjongCardController.GetGangPosition(cardTypeName);
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)gangPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua passes both operands of == to the __eq handler, which is why exactly two slots
			// are required.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. The cast to UnityEngine.Object throws when an operand
			// is some other C# object, and the catch turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == for UnityEngine.Object is used, so an object whose native side has been
			// destroyed compares equal to null, and two wrappers of the same component compare
			// equal.
			bool type = x == y;
			// The comparison result is pushed as a Lua boolean, giving one result.
			LuaInterface.LuaDLL.lua_pushboolean(L, type);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isMine(IntPtr L)
	{
		// obj is declared outside the try block, so the catch can tell a nil receiver apart from
		// other failures.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// A nil receiver leaves obj null. The cast still succeeds, reading the field then
			// throws, and the catch reports that failure with the nil-value message.
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool isMine = mahjongCardController.isMine;
			// lua_pushboolean turns the field into a Lua true or false.
			LuaInterface.LuaDLL.lua_pushboolean(L, isMine);
			result = 1;
		}
		catch (Exception ex)
		{
			// When obj is null, the message names the field being read, for example attempt to
			// index isMine on a nil value. Otherwise the exception's own message is kept.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isMine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_useLocal(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Slot 1 is not type-checked. A receiver of some other C# type fails at the cast
			// below, and that exception's message is passed on.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool useLocal = mahjongCardController.useLocal;
			LuaInterface.LuaDLL.lua_pushboolean(L, useLocal);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index useLocal on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_orginParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform orginParent = mahjongCardController.orginParent;
			// The cast selects the Unity-object Push overload for the stored Transform.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)orginParent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index orginParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Vector3[] cardPosition = mahjongCardController.cardPosition;
			// The cast to Array selects the general array Push overload, so Lua receives the
			// component's array object, not a Lua table built from it.
			LuaInterface.ToLua.Push(L, (Array)cardPosition);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardPosition on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string[] cardNames = mahjongCardController.cardNames;
			// The string array is pushed the same way as cardPosition.
			LuaInterface.ToLua.Push(L, (Array)cardNames);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardNames on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string parentPath = mahjongCardController.parentPath;
			// lua_pushstring copies the text into a Lua string. A later assignment to the field
			// does not change a value Lua already holds.
			LuaInterface.LuaDLL.lua_pushstring(L, parentPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index parentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_secondParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string secondParentPath = mahjongCardController.secondParentPath;
			// Pushed as a Lua string, like parentPath.
			LuaInterface.LuaDLL.lua_pushstring(L, secondParentPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index secondParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tingPaiParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string tingPaiParentPath = mahjongCardController.tingPaiParentPath;
			// The path string is copied to Lua at the moment of reading.
			LuaInterface.LuaDLL.lua_pushstring(L, tingPaiParentPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index tingPaiParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tingPaiSecondParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string tingPaiSecondParentPath = mahjongCardController.tingPaiSecondParentPath;
			// Same string push as the other path fields.
			LuaInterface.LuaDLL.lua_pushstring(L, tingPaiSecondParentPath);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index tingPaiSecondParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_useTingPaiMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool useTingPaiMode = mahjongCardController.useTingPaiMode;
			// Read as a plain bool. Changing the mode from Lua goes through set_useTingPaiMode.
			LuaInterface.LuaDLL.lua_pushboolean(L, useTingPaiMode);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index useTingPaiMode on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isTingPai(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool isTingPai = mahjongCardController.isTingPai;
			// The flag is pushed as a Lua boolean, one result.
			LuaInterface.LuaDLL.lua_pushboolean(L, isTingPai);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isTingPai on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_secondCardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			var secondCardNames = mahjongCardController.secondCardNames;
			// PushObject pushes the list object itself, so later edits made through that reference
			// act on the list the component holds.
			LuaInterface.ToLua.PushObject(L, secondCardNames);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index secondCardNames on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardObjs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform[] cardObjs = mahjongCardController.cardObjs;
			// The Transform array is pushed as one array object through the Array overload.
			LuaInterface.ToLua.Push(L, (Array)cardObjs);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardObjs on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardEulerAngles(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Vector3 cardEulerAngles = mahjongCardController.cardEulerAngles;
			// Vector3 is a struct, so Lua receives a value. Changing its components in Lua has no
			// effect on the component until the field is assigned back through
			// set_cardEulerAngles.
			LuaInterface.ToLua.Push(L, cardEulerAngles);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardEulerAngles on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_normalGetMahjongAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			AnimationClip normalGetMahjongAnim = mahjongCardController.normalGetMahjongAnim;
			// The AnimationClip asset is pushed through the Unity-object overload.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)normalGetMahjongAnim);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index normalGetMahjongAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateAnimation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Animation operateAnimation = mahjongCardController.operateAnimation;
			// The Animation component reference is pushed as a wrapped Unity object.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)operateAnimation);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateAnimation on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateAnimationTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform operateAnimationTransform = mahjongCardController.operateAnimationTransform;
			// Pushed as a Unity object, like the other Transform fields.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)operateAnimationTransform);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateAnimationTransform on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform operateVirtualParent = mahjongCardController.operateVirtualParent;
			// Same Transform push as operateAnimationTransform.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)operateVirtualParent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateParticle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			ParticleSystem operateParticle = mahjongCardController.operateParticle;
			// The ParticleSystem is pushed as a wrapped Unity object.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)operateParticle);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateParticle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_xiaoHuVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform xiaoHuVirtualParent = mahjongCardController.xiaoHuVirtualParent;
			// Transform field, pushed through the Unity-object overload.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)xiaoHuVirtualParent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index xiaoHuVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_leftArmAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Animation leftArmAnim = mahjongCardController.leftArmAnim;
			// The Animation reference is pushed as a wrapped Unity object, like operateAnimation.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)leftArmAnim);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index leftArmAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rightArmAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Animation rightArmAnim = mahjongCardController.rightArmAnim;
			// Mirrors get_leftArmAnim for the other arm field.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)rightArmAnim);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index rightArmAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_xiaoHuAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string xiaoHuAnimName = mahjongCardController.xiaoHuAnimName;
			// The animation name is copied to Lua as a string.
			LuaInterface.LuaDLL.lua_pushstring(L, xiaoHuAnimName);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index xiaoHuAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Vector3[] operateOffset = mahjongCardController.operateOffset;
			// This Vector3 array is pushed as an array object, while the single upOffset vector
			// below is pushed as a value.
			LuaInterface.ToLua.Push(L, (Array)operateOffset);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateOffset on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_upOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Vector3 upOffset = mahjongCardController.upOffset;
			// Pushed as a value. A Lua change to the returned vector needs set_upOffset before the
			// component sees it.
			LuaInterface.ToLua.Push(L, upOffset);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index upOffset on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateParents(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform[] operateParents = mahjongCardController.operateParents;
			// The Transform array is pushed as a single array object.
			LuaInterface.ToLua.Push(L, (Array)operateParents);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateParents on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_selectIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			int selectIndex = mahjongCardController.selectIndex;
			// The stored index is pushed as a Lua number. This reads the field directly, whereas
			// GetSelectIndex above goes through the component method.
			LuaInterface.LuaDLL.lua_pushinteger(L, selectIndex);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index selectIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lastCardIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			int lastCardIndex = mahjongCardController.lastCardIndex;
			// The int field is pushed as a Lua number. ChangeLastCardIndex is the method that
			// adjusts it by a value.
			LuaInterface.LuaDLL.lua_pushinteger(L, lastCardIndex);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastCardIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateCardsCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			int operateCardsCount = mahjongCardController.operateCardsCount;
			// The count is pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushinteger(L, operateCardsCount);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateCardsCount on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pengAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string pengAnimName = mahjongCardController.pengAnimName;
			// The animation name is copied to Lua as a string.
			LuaInterface.LuaDLL.lua_pushstring(L, pengAnimName);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index pengAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform huaParent = mahjongCardController.huaParent;
			// The Transform is pushed as a wrapped Unity object.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)huaParent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform[] huaTransform = mahjongCardController.huaTransform;
			// The array of Transforms is pushed as one array object, the same way as cardObjs.
			LuaInterface.ToLua.Push(L, (Array)huaTransform);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaTransform on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaPaiVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform huaPaiVirtualParent = mahjongCardController.huaPaiVirtualParent;
			// Same Transform push as the other parent fields.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)huaPaiVirtualParent);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaPaiVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string buHuaAnimName = mahjongCardController.buHuaAnimName;
			// The name string is copied into Lua.
			LuaInterface.LuaDLL.lua_pushstring(L, buHuaAnimName);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Animation buHuaAnim = mahjongCardController.buHuaAnim;
			// The Animation reference is pushed as a wrapped Unity object.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)buHuaAnim);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaParticle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			ParticleSystem buHuaParticle = mahjongCardController.buHuaParticle;
			// The ParticleSystem is pushed the same way as operateParticle.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)buHuaParticle);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaParticle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buGangAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			string buGangAnimName = mahjongCardController.buGangAnimName;
			// The animation name is copied into Lua, like pengAnimName.
			LuaInterface.LuaDLL.lua_pushstring(L, buGangAnimName);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buGangAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateCards(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			var operateCards = mahjongCardController.operateCards;
			// The nested list is pushed as one object. Lua reaches the inner lists and their
			// Transforms through that reference, not through converted tables.
			LuaInterface.ToLua.PushObject(L, operateCards);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateCards on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_moveCardCoroutine(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Coroutine moveCardCoroutine = mahjongCardController.moveCardCoroutine;
			// The Coroutine handle is pushed as a general object. Coroutine is not routed through
			// the Unity-object overload used for Transforms.
			LuaInterface.ToLua.PushObject(L, moveCardCoroutine);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index moveCardCoroutine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_linkChangedMat(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool linkChangedMat = mahjongCardController.linkChangedMat;
			// Pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, linkChangedMat);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index linkChangedMat on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_startQueue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			bool startQueue = mahjongCardController.startQueue;
			// The flag is pushed as a Lua boolean, one result.
			LuaInterface.LuaDLL.lua_pushboolean(L, startQueue);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index startQueue on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isMine(IntPtr L)
	{
		// Setters follow the getters' error pattern. Slot 2 holds the value from the Lua
		// assignment, and nothing is returned.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// A non-boolean assignment such as ctrl.isMine = 1 raises an error before the
			// assignment line runs, so the field keeps its old value.
			bool isMine = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.isMine = isMine;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isMine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_useLocal(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The same strict boolean read as set_isMine.
			bool useLocal = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.useLocal = useLocal;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index useLocal on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_orginParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// CheckUnityObject requires slot 2 to be a Transform, so assigning a GameObject here
			// raises an error and leaves the field unchanged.
			Transform orginParent = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.orginParent = orginParent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index orginParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The Lua value is converted to a Vector3 array that replaces the field reference as a
			// whole. No elements are merged with the old array.
			Vector3[] cardPosition = LuaInterface.ToLua.CheckObjectArray<Vector3>(L, 2);
			mahjongCardController.cardPosition = cardPosition;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardPosition on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// CheckStringArray converts slot 2 to a string array, which then replaces cardNames in
			// one assignment.
			string[] cardNames = LuaInterface.ToLua.CheckStringArray(L, 2);
			mahjongCardController.cardNames = cardNames;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardNames on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 is read as a string and stored as the new path.
			string parentPath = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.parentPath = parentPath;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index parentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_secondParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Same string read as set_parentPath.
			string secondParentPath = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.secondParentPath = secondParentPath;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index secondParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tingPaiParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The path is replaced by the string read from slot 2.
			string tingPaiParentPath = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.tingPaiParentPath = tingPaiParentPath;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index tingPaiParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tingPaiSecondParentPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Same string handling as the other path setters.
			string tingPaiSecondParentPath = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.tingPaiSecondParentPath = tingPaiSecondParentPath;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index tingPaiSecondParentPath on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_useTingPaiMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Only a real boolean is accepted for the mode flag.
			bool useTingPaiMode = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.useTingPaiMode = useTingPaiMode;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index useTingPaiMode on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isTingPai(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// A non-boolean raises an error, and the flag keeps its previous value.
			bool isTingPai = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.isTingPai = isTingPai;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isTingPai on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_secondCardNames(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a List<string> object. It is stored by reference, so the component
			// and the Lua side then share one list.
			System.Collections.Generic.List<string> secondCardNames = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			mahjongCardController.secondCardNames = secondCardNames;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index secondCardNames on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardObjs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The converted Transform array replaces cardObjs as a whole.
			Transform[] cardObjs = LuaInterface.ToLua.CheckObjectArray<Transform>(L, 2);
			mahjongCardController.cardObjs = cardObjs;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardObjs on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardEulerAngles(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// ToVector3 reads slot 2 as a vector value. Vector3 is a struct, so the component
			// stores its own copy.
			Vector3 cardEulerAngles = LuaInterface.ToLua.ToVector3(L, 2);
			mahjongCardController.cardEulerAngles = cardEulerAngles;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index cardEulerAngles on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_normalGetMahjongAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// CheckUnityObject requires an AnimationClip in slot 2.
			AnimationClip normalGetMahjongAnim = (AnimationClip)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(AnimationClip));
			mahjongCardController.normalGetMahjongAnim = normalGetMahjongAnim;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index normalGetMahjongAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateAnimation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be an Animation component.
			Animation operateAnimation = (Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Animation));
			mahjongCardController.operateAnimation = operateAnimation;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateAnimation on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateAnimationTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a Transform.
			Transform operateAnimationTransform = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.operateAnimationTransform = operateAnimationTransform;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateAnimationTransform on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The same Transform check as set_operateAnimationTransform.
			Transform operateVirtualParent = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.operateVirtualParent = operateVirtualParent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateParticle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a ParticleSystem.
			ParticleSystem operateParticle = (ParticleSystem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(ParticleSystem));
			mahjongCardController.operateParticle = operateParticle;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateParticle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_xiaoHuVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a Transform.
			Transform xiaoHuVirtualParent = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.xiaoHuVirtualParent = xiaoHuVirtualParent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index xiaoHuVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_leftArmAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be an Animation component.
			Animation leftArmAnim = (Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Animation));
			mahjongCardController.leftArmAnim = leftArmAnim;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index leftArmAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rightArmAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Same check as set_leftArmAnim, applied to the other arm field.
			Animation rightArmAnim = (Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Animation));
			mahjongCardController.rightArmAnim = rightArmAnim;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index rightArmAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_xiaoHuAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The name string from slot 2 replaces the stored animation name.
			string xiaoHuAnimName = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.xiaoHuAnimName = xiaoHuAnimName;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index xiaoHuAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Converted to a Vector3 array that replaces the field whole, as in set_cardPosition.
			Vector3[] operateOffset = LuaInterface.ToLua.CheckObjectArray<Vector3>(L, 2);
			mahjongCardController.operateOffset = operateOffset;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateOffset on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_upOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Read as a Vector3 value and stored as a copy. The vector is not converted as an
			// array.
			Vector3 upOffset = LuaInterface.ToLua.ToVector3(L, 2);
			mahjongCardController.upOffset = upOffset;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index upOffset on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateParents(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			Transform[] operateParents = LuaInterface.ToLua.CheckObjectArray<Transform>(L, 2);
			mahjongCardController.operateParents = operateParents;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateParents on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_selectIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The number is truncated before it is stored, so assigning 2.9 stores 2 and assigning
			// -1.2 stores -1.
			int selectIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.selectIndex = selectIndex;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index selectIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lastCardIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Truncated the same way as selectIndex before it is stored.
			int lastCardIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.lastCardIndex = lastCardIndex;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastCardIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateCardsCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The count is stored as a truncated int, so 3.7 becomes 3.
			int operateCardsCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCardController.operateCardsCount = operateCardsCount;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateCardsCount on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pengAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The animation name is replaced by the string in slot 2.
			string pengAnimName = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.pengAnimName = pengAnimName;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index pengAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a Transform.
			Transform huaParent = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.huaParent = huaParent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The converted Transform array replaces huaTransform as a whole.
			Transform[] huaTransform = LuaInterface.ToLua.CheckObjectArray<Transform>(L, 2);
			mahjongCardController.huaTransform = huaTransform;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaTransform on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaPaiVirtualParent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a Transform, like the other parent setters.
			Transform huaPaiVirtualParent = (Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Transform));
			mahjongCardController.huaPaiVirtualParent = huaPaiVirtualParent;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index huaPaiVirtualParent on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The name string from slot 2 is stored.
			string buHuaAnimName = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.buHuaAnimName = buHuaAnimName;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be an Animation component.
			Animation buHuaAnim = (Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Animation));
			mahjongCardController.buHuaAnim = buHuaAnim;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaAnim on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaParticle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be a ParticleSystem.
			ParticleSystem buHuaParticle = (ParticleSystem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(ParticleSystem));
			mahjongCardController.buHuaParticle = buHuaParticle;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buHuaParticle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buGangAnimName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Stores the string read from slot 2.
			string buGangAnimName = LuaInterface.ToLua.CheckString(L, 2);
			mahjongCardController.buGangAnimName = buGangAnimName;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index buGangAnimName on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateCards(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// Slot 2 must be the nested list type exactly. It is stored by reference, so inner
			// lists added later through that reference are visible to the component.
			System.Collections.Generic.List<System.Collections.Generic.List<Transform>> operateCards = (System.Collections.Generic.List<System.Collections.Generic.List<Transform>>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.List<Transform>>));
			mahjongCardController.operateCards = operateCards;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index operateCards on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_moveCardCoroutine(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// CheckObject requires a Coroutine object in slot 2. Storing it only replaces the
			// field; the previous coroutine is not stopped here.
			Coroutine moveCardCoroutine = (Coroutine)LuaInterface.ToLua.CheckObject(L, 2, typeof(Coroutine));
			mahjongCardController.moveCardCoroutine = moveCardCoroutine;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index moveCardCoroutine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_linkChangedMat(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// A strict boolean read, like the other flag setters.
			bool linkChangedMat = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.linkChangedMat = linkChangedMat;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index linkChangedMat on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_startQueue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCardController mahjongCardController = (MahjongCardController)obj;
			// The last accessor follows the same boolean setter pattern. A non-boolean leaves
			// startQueue unchanged.
			bool startQueue = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			mahjongCardController.startQueue = startQueue;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index startQueue on a nil value");
		}
		return result;
	}
}
