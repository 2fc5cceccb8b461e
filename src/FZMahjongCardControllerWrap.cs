/*
 * Exposes FZMahjongCardController to Lua through the ToLua binding layer. Register builds the Lua
 * class, binding Lua-visible method names to static callbacks and Lua field names to getter and
 * setter pairs. At call time the Lua stack holds the controller in slot 1 and any further
 * arguments after it. Each callback checks or reads those slots, forwards to the controller,
 * pushes any result and returns how many values it left on the stack. Each callback also catches
 * C# exceptions and hands them to Lua as errors through toluaL_exception, and Register must have
 * run on a LuaState before Lua code can use any of these names.
 */
using System;

/// <summary>
/// Holds only static members and keeps no state between calls; all state read or written here lives
/// on the controller instances that Lua passes in slot 1.
/// </summary>
public class FZMahjongCardControllerWrap
{
	/// <summary>
	/// Fills one LuaState with the controller's bindings. The strings given to RegFunction and
	/// RegVar are the names Lua code uses, so renaming one breaks Lua callers written against the
	/// old name even though the C# side still compiles.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class definition and names YuBehaviour as its registered base type. Every
		// RegFunction and RegVar below attaches to this class until EndClass, which is why they
		// must all sit between the two calls.
		L.BeginClass(typeof(FZMahjongCardController), typeof(YuBehaviour), null);
		// Each RegFunction pairs a Lua name with a static callback; the explicit LuaCSFunction
		// cast turns the method group into the delegate type the binding layer stores.
		L.RegFunction("AddSecondCardName", (LuaInterface.LuaCSFunction)AddSecondCardName);
		L.RegFunction("ClearSecondCardName", (LuaInterface.LuaCSFunction)ClearSecondCardName);
		L.RegFunction("SetCard", (LuaInterface.LuaCSFunction)SetCard);
		L.RegFunction("GetIndex", (LuaInterface.LuaCSFunction)GetIndex);
		L.RegFunction("ChangeOperateCardsMaterial", (LuaInterface.LuaCSFunction)ChangeOperateCardsMaterial);
		L.RegFunction("GetCard", (LuaInterface.LuaCSFunction)GetCard);
		L.RegFunction("ChangeLastCardIndex", (LuaInterface.LuaCSFunction)ChangeLastCardIndex);
		L.RegFunction("SendCard", (LuaInterface.LuaCSFunction)SendCard);
		L.RegFunction("MoveCard", (LuaInterface.LuaCSFunction)MoveCard);
		L.RegFunction("ResetCardUp", (LuaInterface.LuaCSFunction)ResetCardUp);
		L.RegFunction("SetSelectCard", (LuaInterface.LuaCSFunction)SetSelectCard);
		L.RegFunction("SetSelectCardBeforeReady", (LuaInterface.LuaCSFunction)SetSelectCardBeforeReady);
		L.RegFunction("SetCardUp", (LuaInterface.LuaCSFunction)SetCardUp);
		L.RegFunction("ResetAll", (LuaInterface.LuaCSFunction)ResetAll);
		L.RegFunction("ClearCard", (LuaInterface.LuaCSFunction)ClearCard);
		L.RegFunction("ClearHandCard", (LuaInterface.LuaCSFunction)ClearHandCard);
		L.RegFunction("ClearXiaoHuCard", (LuaInterface.LuaCSFunction)ClearXiaoHuCard);
		L.RegFunction("SetXiaoHuCard", (LuaInterface.LuaCSFunction)SetXiaoHuCard);
		// ShowHuCard gets one Lua name although the controller has several overloads; the callback
		// chooses among them by argument count and type at call time.
		L.RegFunction("ShowHuCard", (LuaInterface.LuaCSFunction)ShowHuCard);
		L.RegFunction("PlayXiaoHu", (LuaInterface.LuaCSFunction)PlayXiaoHu);
		L.RegFunction("ShowHuaAnim", (LuaInterface.LuaCSFunction)ShowHuaAnim);
		L.RegFunction("EndShowHuaAnim", (LuaInterface.LuaCSFunction)EndShowHuaAnim);
		L.RegFunction("WaitShowHuaAnim", (LuaInterface.LuaCSFunction)WaitShowHuaAnim);
		L.RegFunction("GetEmptyHuaTransform", (LuaInterface.LuaCSFunction)GetEmptyHuaTransform);
		L.RegFunction("ResetCard", (LuaInterface.LuaCSFunction)ResetCard);
		L.RegFunction("GetSelectIndex", (LuaInterface.LuaCSFunction)GetSelectIndex);
		L.RegFunction("ShowOperateAnimation", (LuaInterface.LuaCSFunction)ShowOperateAnimation);
		L.RegFunction("RemoveGang", (LuaInterface.LuaCSFunction)RemoveGang);
		L.RegFunction("GetChildPosByName", (LuaInterface.LuaCSFunction)GetChildPosByName);
		L.RegFunction("GetGangPosition", (LuaInterface.LuaCSFunction)GetGangPosition);
		// Hooks Lua's __eq metamethod, so == between two wrapped objects goes through op_Equality
		// and Unity object equality.
		L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
		// __tostring reuses the shared ToLua.op_ToString helper rather than a callback defined in
		// this class.
		L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
		// Each RegVar binds one Lua field name to a getter and a setter: reading ctrl.isMine in
		// Lua runs get_isMine, and assigning to it runs set_isMine.
		L.RegVar("isMine", (LuaInterface.LuaCSFunction)get_isMine, (LuaInterface.LuaCSFunction)set_isMine);
		L.RegVar("useLocal", (LuaInterface.LuaCSFunction)get_useLocal, (LuaInterface.LuaCSFunction)set_useLocal);
		L.RegVar("orginParent", (LuaInterface.LuaCSFunction)get_orginParent, (LuaInterface.LuaCSFunction)set_orginParent);
		L.RegVar("cardPosition", (LuaInterface.LuaCSFunction)get_cardPosition, (LuaInterface.LuaCSFunction)set_cardPosition);
		L.RegVar("cardNames", (LuaInterface.LuaCSFunction)get_cardNames, (LuaInterface.LuaCSFunction)set_cardNames);
		L.RegVar("parentPath", (LuaInterface.LuaCSFunction)get_parentPath, (LuaInterface.LuaCSFunction)set_parentPath);
		L.RegVar("secondParentPath", (LuaInterface.LuaCSFunction)get_secondParentPath, (LuaInterface.LuaCSFunction)set_secondParentPath);
		L.RegVar("tingPaiParentPath", (LuaInterface.LuaCSFunction)get_tingPaiParentPath, (LuaInterface.LuaCSFunction)set_tingPaiParentPath);
		L.RegVar("tingPaiSecondParentPath", (LuaInterface.LuaCSFunction)get_tingPaiSecondParentPath, (LuaInterface.LuaCSFunction)set_tingPaiSecondParentPath);
		L.RegVar("useTingPaiMode", (LuaInterface.LuaCSFunction)get_useTingPaiMode, (LuaInterface.LuaCSFunction)set_useTingPaiMode);
		L.RegVar("isTingPai", (LuaInterface.LuaCSFunction)get_isTingPai, (LuaInterface.LuaCSFunction)set_isTingPai);
		L.RegVar("secondCardNames", (LuaInterface.LuaCSFunction)get_secondCardNames, (LuaInterface.LuaCSFunction)set_secondCardNames);
		L.RegVar("cardObjs", (LuaInterface.LuaCSFunction)get_cardObjs, (LuaInterface.LuaCSFunction)set_cardObjs);
		L.RegVar("cardEulerAngles", (LuaInterface.LuaCSFunction)get_cardEulerAngles, (LuaInterface.LuaCSFunction)set_cardEulerAngles);
		L.RegVar("normalGetMahjongAnim", (LuaInterface.LuaCSFunction)get_normalGetMahjongAnim, (LuaInterface.LuaCSFunction)set_normalGetMahjongAnim);
		L.RegVar("operateAnimation", (LuaInterface.LuaCSFunction)get_operateAnimation, (LuaInterface.LuaCSFunction)set_operateAnimation);
		L.RegVar("operateAnimationTransform", (LuaInterface.LuaCSFunction)get_operateAnimationTransform, (LuaInterface.LuaCSFunction)set_operateAnimationTransform);
		L.RegVar("operateVirtualParent", (LuaInterface.LuaCSFunction)get_operateVirtualParent, (LuaInterface.LuaCSFunction)set_operateVirtualParent);
		L.RegVar("operateParticle", (LuaInterface.LuaCSFunction)get_operateParticle, (LuaInterface.LuaCSFunction)set_operateParticle);
		L.RegVar("xiaoHuVirtualParent", (LuaInterface.LuaCSFunction)get_xiaoHuVirtualParent, (LuaInterface.LuaCSFunction)set_xiaoHuVirtualParent);
		L.RegVar("leftArmAnim", (LuaInterface.LuaCSFunction)get_leftArmAnim, (LuaInterface.LuaCSFunction)set_leftArmAnim);
		L.RegVar("rightArmAnim", (LuaInterface.LuaCSFunction)get_rightArmAnim, (LuaInterface.LuaCSFunction)set_rightArmAnim);
		L.RegVar("xiaoHuAnimName", (LuaInterface.LuaCSFunction)get_xiaoHuAnimName, (LuaInterface.LuaCSFunction)set_xiaoHuAnimName);
		L.RegVar("operateOffset", (LuaInterface.LuaCSFunction)get_operateOffset, (LuaInterface.LuaCSFunction)set_operateOffset);
		L.RegVar("upOffset", (LuaInterface.LuaCSFunction)get_upOffset, (LuaInterface.LuaCSFunction)set_upOffset);
		L.RegVar("operateParents", (LuaInterface.LuaCSFunction)get_operateParents, (LuaInterface.LuaCSFunction)set_operateParents);
		L.RegVar("selectIndex", (LuaInterface.LuaCSFunction)get_selectIndex, (LuaInterface.LuaCSFunction)set_selectIndex);
		L.RegVar("lastCardIndex", (LuaInterface.LuaCSFunction)get_lastCardIndex, (LuaInterface.LuaCSFunction)set_lastCardIndex);
		L.RegVar("operateCardsCount", (LuaInterface.LuaCSFunction)get_operateCardsCount, (LuaInterface.LuaCSFunction)set_operateCardsCount);
		L.RegVar("pengAnimName", (LuaInterface.LuaCSFunction)get_pengAnimName, (LuaInterface.LuaCSFunction)set_pengAnimName);
		L.RegVar("huaParent", (LuaInterface.LuaCSFunction)get_huaParent, (LuaInterface.LuaCSFunction)set_huaParent);
		L.RegVar("huaTransform", (LuaInterface.LuaCSFunction)get_huaTransform, (LuaInterface.LuaCSFunction)set_huaTransform);
		L.RegVar("huaPaiVirtualParent", (LuaInterface.LuaCSFunction)get_huaPaiVirtualParent, (LuaInterface.LuaCSFunction)set_huaPaiVirtualParent);
		L.RegVar("buHuaAnimName", (LuaInterface.LuaCSFunction)get_buHuaAnimName, (LuaInterface.LuaCSFunction)set_buHuaAnimName);
		L.RegVar("buHuaAnim", (LuaInterface.LuaCSFunction)get_buHuaAnim, (LuaInterface.LuaCSFunction)set_buHuaAnim);
		L.RegVar("buHuaParticle", (LuaInterface.LuaCSFunction)get_buHuaParticle, (LuaInterface.LuaCSFunction)set_buHuaParticle);
		L.RegVar("buGangAnimName", (LuaInterface.LuaCSFunction)get_buGangAnimName, (LuaInterface.LuaCSFunction)set_buGangAnimName);
		L.RegVar("operateCards", (LuaInterface.LuaCSFunction)get_operateCards, (LuaInterface.LuaCSFunction)set_operateCards);
		L.RegVar("moveCardCoroutine", (LuaInterface.LuaCSFunction)get_moveCardCoroutine, (LuaInterface.LuaCSFunction)set_moveCardCoroutine);
		L.RegVar("startQueue", (LuaInterface.LuaCSFunction)get_startQueue, (LuaInterface.LuaCSFunction)set_startQueue);
		// Closes the definition opened by BeginClass; the two calls must stay paired around the
		// registrations.
		L.EndClass();
	}

	/// <summary>
	/// Lua form ctrl:AddSecondCardName(name). Forwards one string and returns 0 because nothing is
	/// pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddSecondCardName(System.IntPtr L)
	{
		try
		{
			// The count includes the controller in slot 1, so 2 means exactly one real argument. A
			// missing or extra argument fails here, before the controller is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a FZMahjongCardController and fails
			// otherwise; a call written with a dot instead of a colon leaves this slot without the
			// controller.
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.AddSecondCardName(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			// Converts the caught exception into a Lua error and returns its result, so the
			// exception never unwinds through the native Lua runtime that invoked this callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ClearSecondCardName(). The controller is the only stack value, so the expected
	/// count is 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearSecondCardName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ClearSecondCardName();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:SetCard(index, name, flag). The three reads follow the C# parameter order int,
	/// string, bool, and a value of the wrong type fails the check for its slot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			// luaL_checknumber yields a double, and the cast truncates toward zero, so a Lua value
			// of 2.9 reaches SetCard as 2 and -1.5 reaches it as -1.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// luaL_checkboolean requires a Lua boolean in slot 4. This differs from the
			// lua_toboolean reads in ShowHuCard, which follow Lua truthiness.
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetCard(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form local t = ctrl:GetIndex(i). It forwards an integer and hands back the controller's
	/// Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The number was truncated on the line above, so GetIndex(1.7) in Lua asks the
			// controller for index 1.
			UnityEngine.Transform o = obj.GetIndex(arg0);
			LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that one value, the Transform just pushed, is the call's
			// result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ChangeOperateCardsMaterial(name, n). The string comes from slot 2 and the
	/// integer from slot 3, matching the C# parameter order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeOperateCardsMaterial(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeOperateCardsMaterial(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one string to the controller and reports zero results, so a Lua caller receives no
	/// value from this call despite the name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GetCard(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ChangeLastCardIndex(n). A single number, truncated to int, is forwarded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeLastCardIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ChangeLastCardIndex(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:SendCard(t). The one number argument is narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SendCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			// The double from Lua is narrowed to float, which keeps about seven significant
			// digits; 0.1 arrives as the nearest float rather than the exact double.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SendCard(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:MoveCard(index, t). It takes an int and a float and returns the controller's
	/// IEnumerator to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// This callback only obtains the enumerator and pushes it; stepping, starting or
			// stopping it is left to whatever the Lua caller passes it to.
			System.Collections.IEnumerator o = obj.MoveCard(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ResetCardUp(). It takes no arguments beyond the controller and returns
	/// nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetCardUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ResetCardUp();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:SetSelectCard(i). It forwards one truncated integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelectCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSelectCard(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same stack shape as SetSelectCard, one integer after the controller, but it calls a separate
	/// controller method, SetSelectCardBeforeReady.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelectCardBeforeReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSelectCardBeforeReady(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:SetCardUp(i). As with the other index arguments here, 3.9 from Lua arrives as
	/// 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCardUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetCardUp(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ResetAll(). It needs only the controller on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ResetAll();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ClearCard(). It has the same argument-free shape as ClearHandCard and
	/// ClearXiaoHuCard below, but each calls a different controller method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ClearCard();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ClearHandCard(). Any extra argument fails the count check of 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearHandCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ClearHandCard();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ClearXiaoHuCard(). It returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearXiaoHuCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ClearXiaoHuCard();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:SetXiaoHuCard(index, name). The integer comes first and the string second, the
	/// reverse of ChangeOperateCardsMaterial.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetXiaoHuCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetXiaoHuCard(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches one Lua name to three controller overloads. It picks by total stack size and slot
	/// types instead of a fixed argument count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHuCard(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, including the controller, so the three
			// accepted shapes have 2, 3 and 4 values.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes returns a bool instead of raising, so a mismatch falls through to the
			// next branch. For ctrl:ShowHuCard("x") the count is 2 and this branch runs.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(FZMahjongCardController), typeof(string)))
			{
				// The slot types were verified just above, so the non-checking ToObject and
				// ToString reads are enough here.
				FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.ShowHuCard(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(FZMahjongCardController), typeof(string), typeof(bool)))
			{
				FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				// lua_toboolean follows Lua truthiness, in which only nil and false read as false.
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				obj.ShowHuCard(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(FZMahjongCardController), typeof(string), typeof(int), typeof(bool)))
			{
				FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				// lua_tonumber returns a double, and the cast drops the fraction, so 3.8 arrives
				// as 3.
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				obj.ShowHuCard(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Reached when no shape matches, for example five stack values or a bool where the
				// string belongs; the call fails with a Lua error that names the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FZMahjongCardController.ShowHuCard");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:PlayXiaoHu(). It takes no arguments and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayXiaoHu(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.PlayXiaoHu();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ShowHuaAnim(name, n, flag). The argument order is string, int, bool, and the
	/// flag must be a real Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHuaAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.ShowHuaAnim(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:EndShowHuaAnim(n). It forwards one truncated integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int EndShowHuaAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EndShowHuaAnim(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same three arguments as ShowHuaAnim but calls WaitShowHuaAnim, which returns an
	/// IEnumerator; the enumerator goes back to Lua un-run.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WaitShowHuaAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			System.Collections.IEnumerator o = obj.WaitShowHuaAnim(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form local t = ctrl:GetEmptyHuaTransform(). It takes no arguments and returns one
	/// Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEmptyHuaTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			UnityEngine.Transform o = obj.GetEmptyHuaTransform();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ResetCard(). It has the same argument-free shape as ResetAll but calls a
	/// separate controller method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetCard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			obj.ResetCard();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form local i = ctrl:GetSelectIndex(). Lua can also read the selectIndex field through
	/// get_selectIndex; these two paths go through different controller members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSelectIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.Int32 o = obj.GetSelectIndex();
			// lua_pushinteger gives Lua an integer-typed result, while number arguments read
			// elsewhere in this class arrive as doubles and are truncated.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:ShowOperateAnimation(a, b, c, x, y, flag). Seven stack values are expected:
	/// the controller, three strings, two integers and a boolean, in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowOperateAnimation(System.IntPtr L)
	{
		try
		{
			// Example: passing only six Lua arguments after the controller gives a count of 7;
			// dropping the flag gives 6 and fails here before any argument is read.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			obj.ShowOperateAnimation(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form ctrl:RemoveGang(name). It forwards one string and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveGang(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RemoveGang(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form local v = ctrl:GetChildPosByName(name). The Vector3 result is pushed through the
	/// ToLua.Push overload for that struct type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetChildPosByName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector3 o = obj.GetChildPosByName(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua form local t = ctrl:GetGangPosition(name). It looks up by string like GetChildPosByName,
	/// but returns a Transform instead of a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGangPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FZMahjongCardController obj = (FZMahjongCardController)LuaInterface.ToLua.CheckObject(L, 1, typeof(FZMahjongCardController));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = obj.GetGangPosition(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands are read with ToObject and cast to UnityEngine.Object, so a non-Unity operand
	/// fails the cast and raises. Unity's == treats a destroyed object as equal to null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded operator, not reference equality, because both
			// variables are typed as UnityEngine.Object.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for ctrl.isMine. o starts as null outside the try so the catch can tell a nil
	/// receiver from other failures.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isMine(System.IntPtr L)
	{
		// With nil in slot 1, o stays null, the cast gives null, and the field access throws; Lua
		// then sees the fixed "attempt to index isMine on a nil value" text. A receiver of the
		// wrong type fails the cast instead and keeps the exception's own message.
		object o = null;

		try
		{
			// ToObject performs no type check; the cast on the next line is what rejects a
			// receiver of the wrong type.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean ret = obj.isMine;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isMine on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.useLocal. It follows the same nil-receiver handling as get_isMine and pushes
	/// a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_useLocal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean ret = obj.useLocal;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useLocal on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.orginParent. The Transform is pushed with ToLua.Push, the overload for Unity
	/// objects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_orginParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.orginParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index orginParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.cardPosition. It pushes the controller's Vector3 array through the array
	/// overload of ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3[] ret = obj.cardPosition;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardPosition on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.cardNames. It pushes a string array through ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardNames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String[] ret = obj.cardNames;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardNames on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.parentPath. It pushes the string with lua_pushstring.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.parentPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.secondParentPath. It has the same shape as get_parentPath but reads a
	/// different controller field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_secondParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.secondParentPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index secondParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.tingPaiParentPath. It returns a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tingPaiParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.tingPaiParentPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tingPaiParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.tingPaiSecondParentPath. It returns a string through lua_pushstring.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tingPaiSecondParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.tingPaiSecondParentPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tingPaiSecondParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.useTingPaiMode. It pushes a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_useTingPaiMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean ret = obj.useTingPaiMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useTingPaiMode on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.isTingPai. It is a separate boolean field from useTingPaiMode, read and
	/// pushed on its own.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isTingPai(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean ret = obj.isTingPai;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isTingPai on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.secondCardNames. The List&lt;string&gt; goes out through PushObject, the
	/// general object path, rather than a typed Push overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_secondCardNames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Collections.Generic.List<System.String> ret = obj.secondCardNames;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index secondCardNames on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.cardObjs. It pushes the Transform array through ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardObjs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] ret = obj.cardObjs;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardObjs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.cardEulerAngles. It pushes a single Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cardEulerAngles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3 ret = obj.cardEulerAngles;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardEulerAngles on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.normalGetMahjongAnim. It pushes an AnimationClip as a Unity object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_normalGetMahjongAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.AnimationClip ret = obj.normalGetMahjongAnim;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normalGetMahjongAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateAnimation. It returns an Animation component reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation ret = obj.operateAnimation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateAnimation on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateAnimationTransform. It returns a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateAnimationTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.operateAnimationTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateAnimationTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateVirtualParent. It returns a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.operateVirtualParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateParticle. It returns a ParticleSystem through ToLua.Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateParticle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.ParticleSystem ret = obj.operateParticle;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateParticle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.xiaoHuVirtualParent. It returns a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_xiaoHuVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.xiaoHuVirtualParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index xiaoHuVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.leftArmAnim. It returns an Animation component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_leftArmAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation ret = obj.leftArmAnim;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index leftArmAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.rightArmAnim. It mirrors get_leftArmAnim but reads the other field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rightArmAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation ret = obj.rightArmAnim;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rightArmAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.xiaoHuAnimName. It pushes a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_xiaoHuAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.xiaoHuAnimName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index xiaoHuAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateOffset. It pushes a Vector3 array, the same type as cardPosition.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3[] ret = obj.operateOffset;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.upOffset. It pushes a single Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_upOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3 ret = obj.upOffset;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index upOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateParents. It pushes a Transform array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateParents(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] ret = obj.operateParents;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateParents on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.selectIndex. It pushes the int with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_selectIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 ret = obj.selectIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index selectIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.lastCardIndex. It returns an integer; ChangeLastCardIndex is a separate
	/// method that Lua can call as well.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lastCardIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 ret = obj.lastCardIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lastCardIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateCardsCount. It returns an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateCardsCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 ret = obj.operateCardsCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateCardsCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.pengAnimName. It returns a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pengAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.pengAnimName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pengAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.huaParent. It returns a single Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.huaParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.huaTransform. Despite the singular name, the field is a Transform array and
	/// is pushed as one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] ret = obj.huaTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.huaPaiVirtualParent. It returns a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_huaPaiVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform ret = obj.huaPaiVirtualParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaPaiVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.buHuaAnimName. It returns a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.buHuaAnimName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.buHuaAnim. It returns an Animation component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation ret = obj.buHuaAnim;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.buHuaParticle. It returns a ParticleSystem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buHuaParticle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.ParticleSystem ret = obj.buHuaParticle;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaParticle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.buGangAnimName. It returns a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buGangAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String ret = obj.buGangAnimName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buGangAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.operateCards. The nested List of Transform lists goes out through
	/// PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_operateCards(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Transform>> ret = obj.operateCards;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateCards on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.moveCardCoroutine. The Coroutine handle goes out through PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_moveCardCoroutine(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Coroutine ret = obj.moveCardCoroutine;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moveCardCoroutine on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ctrl.startQueue. It returns a Lua boolean and is the last getter registered.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_startQueue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean ret = obj.startQueue;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startQueue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.isMine = v. The controller sits in slot 1 and the new value in slot 2. o is
	/// tracked as in the getters, so a nil receiver produces the fixed "attempt to index" message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isMine(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			// luaL_checkboolean rejects anything but a Lua boolean before the field is written, so
			// a failed assignment leaves isMine unchanged.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isMine = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isMine on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.useLocal. It accepts only a Lua boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_useLocal(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useLocal = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useLocal on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.orginParent. CheckUnityObject verifies that slot 2 holds a Transform before
	/// the cast and the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_orginParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.orginParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index orginParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.cardPosition. CheckObjectArray&lt;Vector3&gt; builds the array from slot 2,
	/// and the assignment replaces the whole field rather than editing it element by element.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
			obj.cardPosition = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardPosition on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.cardNames. CheckStringArray reads slot 2 as a string array and the field is
	/// replaced with it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardNames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			obj.cardNames = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardNames on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.parentPath. CheckString reads slot 2 and fails on values that cannot be read
	/// as a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.parentPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.secondParentPath. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_secondParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.secondParentPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index secondParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.tingPaiParentPath. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tingPaiParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tingPaiParentPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tingPaiParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.tingPaiSecondParentPath. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tingPaiSecondParentPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tingPaiSecondParentPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tingPaiSecondParentPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.useTingPaiMode. It requires a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_useTingPaiMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useTingPaiMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useTingPaiMode on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.isTingPai. It requires a Lua boolean, and the field is unchanged if the
	/// check fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isTingPai(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isTingPai = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isTingPai on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.secondCardNames. CheckObject requires slot 2 to be a List&lt;string&gt;
	/// object, and the assignment swaps the controller's list reference for that one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_secondCardNames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
			obj.secondCardNames = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index secondCardNames on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.cardObjs. It builds a Transform array from slot 2 with CheckObjectArray.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardObjs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.cardObjs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardObjs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.cardEulerAngles. Unlike the array and object setters, it reads slot 2 with
	/// ToVector3 rather than a Check call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cardEulerAngles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.cardEulerAngles = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cardEulerAngles on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.normalGetMahjongAnim. Slot 2 must pass the AnimationClip type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_normalGetMahjongAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.AnimationClip arg0 = (UnityEngine.AnimationClip)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.AnimationClip));
			obj.normalGetMahjongAnim = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normalGetMahjongAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateAnimation. Slot 2 must pass the Animation type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Animation));
			obj.operateAnimation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateAnimation on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateAnimationTransform. Slot 2 must hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateAnimationTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.operateAnimationTransform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateAnimationTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateVirtualParent. Slot 2 must hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.operateVirtualParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateParticle. Slot 2 must pass the ParticleSystem type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateParticle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.ParticleSystem));
			obj.operateParticle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateParticle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.xiaoHuVirtualParent. Slot 2 must hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_xiaoHuVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.xiaoHuVirtualParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index xiaoHuVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.leftArmAnim. It takes an Animation from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_leftArmAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Animation));
			obj.leftArmAnim = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index leftArmAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.rightArmAnim. It takes an Animation from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rightArmAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Animation));
			obj.rightArmAnim = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rightArmAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.xiaoHuAnimName. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_xiaoHuAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.xiaoHuAnimName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index xiaoHuAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateOffset. It builds a Vector3 array from slot 2, as set_cardPosition
	/// does.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
			obj.operateOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.upOffset. Like set_cardEulerAngles, it reads slot 2 with ToVector3 rather
	/// than a Check call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_upOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.upOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index upOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateParents. It builds a Transform array from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateParents(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.operateParents = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateParents on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.selectIndex. The number is truncated toward zero, so assigning 4.6 from Lua
	/// stores 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_selectIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.selectIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index selectIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.lastCardIndex. It stores a truncated integer from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lastCardIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lastCardIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lastCardIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateCardsCount. It stores a truncated integer; this count is a separate
	/// field from the operateCards list and is not derived from it here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateCardsCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.operateCardsCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateCardsCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.pengAnimName. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pengAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.pengAnimName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pengAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.huaParent. Slot 2 must hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.huaParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.huaTransform. It builds a Transform array from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.huaTransform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.huaPaiVirtualParent. Slot 2 must hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_huaPaiVirtualParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.huaPaiVirtualParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index huaPaiVirtualParent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.buHuaAnimName. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.buHuaAnimName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.buHuaAnim. Slot 2 must pass the Animation type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaAnim(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Animation));
			obj.buHuaAnim = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaAnim on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.buHuaParticle. Slot 2 must pass the ParticleSystem type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buHuaParticle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.ParticleSystem));
			obj.buHuaParticle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buHuaParticle on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.buGangAnimName. It takes a string from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buGangAnimName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.buGangAnimName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index buGangAnimName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.operateCards. CheckObject requires the exact nested List type, and the
	/// assignment replaces the controller's outer list reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_operateCards(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Transform>> arg0 = (System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Transform>>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Transform>>));
			obj.operateCards = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index operateCards on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.moveCardCoroutine. Slot 2 must hold a Coroutine object, and the stored
	/// handle is overwritten without touching any coroutine it referred to before.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_moveCardCoroutine(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			UnityEngine.Coroutine arg0 = (UnityEngine.Coroutine)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Coroutine));
			obj.moveCardCoroutine = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moveCardCoroutine on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ctrl.startQueue. It requires a Lua boolean and is the last accessor registered.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_startQueue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FZMahjongCardController obj = (FZMahjongCardController)o;
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.startQueue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startQueue on a nil value" : e.Message);
		}
	}
}
