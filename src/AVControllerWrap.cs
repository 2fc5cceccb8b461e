/// <summary>
/// Exposes AVController to Lua. Register declares the class with MonoBehaviour as its base and
/// binds nine methods, an equality operator and tostring, plus five variables as getter/setter
/// pairs. Each bound function reads its arguments from the Lua stack, with the target object in
/// slot 1 for instance calls. It then calls the matching AVController member, pushes any result and
/// returns how many values it pushed. Any .NET exception is caught and passed to toluaL_exception,
/// so it surfaces as a Lua error. Instance is static, while AVGUI, mediaPlayer, _URL and close are
/// read and written on the object in slot 1.
/// </summary>
public class AVControllerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table, and every RegFunction and RegVar below attaches to it until
		// EndClass, so any new binding must go between these two calls.
		L.BeginClass(typeof(AVController), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("isLiving", isLiving);
		L.RegFunction("CheckLevel", CheckLevel);
		L.RegFunction("AVStart", AVStart);
		L.RegFunction("AVStop", AVStop);
		L.RegFunction("SetAVURL", SetAVURL);
		L.RegFunction("SetAVUIPos", SetAVUIPos);
		L.RegFunction("AudioMode", AudioMode);
		L.RegFunction("SetVolume", SetVolume);
		L.RegFunction("SetRect", SetRect);
		// Binding __eq makes Lua's == on wrapped values use the op_Equality wrapper below rather
		// than plain userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads of and assignments to these names
		// go through the functions below.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("AVGUI", get_AVGUI, set_AVGUI);
		L.RegVar("mediaPlayer", get_mediaPlayer, set_mediaPlayer);
		L.RegVar("_URL", get__URL, set__URL);
		L.RegVar("close", get_close, set_close);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, so Lua can invoke it on ahead-of-time
	/// compiled platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isLiving(System.IntPtr L)
	{
		try
		{
			// The count of 1 is only the object itself, so Lua must call it with a colon, as in
			// av:isLiving(). Any extra argument raises an error before the method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			bool o = obj.isLiving();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one value, the pushed boolean, is the result.
			return 1;
		}
		catch (System.Exception e)
		{
			// Converts the exception into a Lua error, so it unwinds the Lua call instead of
			// escaping into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			bool o = obj.CheckLevel();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AVStart(System.IntPtr L)
	{
		try
		{
			// Three slots are expected: the object, a string in slot 2 and a boolean in slot 3.
			// CheckString and luaL_checkboolean raise a Lua error if either slot holds the wrong
			// type.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			bool o = obj.AVStart(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AVStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			obj.AVStop();
			// Returns 0 because AVStop has no result to hand back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAVURL(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetAVURL(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAVUIPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			// Lua numbers arrive as doubles and are narrowed to float, so values needing more
			// precision lose digits.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetAVUIPos(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AudioMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AudioMode(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVolume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetVolume(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			AVController obj = (AVController)LuaInterface.ToLua.CheckObject(L, 1, typeof(AVController));
			// Casting to int truncates toward zero, so a Lua value of 3.7 arrives as 3 and -3.7
			// arrives as -3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetRect(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so either side may be any wrapped value. If one side is
			// not a UnityEngine.Object, the cast throws and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, under which a destroyed object compares
			// equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// This is a static getter, so nothing is read from the stack and it works as
			// AVController.Instance without an instance at hand.
			LuaInterface.ToLua.Push(L, AVController.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AVGUI(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil receiver comes back as null and the cast of null succeeds, so the field read
			// on the next line throws. The catch then reports "attempt to index AVGUI on a nil
			// value" instead of a raw null-reference message.
			AVController obj = (AVController)o;
			UnityEngine.GameObject ret = obj.AVGUI;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AVGUI on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mediaPlayer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			RenderHeads.Media.AVProVideo.MediaPlayer ret = obj.mediaPlayer;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mediaPlayer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__URL(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			string ret = obj._URL;
			// The string goes onto the stack through lua_pushstring, unlike the Unity objects,
			// which use the generic Push.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _URL on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_close(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			UnityEngine.GameObject ret = obj.close;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index close on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Instance(System.IntPtr L)
	{
		try
		{
			// The new value is taken from slot 2, and slot 1 is not inspected. CheckUnityObject
			// raises an error if the value is not an AVController, and in that case Instance is
			// left unchanged.
			AVController arg0 = (AVController)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(AVController));
			AVController.Instance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AVGUI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			// Slot 2 must hold a GameObject. The check runs before the assignment, so a wrong type
			// leaves AVGUI unchanged.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.AVGUI = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AVGUI on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mediaPlayer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			RenderHeads.Media.AVProVideo.MediaPlayer arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer));
			obj.mediaPlayer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mediaPlayer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__URL(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			// CheckString requires a string in slot 2, so Lua cannot set _URL to a table or
			// boolean.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj._URL = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _URL on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_close(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AVController obj = (AVController)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.close = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index close on a nil value" : e.Message);
		}
	}
}
