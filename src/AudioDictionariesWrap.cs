/*
 * Binds AudioDictionaries to a tolua LuaState as a class whose base is MonoBehaviour. Method
 * callbacks require an exact argument count and a checked instance in slot 1, then forward the
 * call. Each property uses a getter and setter pair that reads slot 1 without a type check and
 * reports a nil instance by the field's name. Every callback has one exit through result, which
 * holds either the number of values pushed for Lua or what toluaL_exception returns after an
 * exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes AudioDictionaries to Lua: play and stop by clip name, the source lookup, both volume
/// setters and the tag and preference names. The clip and source arrays and the dictionary are not
/// bound.
/// </summary>
public class AudioDictionariesWrap
{
	public AudioDictionariesWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base links this class table to that type's binding in
		// tolua's class hierarchy.
		L.BeginClass(typeof(AudioDictionaries), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Play", new LuaCSFunction(Play));
		L.RegFunction("Stop", new LuaCSFunction(Stop));
		L.RegFunction("GetAudioSource", new LuaCSFunction(GetAudioSource));
		L.RegFunction("SetBGMVolume", new LuaCSFunction(SetBGMVolume));
		L.RegFunction("SetAudioVolume", new LuaCSFunction(SetAudioVolume));
		// With __eq registered, a comparison with == between two bound instances in Lua goes
		// through op_Equality below.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so reading audio.bgmTag calls get_bgmTag and
		// assigning to it calls set_bgmTag.
		L.RegVar("bgmTag", new LuaCSFunction(get_bgmTag), new LuaCSFunction(set_bgmTag));
		L.RegVar("audioTag", new LuaCSFunction(get_audioTag), new LuaCSFunction(set_audioTag));
		L.RegVar("bgmPlayerPrefs", new LuaCSFunction(get_bgmPlayerPrefs), new LuaCSFunction(set_bgmPlayerPrefs));
		L.RegVar("audioPlayerPrefs", new LuaCSFunction(get_audioPlayerPrefs), new LuaCSFunction(set_audioPlayerPrefs));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the instance and the clip name.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject validates slot 1 against AudioDictionaries before the cast.
			AudioDictionaries audioDictionaries = (AudioDictionaries)ToLua.CheckObject(L, 1, typeof(AudioDictionaries));
			string clipName = ToLua.CheckString(L, 2);
			audioDictionaries.Play(clipName);
			// Play gives nothing back to Lua, so no values are pushed.
			result = 0;
		}
		catch (Exception exception)
		{
			// The exception becomes a Lua error, and result carries toluaL_exception's return
			// value out through the single return.
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioDictionaries audioDictionaries = (AudioDictionaries)ToLua.CheckObject(L, 1, typeof(AudioDictionaries));
			string clipName = ToLua.CheckString(L, 2);
			audioDictionaries.Stop(clipName);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAudioSource(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioDictionaries audioDictionaries = (AudioDictionaries)ToLua.CheckObject(L, 1, typeof(AudioDictionaries));
			string clipName = ToLua.CheckString(L, 2);
			// An unknown name gives null, which Lua receives as nil.
			UnityEngine.AudioSource audioSource = audioDictionaries.GetAudioSource(clipName);
			// ToLua.Push puts the AudioSource on the stack, and a result of 1 tells Lua that one
			// value is returned.
			ToLua.Push(L, audioSource);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBGMVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioDictionaries audioDictionaries = (AudioDictionaries)ToLua.CheckObject(L, 1, typeof(AudioDictionaries));
			// Lua numbers are doubles, narrowed to float here.
			float newVolume = (float)LuaDLL.luaL_checknumber(L, 2);
			audioDictionaries.SetBGMVolume(newVolume);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAudioVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioDictionaries audioDictionaries = (AudioDictionaries)ToLua.CheckObject(L, 1, typeof(AudioDictionaries));
			// A value such as 0.1 narrows to the nearest float, about 0.100000001, before it
			// reaches SetAudioVolume.
			float newVolume = (float)LuaDLL.luaL_checknumber(L, 2);
			audioDictionaries.SetAudioVolume(newVolume);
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
			// ToObject does no type check here. A value that is not a UnityEngine.Object makes the
			// cast throw InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == for UnityEngine.Object, so a destroyed object
			// compares equal to null, not by reference alone.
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
	private static int get_bgmTag(IntPtr L)
	{
		// Declared outside the try so a nil instance gets an index-on-nil message.
		object obj = null;
		int result;
		try
		{
			// ToObject takes slot 1 without a type check, so a value of another type fails in the
			// cast on the next line instead.
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string bgmTag = audioDictionaries.bgmTag;
			LuaDLL.lua_pushstring(L, bgmTag);
			result = 1;
		}
		catch (Exception exception)
		{
			// Because obj is set before the cast, a value that was found but failed, such as one
			// of the wrong type, keeps the exception's own message. Only a nil slot 1 gets this
			// fixed text naming the field.
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index bgmTag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioTag(IntPtr L)
	{
		// The getter repeats get_bgmTag with a different field, and the nil message names that
		// field.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string audioTag = audioDictionaries.audioTag;
			LuaDLL.lua_pushstring(L, audioTag);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index audioTag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bgmPlayerPrefs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string bgmPlayerPrefs = audioDictionaries.bgmPlayerPrefs;
			LuaDLL.lua_pushstring(L, bgmPlayerPrefs);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index bgmPlayerPrefs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioPlayerPrefs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string audioPlayerPrefs = audioDictionaries.audioPlayerPrefs;
			LuaDLL.lua_pushstring(L, audioPlayerPrefs);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index audioPlayerPrefs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bgmTag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// A setter reads the instance from slot 1 and the new value from slot 2, and returns 0
			// because an assignment yields nothing to Lua.
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string bgmTag = ToLua.CheckString(L, 2);
			audioDictionaries.bgmTag = bgmTag;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index bgmTag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioTag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string audioTag = ToLua.CheckString(L, 2);
			audioDictionaries.audioTag = audioTag;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index audioTag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bgmPlayerPrefs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string bgmPlayerPrefs = ToLua.CheckString(L, 2);
			audioDictionaries.bgmPlayerPrefs = bgmPlayerPrefs;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index bgmPlayerPrefs on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioPlayerPrefs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioDictionaries audioDictionaries = (AudioDictionaries)obj;
			string audioPlayerPrefs = ToLua.CheckString(L, 2);
			audioDictionaries.audioPlayerPrefs = audioPlayerPrefs;
			result = 0;
		}
		catch (Exception exception)
		{
			// With a nil instance, CheckString still runs first. The NullReferenceException only
			// comes at the assignment, and the catch then maps it to the nil text for
			// audioPlayerPrefs.
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index audioPlayerPrefs on a nil value");
		}
		return result;
	}
}
