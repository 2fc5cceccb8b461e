/// <summary>
/// Exposes MahjongCentralController to Lua scripts through the LuaInterface (ToLua) binding layer.
/// Register describes the class to a LuaState, binding five instance methods, an equality and a
/// tostring metamethod, and a getter/setter pair for each of thirteen public fields. Every callback
/// follows the same protocol: it reads self from stack slot 1 and any argument from slot 2, calls
/// into or touches the controller, and returns how many values it pushed back to Lua. Exceptions
/// never cross into native code; each callback catches them and hands them to toluaL_exception so
/// they reach the Lua caller as errors. Register must run on a LuaState before any Lua code indexes
/// these names.
/// </summary>
public class MahjongCentralControllerWrap
{
	public MahjongCentralControllerWrap()
	{
	}

	/// <summary>
	/// Must be called between the LuaState's own setup and the first script use; names registered
	/// here are the exact keys Lua code uses, so renaming a string breaks every script that calls
	/// it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Declaring UnityEngine.MonoBehaviour as the base lets Lua reach inherited members (e.g.
		// gameObject, transform) through the base class's wrapper, provided that base is also
		// registered.
		L.BeginClass(typeof(MahjongCentralController), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction maps a Lua-visible name to a static callback; the Lua name and the C#
		// method name are kept identical, including StopCoutdown's spelling.
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.Init));
		L.RegFunction("StartLighting", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.StartLighting));
		L.RegFunction("StopAll", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.StopAll));
		L.RegFunction("StartCountdown", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.StartCountdown));
		L.RegFunction("StopCoutdown", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.StopCoutdown));
		// Bound as the __eq metamethod, so Lua's a == b on two controller userdata runs
		// op_Equality; Lua only consults __eq when both operands are userdata (or tables) that are
		// not already the same value.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.op_Equality));
		// Uses the shared ToLua tostring helper rather than a class-specific one, so
		// print(controller) shows whatever that helper produces for any object.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one field name; reading controller.textTexutres
		// in Lua calls the getter, assigning to it calls the setter.
		L.RegVar("textTexutres", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_textTexutres), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_textTexutres));
		L.RegVar("textRenders", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_textRenders), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_textRenders));
		L.RegVar("centerTextObjs", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerTextObjs), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerTextObjs));
		L.RegVar("centerBgObjs", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerBgObjs), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerBgObjs));
		L.RegVar("centerFlashObjs", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerFlashObjs), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerFlashObjs));
		L.RegVar("centerTextMats", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerTextMats), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerTextMats));
		L.RegVar("centerLightingBarMats", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerLightingBarMats), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerLightingBarMats));
		L.RegVar("centerLightingMats", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_centerLightingMats), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_centerLightingMats));
		L.RegVar("countdownRenderers", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_countdownRenderers), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_countdownRenderers));
		L.RegVar("whiteClear", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_whiteClear), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_whiteClear));
		L.RegVar("lightingColor", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get_lightingColor), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set_lightingColor));
		// _dongIndex is exposed as a plain field as well, so Lua can change it directly without
		// going through Init.
		L.RegVar("_dongIndex", new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.get__dongIndex), new LuaInterface.LuaCSFunction(MahjongCentralControllerWrap.set__dongIndex));
		// Closes the class table opened by BeginClass; every RegFunction/RegVar must sit between
		// the two calls.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets the method be handed to native Lua as a function
	/// pointer on ahead-of-time compiled platforms; every callback below carries it for the same
	/// reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		int result;
		try
		{
			// The count includes self: a Lua colon call such as ctrl:Init(3) pushes ctrl at slot 1
			// and 3 at slot 2, so exactly 2 is required and ctrl.Init(3) (no self) fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies slot 1 really is a MahjongCentralController and raises a Lua
			// error otherwise, unlike the field accessors, which cast without a prior check.
			MahjongCentralController mahjongCentralController = (MahjongCentralController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCentralController));
			// luaL_checknumber yields a double and the cast truncates toward zero, so Init(2.9)
			// passes 2 and Init(-1.5) passes -1; a non-number argument raises a Lua error instead.
			int dongIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralController.Init(dongIndex);
			// Returning 0 tells Lua the call produced no results, so local r = ctrl:Init(1) leaves
			// r nil.
			result = 0;
		}
		catch (System.Exception e)
		{
			// Any exception thrown by the controller method itself also lands here and is reported
			// to the Lua caller; no C# exception is allowed to unwind past this native boundary.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StartLighting(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCentralController));
			// Same truncating conversion as in Init: StartLighting(1.7) lights with index 1.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralController.StartLighting(index);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopAll(System.IntPtr L)
	{
		int result;
		try
		{
			// StopAll takes no arguments, so only self is counted.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCentralController));
			mahjongCentralController.StopAll();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StartCountdown(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCentralController));
			// A fractional countdown is truncated before reaching the controller, e.g.
			// StartCountdown(10.9) starts from 10.
			int countdown = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralController.StartCountdown(countdown);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopCoutdown(System.IntPtr L)
	{
		int result;
		try
		{
			// Lua calls this under the name StopCoutdown, matching the C# method it forwards to.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)LuaInterface.ToLua.CheckObject(L, 1, typeof(MahjongCentralController));
			mahjongCentralController.StopCoutdown();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so comparing with a non-UnityEngine.Object value throws
			// InvalidCastException and surfaces as a Lua error rather than returning false.
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a controller whose underlying Unity
			// object has been destroyed compares equal to a nil-backed object even though the C#
			// reference still exists.
			bool b = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// One boolean is left on the stack, which Lua uses as the result of the == expression.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_textTexutres(System.IntPtr L)
	{
		// Declared outside the try block so the catch handler can tell a nil self apart from other
		// failures.
		object obj = null;
		int result;
		try
		{
			// Getters take self via ToObject without checking its type; a wrong type fails at the
			// cast below, while nil yields null and fails at the field read.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// The field value is pushed as-is; a null array reaches Lua as nil.
			UnityEngine.Sprite[] array = mahjongCentralController.textTexutres;
			LuaInterface.ToLua.Push(L, array);
			// One value is pushed, which becomes the result of the Lua field read.
			result = 1;
		}
		catch (System.Exception e)
		{
			// When self was nil the message is replaced with one naming the field, e.g. reading
			// x.textTexutres with x nil reports "attempt to index textTexutres on a nil value";
			// any other failure keeps the exception's own message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index textTexutres on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_textRenders(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Same pattern as the textTexutres getter; only the field and its element type
			// (MeshRenderer) differ.
			UnityEngine.MeshRenderer[] array = mahjongCentralController.textRenders;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index textRenders on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerTextObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// centerTextObjs, centerBgObjs and centerFlashObjs are all Transform arrays and are
			// read through identical getters.
			UnityEngine.Transform[] array = mahjongCentralController.centerTextObjs;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerTextObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerBgObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Transform[] array = mahjongCentralController.centerBgObjs;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerBgObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerFlashObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Transform[] array = mahjongCentralController.centerFlashObjs;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerFlashObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerTextMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// The three material arrays (text, lighting bar, lighting) are handled by three
			// getters that differ only in the field they read.
			UnityEngine.Material[] array = mahjongCentralController.centerTextMats;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerTextMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerLightingBarMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Material[] array = mahjongCentralController.centerLightingBarMats;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerLightingBarMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centerLightingMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Material[] array = mahjongCentralController.centerLightingMats;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerLightingMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_countdownRenderers(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// countdownRenderers holds SpriteRenderer elements, so Push here takes a
			// SpriteRenderer array.
			UnityEngine.SpriteRenderer[] array = mahjongCentralController.countdownRenderers;
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index countdownRenderers on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_whiteClear(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Color is a struct, so Lua receives the value of the field at this moment; changing
			// the returned color in Lua does not change the controller until it is assigned back
			// through the setter.
			UnityEngine.Color whiteClear = mahjongCentralController.whiteClear;
			LuaInterface.ToLua.Push(L, whiteClear);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index whiteClear on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lightingColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Same value semantics as whiteClear: to alter lightingColor, Lua must assign a whole
			// new color through set_lightingColor.
			UnityEngine.Color lightingColor = mahjongCentralController.lightingColor;
			LuaInterface.ToLua.Push(L, lightingColor);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index lightingColor on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__dongIndex(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			int _dongIndex = mahjongCentralController._dongIndex;
			// Pushed as a Lua integer, so Lua sees a whole number even though the setter accepts
			// any number.
			LuaInterface.LuaDLL.lua_pushinteger(L, _dongIndex);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _dongIndex on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Setters receive the table as self in slot 1 and the assigned value in slot 2; they do not
	/// call CheckArgsCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_textTexutres(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// CheckObjectArray converts the Lua value in slot 2 into a Sprite array and raises an
			// error if it cannot, so a wrong-typed assignment leaves the field unchanged.
			UnityEngine.Sprite[] textTexutres = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			mahjongCentralController.textTexutres = textTexutres;
			// A setter returns no values, since Lua field assignment expects none.
			result = 0;
		}
		catch (System.Exception e)
		{
			// As in the getters, a nil self yields a field-specific message; an unconvertible
			// value keeps the conversion error's own message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index textTexutres on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_textRenders(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Elements must convert to MeshRenderer; the rest of the setter matches
			// set_textTexutres.
			UnityEngine.MeshRenderer[] textRenders = LuaInterface.ToLua.CheckObjectArray<UnityEngine.MeshRenderer>(L, 2);
			mahjongCentralController.textRenders = textRenders;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index textRenders on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerTextObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// The Transform-array setters for centerTextObjs, centerBgObjs and centerFlashObjs
			// share one shape and differ only in the target field.
			UnityEngine.Transform[] centerTextObjs = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			mahjongCentralController.centerTextObjs = centerTextObjs;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerTextObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerBgObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Transform[] centerBgObjs = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			mahjongCentralController.centerBgObjs = centerBgObjs;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerBgObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerFlashObjs(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Transform[] centerFlashObjs = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			mahjongCentralController.centerFlashObjs = centerFlashObjs;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerFlashObjs on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerTextMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// The three Material-array setters convert with CheckObjectArray<Material> and replace
			// the whole field; assigning an array never merges with the previous contents.
			UnityEngine.Material[] centerTextMats = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Material>(L, 2);
			mahjongCentralController.centerTextMats = centerTextMats;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerTextMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerLightingBarMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Material[] centerLightingBarMats = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Material>(L, 2);
			mahjongCentralController.centerLightingBarMats = centerLightingBarMats;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerLightingBarMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centerLightingMats(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			UnityEngine.Material[] centerLightingMats = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Material>(L, 2);
			mahjongCentralController.centerLightingMats = centerLightingMats;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index centerLightingMats on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_countdownRenderers(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Replaces the whole countdownRenderers array with the converted SpriteRenderer array
			// from slot 2.
			UnityEngine.SpriteRenderer[] countdownRenderers = LuaInterface.ToLua.CheckObjectArray<UnityEngine.SpriteRenderer>(L, 2);
			mahjongCentralController.countdownRenderers = countdownRenderers;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index countdownRenderers on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_whiteClear(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Unlike the array setters, this reads the color with ToColor rather than a Check*
			// function, and the resulting struct is stored by value.
			UnityEngine.Color whiteClear = LuaInterface.ToLua.ToColor(L, 2);
			mahjongCentralController.whiteClear = whiteClear;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index whiteClear on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lightingColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Stored by value like whiteClear, so later changes to the Lua color do not affect the
			// controller until assigned again.
			UnityEngine.Color lightingColor = LuaInterface.ToLua.ToColor(L, 2);
			mahjongCentralController.lightingColor = lightingColor;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index lightingColor on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__dongIndex(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			MahjongCentralController mahjongCentralController = (MahjongCentralController)obj;
			// Truncates toward zero like Init, so ctrl._dongIndex = 3.8 stores 3; writing here
			// bypasses whatever Init does with the same value.
			int _dongIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			mahjongCentralController._dongIndex = _dongIndex;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _dongIndex on a nil value" : e.Message);
		}
		return result;
	}
}
