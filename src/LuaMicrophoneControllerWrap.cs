/*
 * Exposes a microphone controller (a MonoBehaviour subclass) to Lua through the tolua runtime, so
 * scripts can record, play back, read clip data and set volume on it. Register must run against a
 * LuaState first; it builds the Lua class table and binds each static callback below as a method,
 * a metamethod, or a field getter/setter pair. When Lua makes a call, the callback reads its
 * arguments from the Lua stack at L. It forwards them to the controller instance at stack index 1,
 * pushes any result, and returns how many values it pushed. A thrown managed exception is turned
 * into a Lua error rather than escaping into native code.
 */
using LuaInterface;
using System;
using UnityEngine;

/// <summary>
/// Holds only static callbacks and the registration routine and keeps no state of its own, so each
/// call finds its target object again on the Lua stack.
/// </summary>
public class LuaMicrophoneControllerWrap
{
	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback that native Lua code can call
	/// through a function pointer, which ahead-of-time compiled builds require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// The returned int is the number of results left on the Lua stack; it is 0 here because
		// the controller's Init returns nothing.
		int result;
		try
		{
			// The count includes the receiver, so obj:Init() passes exactly 1 argument; calling
			// obj.Init() without self, or adding arguments, raises a Lua error before anything
			// runs.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects anything at index 1 that is not a controller, so the cast after
			// it does not see an unrelated type.
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			luaMicrophoneController.Init();
			result = 0;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error so it does not unwind through native Lua
			// frames; its return value becomes this callback's result.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// The controller's boolean is pushed as a Lua boolean, and result 1 tells Lua one
			// value is waiting, so a script can write local ok = obj:StartRecord().
			bool b = luaMicrophoneController.StartRecord();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseClip(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Nothing is pushed, so the Lua call yields no values.
			luaMicrophoneController.ReleaseClip();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAudioClip(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments: the receiver at index 1 and the clip at index 2.
			ToLua.CheckArgsCount(L, 2);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Index 2 is read with the Unity-object checker and must be an AudioClip; any other
			// value raises a Lua error before the controller is touched.
			AudioClip clip = (AudioClip)ToLua.CheckUnityObject(L, 2, typeof(AudioClip));
			luaMicrophoneController.PlayAudioClip(clip);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAudio(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Like Init, this forwards with no arguments beyond the receiver and returns nothing
			// to Lua.
			luaMicrophoneController.StopAudio();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Stops recording on the controller and returns nothing; the recorded data is read
			// afterwards through the getters below.
			luaMicrophoneController.StopRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayRecord(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Plays back on the controller and returns nothing to Lua; whether a recording exists
			// is left to the controller.
			luaMicrophoneController.PlayRecord();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFloatClipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// The float array comes straight from the controller; this wrapper neither copies nor
			// checks it.
			float[] array = luaMicrophoneController.GetFloatClipData();
			// The cast to Array selects the ToLua.Push overload that takes an Array, rather than
			// the one for a plain object.
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Returns the controller's byte form of the clip and pushes it with the same Array
			// overload as the float variant above.
			byte[] array = luaMicrophoneController.GetClipData();
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConvertData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Same shape as GetClipData: one byte array handed back to Lua as a single result.
			byte[] array = luaMicrophoneController.GetConvertData();
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterRecordProgress(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments: receiver, callback function, and an extra value kept with it.
			ToLua.CheckArgsCount(L, 3);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Index 2 must be a Lua function; a number, table or string raises a Lua error here.
			LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
			// ToVarObject accepts any Lua value at index 3 and converts it to a managed object;
			// the controller also exposes _onRecordProgress and _recordParam as fields registered
			// below.
			object param = ToLua.ToVarObject(L, 3);
			luaMicrophoneController.RegisterRecordProgress(callback, param);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterPlayProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Mirrors RegisterRecordProgress for playback: a required function at index 2 and any
			// value at index 3, matching the _onPlayProgress and _playParam fields.
			LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
			object param = ToLua.ToVarObject(L, 3);
			luaMicrophoneController.RegisterPlayProgress(callback, param);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayClipData(IntPtr L)
	{
		int result;
		try
		{
			// Six arguments: the receiver, a sample array, and four integer settings in the order
			// channel, sample rate, per-channel samples, maximum length.
			ToLua.CheckArgsCount(L, 6);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Reads the array at index 2 as float elements before passing it on.
			float[] clipData = ToLua.CheckNumberArray<float>(L, 2);
			// The (int) casts truncate Lua numbers toward zero: a channel of 2.9 becomes 2 and a
			// sample rate of 44100.5 becomes 44100. Scripts should pass whole numbers.
			int channel = (int)LuaDLL.luaL_checknumber(L, 3);
			int sampleRate = (int)LuaDLL.luaL_checknumber(L, 4);
			int channelSample = (int)LuaDLL.luaL_checknumber(L, 5);
			int maxLength = (int)LuaDLL.luaL_checknumber(L, 6);
			luaMicrophoneController.PlayClipData(clipData, channel, sampleRate, channelSample, maxLength);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// luaL_checknumber returns a double, which is narrowed to float; a non-number at index
			// 2 raises a Lua error.
			float pctVolume = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMicrophoneController.SetVolume(pctVolume);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVolumeFromPlayPrefs(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// CheckString requires a string at index 2; the key is passed unchanged to the
			// controller.
			string key = ToLua.CheckString(L, 2);
			luaMicrophoneController.SetVolumeFromPlayPrefs(key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPlaying(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Same pattern as StartRecord: the boolean result is pushed, and one return value is
			// reported.
			bool value = luaMicrophoneController.IsPlaying();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayConvertClipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// CheckByteBuffer reads index 2 as a byte array for the controller.
			byte[] clipData = ToLua.CheckByteBuffer(L, 2);
			luaMicrophoneController.PlayConvertClipData(clipData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayClipFromOther(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// The second argument is checked as a Unity object of the controller type and handed
			// to the first controller. Nothing here compares the two, so the same object may be
			// passed twice.
			LuaMicrophoneController other = (LuaMicrophoneController)ToLua.CheckUnityObject(L, 2, typeof(LuaMicrophoneController));
			luaMicrophoneController.PlayClipFromOther(other);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveAudio(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			// Forwards with no arguments and returns nothing to Lua; any file name the controller
			// uses is exposed separately as saveFileName.
			luaMicrophoneController.SaveAudio();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClip(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			AudioClip audioClip = luaMicrophoneController.GetClip();
			// Pushes the controller's AudioClip as a single Unity-object result.
			ToLua.Push(L, audioClip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWAVBytes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)ToLua.CheckObject(L, 1, typeof(LuaMicrophoneController));
			byte[] array = luaMicrophoneController.GetWAVBytes();
			// One byte array result, pushed through the Array overload like the other byte
			// getters.
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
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
			// ToObject performs no type check. A nil operand gives null, and a value that is not a
			// UnityEngine.Object makes the cast throw, which becomes a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so two handles to the same engine object
			// are equal, and a destroyed object compares equal to null.
			bool value = lhs == rhs;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isInited(IntPtr L)
	{
		int result;
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		object o = null;
		try
		{
			// Getters use ToObject instead of CheckObject. A nil receiver yields null, and reading
			// the field then throws a NullReferenceException.
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			bool isInited = luaMicrophoneController.isInited;
			LuaDLL.lua_pushboolean(L, isInited);
			result = 1;
		}
		catch (Exception e)
		{
			// With a null receiver the error is reworded to name the field being indexed.
			// Otherwise the exception's own message is kept, for example an invalid cast when
			// index 1 holds another type.
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index isInited on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsMicrophoneActive(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Same pattern as isInited: read the field, push it as a Lua boolean, report one
			// result.
			bool isMicrophoneActive = luaMicrophoneController.IsMicrophoneActive;
			LuaDLL.lua_pushboolean(L, isMicrophoneActive);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index IsMicrophoneActive on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_frequency(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			int frequency = luaMicrophoneController.frequency;
			// Integer fields are pushed with lua_pushinteger, so Lua receives a whole number.
			LuaDLL.lua_pushinteger(L, frequency);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index frequency on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxClipLength(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Same as frequency: an int field pushed as a Lua integer, with the nil-receiver
			// message naming maxClipLength.
			int maxClipLength = luaMicrophoneController.maxClipLength;
			LuaDLL.lua_pushinteger(L, maxClipLength);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index maxClipLength on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lastPosition(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Reads lastPosition as it stands on the controller; nothing here updates it.
			int lastPosition = luaMicrophoneController.lastPosition;
			LuaDLL.lua_pushinteger(L, lastPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index lastPosition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_saveFileName(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			string saveFileName = luaMicrophoneController.saveFileName;
			// The file name is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, saveFileName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index saveFileName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__onRecordProgress(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			LuaFunction _onRecordProgress = luaMicrophoneController._onRecordProgress;
			// Hands back the stored LuaFunction, the same kind of value that
			// RegisterRecordProgress and the setter below accept.
			ToLua.Push(L, _onRecordProgress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _onRecordProgress on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__recordParam(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			object _recordParam = luaMicrophoneController._recordParam;
			// ToLua.Push on an object chooses its Lua form from the value's runtime type, so
			// whatever was stored through ToVarObject comes back in that form.
			ToLua.Push(L, _recordParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _recordParam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__onPlayProgress(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			LuaFunction _onPlayProgress = luaMicrophoneController._onPlayProgress;
			// Playback counterpart of _onRecordProgress, pushed the same way.
			ToLua.Push(L, _onPlayProgress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _onPlayProgress on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__playParam(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			object _playParam = luaMicrophoneController._playParam;
			// Playback counterpart of _recordParam; the stored value is pushed by its runtime
			// type.
			ToLua.Push(L, _playParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _playParam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audio(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// The controller's AudioSource is pushed as a Unity object; the field has a getter
			// only, registered read-only below.
			AudioSource audio = luaMicrophoneController.audio;
			ToLua.Push(L, audio);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index audio on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isInited(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			// Setters do not call CheckArgsCount; they take the receiver from index 1 and the new
			// value from index 2.
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// luaL_checkboolean requires a real boolean at index 2; a number or nil raises a Lua
			// error instead of being coerced.
			bool isInited = LuaDLL.luaL_checkboolean(L, 2);
			luaMicrophoneController.isInited = isInited;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index isInited on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsMicrophoneActive(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Overwrites the controller's IsMicrophoneActive flag directly.
			bool isMicrophoneActive = LuaDLL.luaL_checkboolean(L, 2);
			luaMicrophoneController.IsMicrophoneActive = isMicrophoneActive;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index IsMicrophoneActive on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_frequency(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// The value is truncated toward zero by the cast, so assigning 16000.7 from Lua stores
			// 16000.
			int frequency = (int)LuaDLL.luaL_checknumber(L, 2);
			luaMicrophoneController.frequency = frequency;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index frequency on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxClipLength(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Truncated like frequency: 10.9 stores 10.
			int maxClipLength = (int)LuaDLL.luaL_checknumber(L, 2);
			luaMicrophoneController.maxClipLength = maxClipLength;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index maxClipLength on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lastPosition(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Writes lastPosition directly, truncating fractional values toward zero.
			int lastPosition = (int)LuaDLL.luaL_checknumber(L, 2);
			luaMicrophoneController.lastPosition = lastPosition;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index lastPosition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_saveFileName(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// CheckString requires a string at index 2; nil or a table raises a Lua error.
			string saveFileName = ToLua.CheckString(L, 2);
			luaMicrophoneController.saveFileName = saveFileName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index saveFileName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__onRecordProgress(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// The new value must be a Lua function, the same check RegisterRecordProgress applies
			// to its callback.
			LuaFunction _onRecordProgress = ToLua.CheckLuaFunction(L, 2);
			luaMicrophoneController._onRecordProgress = _onRecordProgress;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _onRecordProgress on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__recordParam(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Any Lua value is accepted and converted with ToVarObject, matching the third
			// argument of RegisterRecordProgress.
			object _recordParam = ToLua.ToVarObject(L, 2);
			luaMicrophoneController._recordParam = _recordParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _recordParam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__onPlayProgress(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Requires a Lua function at index 2, as RegisterPlayProgress does.
			LuaFunction _onPlayProgress = ToLua.CheckLuaFunction(L, 2);
			luaMicrophoneController._onPlayProgress = _onPlayProgress;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _onPlayProgress on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__playParam(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaMicrophoneController luaMicrophoneController = (LuaMicrophoneController)o;
			// Accepts any Lua value for the playback parameter, converted with ToVarObject.
			object _playParam = ToLua.ToVarObject(L, 2);
			luaMicrophoneController._playParam = _playParam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index _playParam on a nil value");
		}
		return result;
	}

	public static void Register(LuaState L)
	{
		// BeginClass opens the class table, naming MonoBehaviour as its base, and must come before
		// every RegFunction and RegVar call here.
		L.BeginClass(typeof(LuaMicrophoneController), typeof(MonoBehaviour), null);
		// Each RegFunction binds a Lua-visible name to one static callback above; the Lua name and
		// the callback must match, or scripts reach the wrong wrapper.
		L.RegFunction("Init", new LuaCSFunction(LuaMicrophoneControllerWrap.Init));
		L.RegFunction("StartRecord", new LuaCSFunction(LuaMicrophoneControllerWrap.StartRecord));
		L.RegFunction("ReleaseClip", new LuaCSFunction(LuaMicrophoneControllerWrap.ReleaseClip));
		L.RegFunction("PlayAudioClip", new LuaCSFunction(LuaMicrophoneControllerWrap.PlayAudioClip));
		L.RegFunction("StopAudio", new LuaCSFunction(LuaMicrophoneControllerWrap.StopAudio));
		L.RegFunction("StopRecord", new LuaCSFunction(LuaMicrophoneControllerWrap.StopRecord));
		L.RegFunction("PlayRecord", new LuaCSFunction(LuaMicrophoneControllerWrap.PlayRecord));
		L.RegFunction("GetFloatClipData", new LuaCSFunction(LuaMicrophoneControllerWrap.GetFloatClipData));
		L.RegFunction("GetClipData", new LuaCSFunction(LuaMicrophoneControllerWrap.GetClipData));
		L.RegFunction("GetConvertData", new LuaCSFunction(LuaMicrophoneControllerWrap.GetConvertData));
		L.RegFunction("RegisterRecordProgress", new LuaCSFunction(LuaMicrophoneControllerWrap.RegisterRecordProgress));
		L.RegFunction("RegisterPlayProgress", new LuaCSFunction(LuaMicrophoneControllerWrap.RegisterPlayProgress));
		L.RegFunction("PlayClipData", new LuaCSFunction(LuaMicrophoneControllerWrap.PlayClipData));
		L.RegFunction("SetVolume", new LuaCSFunction(LuaMicrophoneControllerWrap.SetVolume));
		L.RegFunction("SetVolumeFromPlayPrefs", new LuaCSFunction(LuaMicrophoneControllerWrap.SetVolumeFromPlayPrefs));
		L.RegFunction("IsPlaying", new LuaCSFunction(LuaMicrophoneControllerWrap.IsPlaying));
		L.RegFunction("PlayConvertClipData", new LuaCSFunction(LuaMicrophoneControllerWrap.PlayConvertClipData));
		L.RegFunction("PlayClipFromOther", new LuaCSFunction(LuaMicrophoneControllerWrap.PlayClipFromOther));
		L.RegFunction("SaveAudio", new LuaCSFunction(LuaMicrophoneControllerWrap.SaveAudio));
		L.RegFunction("GetClip", new LuaCSFunction(LuaMicrophoneControllerWrap.GetClip));
		L.RegFunction("GetWAVBytes", new LuaCSFunction(LuaMicrophoneControllerWrap.GetWAVBytes));
		// __eq is Lua's equality metamethod, backed by the UnityEngine.Object comparison above.
		L.RegFunction("__eq", new LuaCSFunction(LuaMicrophoneControllerWrap.op_Equality));
		// __tostring uses the shared ToLua.op_ToString rather than a callback from this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading obj.isInited and assigning to it in Lua
		// go through get_isInited and set_isInited.
		L.RegVar("isInited", new LuaCSFunction(LuaMicrophoneControllerWrap.get_isInited), new LuaCSFunction(LuaMicrophoneControllerWrap.set_isInited));
		L.RegVar("IsMicrophoneActive", new LuaCSFunction(LuaMicrophoneControllerWrap.get_IsMicrophoneActive), new LuaCSFunction(LuaMicrophoneControllerWrap.set_IsMicrophoneActive));
		L.RegVar("frequency", new LuaCSFunction(LuaMicrophoneControllerWrap.get_frequency), new LuaCSFunction(LuaMicrophoneControllerWrap.set_frequency));
		L.RegVar("maxClipLength", new LuaCSFunction(LuaMicrophoneControllerWrap.get_maxClipLength), new LuaCSFunction(LuaMicrophoneControllerWrap.set_maxClipLength));
		L.RegVar("lastPosition", new LuaCSFunction(LuaMicrophoneControllerWrap.get_lastPosition), new LuaCSFunction(LuaMicrophoneControllerWrap.set_lastPosition));
		L.RegVar("saveFileName", new LuaCSFunction(LuaMicrophoneControllerWrap.get_saveFileName), new LuaCSFunction(LuaMicrophoneControllerWrap.set_saveFileName));
		L.RegVar("_onRecordProgress", new LuaCSFunction(LuaMicrophoneControllerWrap.get__onRecordProgress), new LuaCSFunction(LuaMicrophoneControllerWrap.set__onRecordProgress));
		L.RegVar("_recordParam", new LuaCSFunction(LuaMicrophoneControllerWrap.get__recordParam), new LuaCSFunction(LuaMicrophoneControllerWrap.set__recordParam));
		L.RegVar("_onPlayProgress", new LuaCSFunction(LuaMicrophoneControllerWrap.get__onPlayProgress), new LuaCSFunction(LuaMicrophoneControllerWrap.set__onPlayProgress));
		L.RegVar("_playParam", new LuaCSFunction(LuaMicrophoneControllerWrap.get__playParam), new LuaCSFunction(LuaMicrophoneControllerWrap.set__playParam));
		// audio has no setter, so Lua can read it but cannot assign it.
		L.RegVar("audio", new LuaCSFunction(LuaMicrophoneControllerWrap.get_audio), null);
		// Closes the class table opened by BeginClass; the registrations above apply to that
		// table.
		L.EndClass();
	}
}
