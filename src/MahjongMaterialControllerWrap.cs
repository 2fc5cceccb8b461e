/*
 * Exposes MahjongMaterialController to Lua through tolua. Register declares it as a MonoBehaviour
 * subclass and binds one method, equality, string conversion, and a getter/setter pair for each of
 * three fields. Each callback reads its arguments from the Lua stack, forwards them to the
 * component, and returns how many values it pushed. Any C# exception is caught and turned into a
 * Lua error by toluaL_exception, so none escapes across the native boundary. Register must run on
 * the LuaState before Lua code touches the class.
 */
using System;
using LuaInterface;

public class MahjongMaterialControllerWrap
{
	public MahjongMaterialControllerWrap()
	{
	}

	/// <summary>
	/// Every registration sits between BeginClass and EndClass. No New is registered, so instances
	/// reach Lua only when C# pushes them.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MahjongMaterialController), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetMaterial", new LuaCSFunction(SetMaterial));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("meshRenderer", new LuaCSFunction(get_meshRenderer), new LuaCSFunction(set_meshRenderer));
		L.RegVar("materialCount", new LuaCSFunction(get_materialCount), new LuaCSFunction(set_materialCount));
		L.RegVar("materials", new LuaCSFunction(get_materials), new LuaCSFunction(set_materials));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaterial(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly two stack values, the instance and the index. ctrl:SetMaterial(1)
			// passes this check, but ctrl.SetMaterial(1) supplies only one value and fails.
			ToLua.CheckArgsCount(L, 2);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)ToLua.CheckObject(L, 1, typeof(MahjongMaterialController));
			// The Lua number is cast to int, truncating toward zero, so 2.9 selects index 2.
			// Nothing here checks the index against materialCount or the materials array.
			int matIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongMaterialController.SetMaterial(matIndex);
			// Zero results: Lua receives no return value.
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
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies and
			// a destroyed component compares equal to nil. An operand that is not a Unity object
			// fails the cast and is reported as a Lua error.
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
	private static int get_meshRenderer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check. A nil self leaves obj null, the cast of null succeeds,
			// and the field read then throws into the catch.
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			UnityEngine.MeshRenderer meshRenderer = mahjongMaterialController.meshRenderer;
			ToLua.Push(L, meshRenderer);
			result = 1;
		}
		catch (Exception exception)
		{
			// obj separates the two failures: a null self gets the fixed nil-index text, while a
			// self of the wrong type keeps the cast exception's own message.
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index meshRenderer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_materialCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			int materialCount = mahjongMaterialController.materialCount;
			// Pushed as a Lua integer rather than a float.
			LuaDLL.lua_pushinteger(L, materialCount);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index materialCount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_materials(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			UnityEngine.Material[] materials = mahjongMaterialController.materials;
			ToLua.Push(L, materials);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index materials on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_meshRenderer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			// CheckUnityObject validates that the second value is a MeshRenderer and raises a Lua
			// error otherwise, leaving the old renderer in place.
			UnityEngine.MeshRenderer meshRenderer = (UnityEngine.MeshRenderer)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.MeshRenderer));
			mahjongMaterialController.meshRenderer = meshRenderer;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index meshRenderer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_materialCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			// Truncated the same way as SetMaterial's index. This setter does not touch the
			// materials array, so keeping the count and the array in step is left to the caller.
			int materialCount = (int)LuaDLL.luaL_checknumber(L, 2);
			mahjongMaterialController.materialCount = materialCount;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index materialCount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_materials(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MahjongMaterialController mahjongMaterialController = (MahjongMaterialController)obj;
			// CheckObjectArray converts the value at index 2 into a Material[] or raises an error.
			// The result replaces the whole field.
			UnityEngine.Material[] materials = ToLua.CheckObjectArray<UnityEngine.Material>(L, 2);
			mahjongMaterialController.materials = materials;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index materials on a nil value");
		}
		return result;
	}
}
