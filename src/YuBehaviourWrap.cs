/*
 * Exposes YuBehaviour to Lua through ToLua. Register declares the class with
 * UnityEngine.MonoBehaviour as its base, adds equality and string metamethods, and installs
 * get-only properties backed by the static callbacks below. Each getter follows the same steps:
 * take the receiver from Lua stack slot 1, cast it to YuBehaviour, read the matching C# property,
 * push the value, and return 1 as the number of Lua results. Every callback catches exceptions and
 * hands them to toluaL_exception, so errors surface in Lua rather than escaping into native code.
 */
using System;
using LuaInterface;

public class YuBehaviourWrap
{
	public static void Register(LuaState L)
	{
		// All RegFunction and RegVar calls must sit between BeginClass and EndClass; registering
		// after EndClass would target whatever class is open next.
		L.BeginClass(typeof(YuBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes each of these members readable but not assignable from
		// Lua.
		L.RegVar("cachedMeshFilter", get_cachedMeshFilter, null);
		L.RegVar("cachedMeshRenderer", get_cachedMeshRenderer, null);
		L.RegVar("transform", get_transform, null);
		L.RegVar("renderer", get_renderer, null);
		L.RegVar("rigidbody", get_rigidbody, null);
		L.RegVar("rigidbody2D", get_rigidbody2D, null);
		L.RegVar("boxCollider2D", get_boxCollider2D, null);
		L.RegVar("circleCollider2D", get_circleCollider2D, null);
		L.RegVar("collider2D", get_collider2D, null);
		L.RegVar("collider2Ds", get_collider2Ds, null);
		L.RegVar("Renderers", get_Renderers, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback so that ahead-of-time compiled platforms can call it
	/// from the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua hands both operands to __eq, so any other argument count is an error that goes
			// to the catch block.
			ToLua.CheckArgsCount(L, 2);
			// The operands are cast to UnityEngine.Object rather than YuBehaviour, so the
			// comparison also accepts other Unity objects; a non-Unity value throws
			// InvalidCastException and becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, so a destroyed object compares equal to null rather
			// than by reference alone.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so Lua receives exactly one result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cachedMeshFilter(IntPtr L)
	{
		// obj starts as null outside the try, so the catch block can tell a nil receiver apart
		// from other failures.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 holds some other type, the cast throws while obj is non-null, so the catch
			// reports e.Message.
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.MeshFilter meshFilter = yuBehaviour.cachedMeshFilter;
			ToLua.Push(L, meshFilter);
			result = 1;
		}
		catch (Exception e)
		{
			// Example: if slot 1 is nil, ToObject gives null, the property read throws
			// NullReferenceException, and because obj is null Lua sees the nil-index message
			// instead of the raw exception text.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index cachedMeshFilter on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cachedMeshRenderer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.MeshRenderer meshRenderer = yuBehaviour.cachedMeshRenderer;
			ToLua.Push(L, meshRenderer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index cachedMeshRenderer on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			// Reads the transform property as YuBehaviour exposes it; this getter does no lookup
			// or caching of its own.
			UnityEngine.Transform transform = yuBehaviour.transform;
			ToLua.Push(L, transform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index transform on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_renderer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Renderer renderer = yuBehaviour.renderer;
			ToLua.Push(L, renderer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index renderer on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rigidbody(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Rigidbody rigidbody = yuBehaviour.rigidbody;
			ToLua.Push(L, rigidbody);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index rigidbody on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rigidbody2D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Rigidbody2D rigidbody2D = yuBehaviour.rigidbody2D;
			ToLua.Push(L, rigidbody2D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index rigidbody2D on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_boxCollider2D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.BoxCollider2D boxCollider2D = yuBehaviour.boxCollider2D;
			ToLua.Push(L, boxCollider2D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index boxCollider2D on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_circleCollider2D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.CircleCollider2D circleCollider2D = yuBehaviour.circleCollider2D;
			ToLua.Push(L, circleCollider2D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index circleCollider2D on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_collider2D(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Collider2D collider2D = yuBehaviour.collider2D;
			ToLua.Push(L, collider2D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index collider2D on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_collider2Ds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Collider2D[] collider2Ds = yuBehaviour.collider2Ds;
			// The whole array is pushed as one Lua value, so the count of results is still 1
			// whatever the array length.
			ToLua.Push(L, collider2Ds);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index collider2Ds on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Renderers(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			YuBehaviour yuBehaviour = (YuBehaviour)obj;
			UnityEngine.Renderer[] renderers = yuBehaviour.Renderers;
			// Same as the getter above: an array pushed as a single value.
			ToLua.Push(L, renderers);
			result = 1;
		}
		catch (Exception e)
		{
			// Same error mapping as the other getters: a nil receiver gets the fixed message, and
			// any other failure passes e.Message through.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Renderers on a nil value" : e.Message);
		}
		return result;
	}
}
