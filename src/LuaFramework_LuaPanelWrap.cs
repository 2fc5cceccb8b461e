/*
 * Exposes LuaFramework.LuaPanel to a tolua Lua state, so Lua scripts can call its panel methods
 * and read or write its fields. Register declares the class with YuBehaviour as its base and binds
 * each Lua-visible name to a static callback here. Every callback gets the raw Lua state pointer,
 * reads its arguments from the Lua stack, forwards the call to the panel, pushes any result, and
 * returns how many values it pushed. Each callback catches exceptions and hands them to
 * LuaDLL.toluaL_exception, which turns them into a Lua error. Field getters and setters follow one
 * pattern: stack slot 1 holds the panel instance, and slot 2 holds a setter's new value.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaPanelWrap
{
	/// <summary>
	/// Binds Lua names to the callbacks below; the strings passed here are the names Lua scripts
	/// use, whatever the C# method is called. Every RegFunction and RegVar call must stay between
	/// BeginClass and EndClass, because they fill the class table that BeginClass opens. Lua cannot
	/// reach any of these members until this method has run on that state.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaPanel), typeof(YuBehaviour), null);
		L.RegFunction("InitLua", InitLua);
		L.RegFunction("LoadAllObjects", LoadAllObjects);
		L.RegFunction("SetUnityObject", SetUnityObject);
		L.RegFunction("GetUnityObjectPath", GetUnityObjectPath);
		L.RegFunction("ReplaceUITextures", ReplaceUITextures);
		L.RegFunction("ReplaceAtlasInChildren", ReplaceAtlasInChildren);
		L.RegFunction("ReplaceFontAtlasInChildren", ReplaceFontAtlasInChildren);
		L.RegFunction("CollectAtlasAndFonts", CollectAtlasAndFonts);
		// Registering op_Equality as the __eq metamethod makes Lua's == operator on two of these
		// userdata values run the C# comparison below.
		L.RegFunction("__eq", op_Equality);
		// __tostring uses ToLua's shared handler, so tostring() on a panel needs no code in this
		// class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading panel.luaModelName in Lua runs
		// get_luaModelName and assigning it runs set_luaModelName.
		L.RegVar("luaModelName", get_luaModelName, set_luaModelName);
		L.RegVar("initedLuaScript", get_initedLuaScript, set_initedLuaScript);
		L.RegVar("unityObjects", get_unityObjects, set_unityObjects);
		L.RegVar("autoLoad", get_autoLoad, set_autoLoad);
		L.RegVar("allAtlas", get_allAtlas, set_allAtlas);
		L.RegVar("allFonts", get_allFonts, set_allFonts);
		L.RegVar("allTextureName", get_allTextureName, set_allTextureName);
		L.RegVar("allUITextures", get_allUITextures, set_allUITextures);
		L.RegVar("AwakeInvoke", get_AwakeInvoke, set_AwakeInvoke);
		L.RegVar("StartInvoke", get_StartInvoke, set_StartInvoke);
		L.RegVar("OnEnableInvoke", get_OnEnableInvoke, set_OnEnableInvoke);
		L.RegVar("OnDisableInvoke", get_OnDisableInvoke, set_OnDisableInvoke);
		L.RegVar("OnDestroyInvoke", get_OnDestroyInvoke, set_OnDestroyInvoke);
		// splitChar is registered with a null setter, so Lua gets only a reader for it and this
		// class gives Lua no way to change it.
		L.RegVar("splitChar", get_splitChar, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes through a function
	/// pointer, which ahead-of-time compiled builds need in order to produce that entry point.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InitLua(IntPtr L)
	{
		try
		{
			// A method call such as panel:InitLua() passes the panel itself as argument 1, so a
			// count of exactly 1 means no extra arguments; any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that slot 1 holds a LuaPanel and raises a Lua error if it does
			// not, so obj is of the right type after this line.
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			obj.InitLua();
			// Returning 0 tells Lua that this call pushed no results.
			return 0;
		}
		catch (Exception e)
		{
			// Returns what toluaL_exception returns, and the managed exception is not rethrown
			// past this callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int LoadAllObjects(IntPtr L)
	{
		try
		{
			// Same shape as InitLua: only self is expected, and the work is done by the panel's
			// LoadAllObjects.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			obj.LoadAllObjects();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetUnityObject(IntPtr L)
	{
		try
		{
			// Six slots in this order: self, a GameObject, a string, two UnityObjectDictionary
			// values and a boolean; the order must match the C# signature of SetUnityObject.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			// UnityEngine objects are read with CheckUnityObject rather than CheckObject, and the
			// result is cast to the exact parameter type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			System.String arg1 = ToLua.CheckString(L, 3);
			UnityObjectDictionary arg2 = (UnityObjectDictionary)ToLua.CheckObject(L, 4, typeof(UnityObjectDictionary));
			UnityObjectDictionary arg3 = (UnityObjectDictionary)ToLua.CheckObject(L, 5, typeof(UnityObjectDictionary));
			// luaL_checkboolean requires a boolean in slot 6 and raises a Lua error for any other
			// type.
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
			obj.SetUnityObject(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetUnityObjectPath(IntPtr L)
	{
		try
		{
			// Three slots: self, a GameObject and a string, which become the two arguments of
			// GetUnityObjectPath.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			System.String arg1 = ToLua.CheckString(L, 3);
			System.String o = obj.GetUnityObjectPath(arg0, arg1);
			// The path string from the panel is pushed as the single Lua return value.
			LuaDLL.lua_pushstring(L, o);
			// Returning 1 matches the single value pushed on the line above; if the two disagree,
			// the Lua caller sees the wrong values.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplaceUITextures(IntPtr L)
	{
		try
		{
			// No extra arguments are needed, because ReplaceUITextures works from state already
			// held on the panel.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			obj.ReplaceUITextures();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplaceAtlasInChildren(IntPtr L)
	{
		try
		{
			// Four slots: self, the Transform whose children are searched, then two UIAtlas values
			// passed through in the same order to ReplaceAtlasInChildren.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			UIAtlas arg1 = (UIAtlas)ToLua.CheckUnityObject(L, 3, typeof(UIAtlas));
			UIAtlas arg2 = (UIAtlas)ToLua.CheckUnityObject(L, 4, typeof(UIAtlas));
			obj.ReplaceAtlasInChildren(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplaceFontAtlasInChildren(IntPtr L)
	{
		try
		{
			// Same layout as ReplaceAtlasInChildren, but slots 3 and 4 must hold UIFont objects.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			UIFont arg1 = (UIFont)ToLua.CheckUnityObject(L, 3, typeof(UIFont));
			UIFont arg2 = (UIFont)ToLua.CheckUnityObject(L, 4, typeof(UIFont));
			obj.ReplaceFontAtlasInChildren(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CollectAtlasAndFonts(IntPtr L)
	{
		try
		{
			// Two slots: self and the Transform whose children CollectAtlasAndFonts walks.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaPanel));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.CollectAtlasAndFonts(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject reads both slots without a type check, and the cast to UnityEngine.Object
			// throws if either value is some other managed object; the catch turns that into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==,
			// which also treats a destroyed object as equal to null.
			System.Boolean o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_luaModelName(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell whether the instance lookup
		// itself gave nothing.
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong type in slot 1 fails at the cast on the next
			// line and is handled by the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.String ret = obj.luaModelName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When o is null, for example when the Lua value in slot 1 resolves to no object, the
			// error reads as indexing a nil value; otherwise the original exception message is
			// kept.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index luaModelName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_initedLuaScript(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Read the field and push it as a Lua boolean; every boolean getter below has this
			// same shape.
			System.Boolean ret = obj.initedLuaScript;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initedLuaScript on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_unityObjects(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			UnityObjectDictionary ret = obj.unityObjects;
			// A reference type is pushed with PushObject, so Lua receives a userdata for the
			// dictionary instead of a plain Lua value.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index unityObjects on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_autoLoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean ret = obj.autoLoad;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index autoLoad on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_allAtlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// The list is passed to Lua as an object through PushObject and is not turned into a
			// Lua table.
			System.Collections.Generic.List<UIAtlas> ret = obj.allAtlas;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allAtlas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_allFonts(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same pattern as allAtlas, for the panel's UIFont list.
			System.Collections.Generic.List<UIFont> ret = obj.allFonts;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allFonts on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_allTextureName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same pattern, for the list of strings held in allTextureName.
			System.Collections.Generic.List<System.String> ret = obj.allTextureName;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allTextureName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_allUITextures(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same pattern, for the panel's UITexture list.
			System.Collections.Generic.List<UITexture> ret = obj.allUITextures;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allUITextures on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AwakeInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// The five lifecycle flags, AwakeInvoke through OnDestroyInvoke, share this getter
			// shape and differ only in the field they read.
			System.Boolean ret = obj.AwakeInvoke;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AwakeInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_StartInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean ret = obj.StartInvoke;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OnEnableInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean ret = obj.OnEnableInvoke;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnEnableInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OnDisableInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean ret = obj.OnDisableInvoke;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnDisableInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OnDestroyInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean ret = obj.OnDestroyInvoke;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnDestroyInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_splitChar(IntPtr L)
	{
		try
		{
			// splitChar is static, so no instance is read from slot 1, and any failure uses the
			// plain exception path without the nil-index message.
			LuaDLL.lua_pushstring(L, LuaFramework.LuaPanel.splitChar);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_luaModelName(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters run as field assignments from Lua, with the instance in slot 1 and the
			// assigned value in slot 2.
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// CheckString validates slot 2 before the assignment, so a bad value raises a Lua
			// error and leaves the field as it was.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.luaModelName = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index luaModelName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_initedLuaScript(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// luaL_checkboolean requires a real boolean in slot 2; any other type is rejected with
			// an error and the field is left as it was.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.initedLuaScript = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initedLuaScript on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_unityObjects(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// CheckObject with the expected type rejects a value of any other type before the
			// assignment runs.
			UnityObjectDictionary arg0 = (UnityObjectDictionary)ToLua.CheckObject(L, 2, typeof(UnityObjectDictionary));
			obj.unityObjects = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index unityObjects on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_autoLoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoLoad = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index autoLoad on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_allAtlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// The replacement list must be exactly this generic list type, checked by CheckObject,
			// and it replaces the field as a whole rather than being merged into it.
			System.Collections.Generic.List<UIAtlas> arg0 = (System.Collections.Generic.List<UIAtlas>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UIAtlas>));
			obj.allAtlas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allAtlas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_allFonts(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same whole-field replacement as set_allAtlas, for the UIFont list.
			System.Collections.Generic.List<UIFont> arg0 = (System.Collections.Generic.List<UIFont>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UIFont>));
			obj.allFonts = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allFonts on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_allTextureName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same whole-field replacement, for the list of strings held in allTextureName.
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
			obj.allTextureName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allTextureName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_allUITextures(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// Same whole-field replacement, for the UITexture list.
			System.Collections.Generic.List<UITexture> arg0 = (System.Collections.Generic.List<UITexture>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UITexture>));
			obj.allUITextures = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index allUITextures on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AwakeInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			// The five lifecycle flag setters, AwakeInvoke through OnDestroyInvoke, share this
			// shape and differ only in the field they assign.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.AwakeInvoke = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AwakeInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_StartInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.StartInvoke = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OnEnableInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnEnableInvoke = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnEnableInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OnDisableInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnDisableInvoke = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnDisableInvoke on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OnDestroyInvoke(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.LuaPanel obj = (LuaFramework.LuaPanel)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Last of the lifecycle flag setters; like the others, it writes the checked boolean
			// straight into the field.
			obj.OnDestroyInvoke = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnDestroyInvoke on a nil value" : e.Message);
		}
	}
}
