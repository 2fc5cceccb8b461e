/// <summary>
/// Exposes the fields of a SystemInfoViewController component to Lua scripts through the tolua
/// runtime. Register is called with a LuaState and declares the class, its equality and string
/// metamethods, and fourteen named fields, each bound to a static getter and setter below. Every
/// accessor is a LuaCSFunction that reads the component from Lua stack slot 1, and setters read the
/// new value from slot 2, converting between Lua values and the field's C# type. Each callback
/// catches any exception and passes it to toluaL_exception, so a failure is reported to the Lua
/// caller rather than thrown out of the callback.
/// </summary>
public class SystemInfoViewControllerWrap
{
	/// <summary>
	/// Must run on an open LuaState before Lua code indexes SystemInfoViewController; every
	/// registration made between BeginClass and EndClass attaches to this class, so new fields
	/// belong inside that bracket.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Names MonoBehaviour as the base type of the Lua-side class.
		L.BeginClass(typeof(SystemInfoViewController), typeof(UnityEngine.MonoBehaviour), null);
		// __eq is the Lua metamethod behind ==, so binding it to op_Equality makes Lua equality of
		// two instances go through UnityEngine.Object comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.op_Equality));
		// tostring() on an instance uses ToLua's shared op_ToString helper rather than a method
		// written for this type.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs the field name Lua scripts index with a getter and a setter; the
		// string must match what Lua uses, while renaming a C# callback also means changing it
		// here.
		L.RegVar("timeLabel", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_timeLabel), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_timeLabel));
		L.RegVar("timeFormat", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_timeFormat), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_timeFormat));
		L.RegVar("networkStateSprite", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_networkStateSprite), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_networkStateSprite));
		L.RegVar("isMakePixelPerfect", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_isMakePixelPerfect), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_isMakePixelPerfect));
		L.RegVar("wifiPowerSpriteName", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_wifiPowerSpriteName), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_wifiPowerSpriteName));
		L.RegVar("signalLevelSpriteName", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_signalLevelSpriteName), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_signalLevelSpriteName));
		L.RegVar("batteryPowerSprite", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_batteryPowerSprite), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_batteryPowerSprite));
		L.RegVar("timeUpdateInterval", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_timeUpdateInterval), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_timeUpdateInterval));
		L.RegVar("lastTimeUpdate", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_lastTimeUpdate), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_lastTimeUpdate));
		L.RegVar("networkUpdateInterval", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_networkUpdateInterval), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_networkUpdateInterval));
		L.RegVar("lastNetworkUpdate", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_lastNetworkUpdate), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_lastNetworkUpdate));
		L.RegVar("batteryPowerUpdateInterval", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_batteryPowerUpdateInterval), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_batteryPowerUpdateInterval));
		L.RegVar("lastBatteryPowerUpdate", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_lastBatteryPowerUpdate), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_lastBatteryPowerUpdate));
		L.RegVar("isTestMode", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_isTestMode), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_isTestMode));
		L.RegVar("testLabel", new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.get_testLabel), new LuaInterface.LuaCSFunction(SystemInfoViewControllerWrap.set_testLabel));
		// Closes the class opened by BeginClass and must come after the last RegVar for this type.
		L.EndClass();
	}

	/// <summary>
	/// Takes exactly two operands from the Lua stack, casts both to UnityEngine.Object and pushes
	/// one boolean. The comparison goes through UnityEngine.Object's overloaded ==, which treats a
	/// destroyed object as equal to null instead of comparing references only.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			// Any other argument count throws here and is handled by the catch block below.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A non-null value that is not a UnityEngine.Object makes this cast throw
			// InvalidCastException, which also lands in the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = arg1 == arg0;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// One value was pushed, so the callback reports one result to Lua.
			result = 1;
		}
		catch (System.Exception e)
		{
			// Passes null as the message, unlike the field accessors, which supply their own text
			// when the instance is missing.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for timeLabel: slot 1 holds the instance Lua indexed, and the UILabel field is pushed
	/// back as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_timeLabel(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell whether an instance was read
		// before the failure.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null, this cast yields null and the field read on the
			// next line throws NullReferenceException; if it held another type, this cast throws
			// InvalidCastException with obj already set.
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UILabel o = systemInfoViewController.timeLabel;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception ex)
		{
			// Worked case: reading the field on nil leaves obj null, so Lua sees the fixed
			// "attempt to index timeLabel on a nil value" text; a wrong-typed instance leaves obj
			// set and reports the cast exception's own message instead.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeLabel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the format string and pushes it with lua_pushstring, returning 1; the getter does not
	/// interpret or check the format.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_timeFormat(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string s = systemInfoViewController.timeFormat;
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeFormat on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same shape as get_timeLabel but for a UISprite; since UISprite is a reference type, Lua
	/// receives the object the controller holds rather than a snapshot of it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_networkStateSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UISprite o = systemInfoViewController.networkStateSprite;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index networkStateSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes the flag as a Lua boolean, so Lua code can test it directly instead of comparing
	/// against a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isMakePixelPerfect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			bool b = systemInfoViewController.isMakePixelPerfect;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isMakePixelPerfect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes the string[] field through ToLua's array overload. To replace entries with certainty,
	/// assign a whole table through set_wifiPowerSpriteName, which builds a fresh string[] from it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_wifiPowerSpriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string[] a = systemInfoViewController.wifiPowerSpriteName;
			LuaInterface.ToLua.Push(L, a);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index wifiPowerSpriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Mirrors get_wifiPowerSpriteName for the signal-level names; the two arrays are separate
	/// fields and no getter compares their lengths.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_signalLevelSpriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string[] a = systemInfoViewController.signalLevelSpriteName;
			LuaInterface.ToLua.Push(L, a);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index signalLevelSpriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same pattern as get_networkStateSprite, returning the battery UISprite as one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_batteryPowerSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UISprite o = systemInfoViewController.batteryPowerSprite;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index batteryPowerSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The float field widens to double for lua_pushnumber without loss, so Lua sees the exact
	/// stored float: a stored 0.1f reads back as 0.10000000149011612.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_timeUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.timeUpdateInterval;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Like the other float getters, returns exactly one number and changes nothing on the
	/// controller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lastTimeUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.lastTimeUpdate;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastTimeUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same float-to-number path as get_timeUpdateInterval, for the network interval.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_networkUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.networkUpdateInterval;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index networkUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the stored network timestamp as a Lua number; a nil instance gives the
	/// lastNetworkUpdate nil-index message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lastNetworkUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.lastNetworkUpdate;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastNetworkUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same float-to-number path as get_timeUpdateInterval, for the battery interval.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_batteryPowerUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.batteryPowerUpdateInterval;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index batteryPowerUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the stored battery timestamp as a Lua number, widened from float exactly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lastBatteryPowerUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float d = systemInfoViewController.lastBatteryPowerUpdate;
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastBatteryPowerUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes isTestMode as a Lua boolean and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isTestMode(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			bool b = systemInfoViewController.isTestMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isTestMode on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the testLabel UILabel in the same way get_timeLabel returns timeLabel.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_testLabel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UILabel o = systemInfoViewController.testLabel;
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index testLabel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for timeLabel: slot 1 is the instance and slot 2 the new value; 0 is returned because
	/// an assignment pushes nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_timeLabel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			// CheckUnityObject validates slot 2 against UILabel before the cast, so a wrong type
			// throws here and the field keeps its old value.
			UILabel timeLabel = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			systemInfoViewController.timeLabel = timeLabel;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeLabel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CheckString requires slot 2 to be readable as a string; the text is stored unchanged, since
	/// nothing here checks that it is a usable format.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_timeFormat(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string timeFormat = LuaInterface.ToLua.CheckString(L, 2);
			systemInfoViewController.timeFormat = timeFormat;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeFormat on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same checks as set_timeLabel but against UISprite; a failed check leaves networkStateSprite
	/// as it was.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_networkStateSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UISprite networkStateSprite = (UISprite)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UISprite));
			systemInfoViewController.networkStateSprite = networkStateSprite;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index networkStateSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 with luaL_checkboolean and only stores the flag; the setter itself makes no
	/// layout or pixel-perfect call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isMakePixelPerfect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			bool isMakePixelPerfect = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			systemInfoViewController.isMakePixelPerfect = isMakePixelPerfect;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isMakePixelPerfect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CheckStringArray builds a string[] from slot 2 and the field is replaced wholesale; there is
	/// no length check against signalLevelSpriteName or any sprite count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_wifiPowerSpriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string[] wifiPowerSpriteName = LuaInterface.ToLua.CheckStringArray(L, 2);
			systemInfoViewController.wifiPowerSpriteName = wifiPowerSpriteName;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index wifiPowerSpriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as set_wifiPowerSpriteName for the signal-level names; each assignment replaces the
	/// whole array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_signalLevelSpriteName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			string[] signalLevelSpriteName = LuaInterface.ToLua.CheckStringArray(L, 2);
			systemInfoViewController.signalLevelSpriteName = signalLevelSpriteName;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index signalLevelSpriteName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Validates slot 2 as a UISprite before assigning batteryPowerSprite; a wrong type leaves the
	/// field unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_batteryPowerSprite(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UISprite batteryPowerSprite = (UISprite)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UISprite));
			systemInfoViewController.batteryPowerSprite = batteryPowerSprite;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index batteryPowerSprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber returns a double that is narrowed to float. The explicit conversion never
	/// throws, so 0.1 is stored as 0.100000001 and 1e40 becomes positive infinity; no range check
	/// rejects zero or negative intervals.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_timeUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float timeUpdateInterval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.timeUpdateInterval = timeUpdateInterval;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index timeUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Lets Lua overwrite the stored timestamp; the same double-to-float narrowing applies, and
	/// above 16777216 the float step is 2, so 16777217 is stored as 16777216.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lastTimeUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float lastTimeUpdate = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.lastTimeUpdate = lastTimeUpdate;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastTimeUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Narrows the Lua number to float like set_timeUpdateInterval; zero and negative values are
	/// stored as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_networkUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float networkUpdateInterval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.networkUpdateInterval = networkUpdateInterval;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index networkUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Overwrites the network timestamp with the narrowed Lua number; nothing checks it against the
	/// current time.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lastNetworkUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float lastNetworkUpdate = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.lastNetworkUpdate = lastNetworkUpdate;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastNetworkUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same narrowing and lack of range checks as the other interval setters, for the battery
	/// interval.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_batteryPowerUpdateInterval(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float batteryPowerUpdateInterval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.batteryPowerUpdateInterval = batteryPowerUpdateInterval;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index batteryPowerUpdateInterval on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Overwrites the battery timestamp with the narrowed Lua number, with the same precision
	/// limits as set_lastTimeUpdate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lastBatteryPowerUpdate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			float lastBatteryPowerUpdate = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			systemInfoViewController.lastBatteryPowerUpdate = lastBatteryPowerUpdate;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index lastBatteryPowerUpdate on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 with luaL_checkboolean and stores it in isTestMode; nothing else on the
	/// controller is touched here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isTestMode(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			bool isTestMode = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			systemInfoViewController.isTestMode = isTestMode;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isTestMode on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same checks as set_timeLabel; a value of another type fails in CheckUnityObject and leaves
	/// testLabel as it was.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_testLabel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SystemInfoViewController systemInfoViewController = (SystemInfoViewController)obj;
			UILabel testLabel = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			systemInfoViewController.testLabel = testLabel;
			// Zero results, matching the other setters: an assignment from Lua expects no return
			// values.
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index testLabel on a nil value");
		}
		return result;
	}
}
