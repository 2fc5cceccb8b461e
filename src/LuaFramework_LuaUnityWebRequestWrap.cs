/*
 * Binds LuaFramework.LuaUnityWebRequest into a Lua state. Register declares the class and maps
 * each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, calls the matching member on the request and pushes any result back. Every instance
 * method and property expects the request in slot 1, so Lua calls them with a colon and every
 * checked argument count includes that slot. Each callback catches C# exceptions and hands them to
 * Lua as errors. Register must run on a state before Lua code uses the class.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.LuaUnityWebRequest to Lua. A request is single-use: once a callback has run,
/// the request is disposed and its Lua functions released.
/// </summary>
public class LuaFramework_LuaUnityWebRequestWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar between
	/// them lands on this class's Lua table; a registration placed after EndClass would not.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaUnityWebRequest), typeof(System.Object), null);
		L.RegFunction("RegisterAudioCallback", RegisterAudioCallback);
		L.RegFunction("RegisterTextCallback", RegisterTextCallback);
		L.RegFunction("RegisterTextureCallback", RegisterTextureCallback);
		L.RegFunction("RegisterBufferCallback", RegisterBufferCallback);
		L.RegFunction("StartService", StartService);
		L.RegFunction("AddUploadData", AddUploadData);
		L.RegFunction("AddRequestHeader", AddRequestHeader);
		L.RegFunction("Abort", Abort);
		L.RegFunction("CreateGet", CreateGet);
		L.RegFunction("CreatePost", CreatePost);
		L.RegFunction("CreatePostOnly", CreatePostOnly);
		L.RegFunction("AddStringFormData", AddStringFormData);
		L.RegFunction("AddIntFormData", AddIntFormData);
		L.RegFunction("AddBinaryData", AddBinaryData);
		L.RegFunction("AddStringFormDataByEncoding", AddStringFormDataByEncoding);
		L.RegFunction("OnlyBuildFormData", OnlyBuildFormData);
		L.RegFunction("BuildFormData", BuildFormData);
		L.RegFunction("Dispose", Dispose);
		// New is the Lua-side constructor, so Lua builds a request with
		// LuaUnityWebRequest.New(...) and gets the userdata that the constructor callback pushes.
		L.RegFunction("New", _CreateLuaFramework_LuaUnityWebRequest);
		// The __tostring metamethod lets Lua's tostring() print the object through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so Lua reads and writes req.id and
		// req.customTimeOut as fields rather than calling methods.
		L.RegVar("id", get_id, set_id);
		L.RegVar("customTimeOut", get_customTimeOut, set_customTimeOut);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call these static methods on AOT builds. Each callback returns
	/// the number of values it pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_LuaUnityWebRequest(IntPtr L)
	{
		// Every path inside the try returns the number of values left on the Lua stack, which Lua
		// takes as the call's results.
		try
		{
			// The three constructors take two, three and five arguments, so the count alone picks
			// one. The two-argument one makes no request yet: CreatePostOnly comes first.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// CheckUnityObject checks slot 1 against MonoBehaviour; a value of another type
				// raises a Lua error before any request is built.
				UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				LuaFramework.LuaUnityWebRequest obj = new LuaFramework.LuaUnityWebRequest(arg0, arg1);
				// PushObject hands the new C# object to Lua as userdata, and returning 1 tells Lua
				// that one value sits on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
				System.String arg1 = ToLua.CheckString(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				LuaFramework.LuaUnityWebRequest obj = new LuaFramework.LuaUnityWebRequest(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
				// The cast truncates toward zero, so 3.9 from Lua becomes 3.
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
				LuaFramework.LuaUnityWebRequest obj = new LuaFramework.LuaUnityWebRequest(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count, such as 4, ends here. luaL_throw raises the error in Lua, and
				// the callback returns whatever it returns.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.LuaUnityWebRequest.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the checks or from the constructor are caught here so they don't
			// unwind through native Lua frames; toluaL_exception turns them into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RegisterAudioCallback(IntPtr L)
	{
		try
		{
			// The audio type is the number of a UnityEngine.AudioType, e.g. 20 for WAV.
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 must be the request itself. With a dot call it would be missing, and the
			// count check above would already fail with one slot too few.
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// The number is truncated, so a value of 20.0 and one of 20.9 both reach the request
			// as 20.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.RegisterAudioCallback(arg0, arg1);
			// The call pushes nothing, so the callback returns 0 and Lua gets no result.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RegisterTextCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			// CheckLuaFunction takes slot 2 only if it holds a Lua function; a nil or a table
			// raises an error instead of registering nothing.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterTextCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RegisterTextureCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// luaL_checkboolean reads slot 3 as a boolean and raises an error when it doesn't hold
			// one.
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.RegisterTextureCallback(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RegisterBufferCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterBufferCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartService(IntPtr L)
	{
		try
		{
			// Only the request is allowed on the stack, so the call is req:StartService() with no
			// further arguments.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			obj.StartService();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddUploadData(IntPtr L)
	{
		try
		{
			// The bytes are a Lua string's, taken as they are.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.AddUploadData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddRequestHeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			// Header name and value arrive as Lua strings in slots 2 and 3, in that order.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddRequestHeader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Abort(IntPtr L)
	{
		try
		{
			// Abort takes no argument beyond the request; an extra argument raises an error here.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			obj.Abort();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CreateGet(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Both strings go straight to the request. Nothing comes back, so Lua keeps using the
			// request it already holds.
			obj.CreateGet(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CreatePost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.CreatePost(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CreatePostOnly(IntPtr L)
	{
		try
		{
			// Unlike CreateGet and CreatePost, this call takes a single string, so the count is 2
			// with the request.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.CreatePostOnly(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddStringFormData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.AddStringFormData(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddIntFormData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			// The value is truncated toward zero before it is stored as a form field, so 5.7 is
			// added as 5.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddIntFormData(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddBinaryData(IntPtr L)
	{
		try
		{
			// The file's contents are a Lua string's bytes.
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.String arg3 = ToLua.CheckString(L, 5);
			// Slots 2 to 5 map in order to the four parameters: a string, the byte buffer and two
			// strings.
			obj.AddBinaryData(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddStringFormDataByEncoding(IntPtr L)
	{
		try
		{
			// Four slots give (name, value, codepage), five give (name, value, defaultCodePage,
			// codepage).
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				// The number in slot 4 is truncated to an int before it is passed on.
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.AddStringFormDataByEncoding(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.AddStringFormDataByEncoding(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Three or six slots end here with a Lua error, before any form data is added.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.LuaUnityWebRequest.AddStringFormDataByEncoding");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnlyBuildFormData(IntPtr L)
	{
		try
		{
			// The request alone is allowed on the stack.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			obj.OnlyBuildFormData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int BuildFormData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			obj.BuildFormData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// The request must still be in slot 1; the Lua userdata stays alive after the call.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaUnityWebRequest));
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell a nil receiver from other
		// failures.
		object o = null;

		try
		{
			// ToObject, unlike CheckObject, checks no type. A nil receiver gives null, the field
			// read throws, and the catch swaps in the nil-index message. A receiver of another
			// type fails the cast and keeps the cast's own message.
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)o;
			System.Int32 ret = obj.id;
			// The id goes back to Lua as an integer, and 1 is the count of pushed values.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_customTimeOut(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)o;
			System.Int32 ret = obj.customTimeOut;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index customTimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)o;
			// A fractional value is truncated, so setting 7.5 stores 7.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_customTimeOut(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaUnityWebRequest obj = (LuaFramework.LuaUnityWebRequest)o;
			// Whole seconds; read when the request starts.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.customTimeOut = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index customTimeOut on a nil value" : e.Message);
		}
	}
}
