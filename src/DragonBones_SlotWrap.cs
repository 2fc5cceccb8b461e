/// <summary>
/// Exposes DragonBones.Slot to Lua through ToLua. Register declares the class with TransformObject
/// as its base type, then binds four methods, a __tostring handler and fourteen properties to
/// static callbacks. Each callback follows the Lua C-function pattern: it reads its arguments from
/// the Lua stack behind L, calls the matching Slot member, pushes any result and returns how many
/// values it pushed. Method callbacks check for an exact argument count first. Property callbacks
/// take the slot from stack index 1 and, for setters, the new value from index 2. Every callback
/// catches exceptions and returns whatever toluaL_exception yields.
/// </summary>
public class DragonBones_SlotWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it
	/// attaches to the class opened here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// TransformObject is named as the base type, so members registered for that type are
		// reachable from Slot values in Lua. The third argument is null.
		L.BeginClass(typeof(DragonBones.Slot), typeof(DragonBones.TransformObject), null);
		L.RegFunction("UpdateTransformAndMatrix", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.UpdateTransformAndMatrix));
		L.RegFunction("ContainsPoint", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.ContainsPoint));
		L.RegFunction("IntersectsSegment", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.IntersectsSegment));
		L.RegFunction("InvalidUpdate", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.InvalidUpdate));
		// __tostring goes to the shared ToLua.op_ToString helper rather than to a Slot-specific
		// callback.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("displayController", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_displayController), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_displayController));
		L.RegVar("_deformVertices", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get__deformVertices), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set__deformVertices));
		L.RegVar("visible", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_visible), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_visible));
		L.RegVar("displayIndex", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_displayIndex), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_displayIndex));
		// A null setter means no assignment callback exists, so Lua code can read the property but
		// not set it. The same holds for slotData, boundingBoxData, rawDisplay, meshDisplay and
		// parent.
		L.RegVar("name", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_name), null);
		L.RegVar("displayList", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_displayList), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_displayList));
		L.RegVar("slotData", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_slotData), null);
		L.RegVar("rawDisplayDatas", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_rawDisplayDatas), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_rawDisplayDatas));
		L.RegVar("boundingBoxData", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_boundingBoxData), null);
		L.RegVar("rawDisplay", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_rawDisplay), null);
		L.RegVar("meshDisplay", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_meshDisplay), null);
		L.RegVar("display", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_display), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_display));
		L.RegVar("childArmature", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_childArmature), new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.set_childArmature));
		L.RegVar("parent", new LuaInterface.LuaCSFunction(DragonBones_SlotWrap.get_parent), null);
		L.EndClass();
	}

	/// <summary>
	/// Expects exactly one argument, the slot itself, as supplied by the colon call
	/// slot:UpdateTransformAndMatrix(). It returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateTransformAndMatrix(System.IntPtr L)
	{
		int result;
		try
		{
			// The count must match exactly, so a dot call without the slot or a call with extra
			// arguments is rejected here, before any Slot member runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject requires stack index 1 to hold a Slot, unlike the property getters,
			// which cast without a prior type check.
			DragonBones.Slot slot = (DragonBones.Slot)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragonBones.Slot));
			slot.UpdateTransformAndMatrix();
			result = 0;
		}
		catch (System.Exception e)
		{
			// No custom message is passed here, unlike the property callbacks, which supply a
			// nil-receiver message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ContainsPoint(System.IntPtr L)
	{
		int result;
		try
		{
			// Three stack slots are expected: 1 holds the slot, 2 holds x and 3 holds y, matching
			// slot:ContainsPoint(x, y).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DragonBones.Slot slot = (DragonBones.Slot)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragonBones.Slot));
			// luaL_checknumber rejects non-numbers and yields a double, which is narrowed to float
			// here. For example, 0.1 becomes the nearest float value.
			float x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool b = slot.ContainsPoint(x, y);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// Exactly one boolean was pushed, so one result is reported.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IntersectsSegment(System.IntPtr L)
	{
		int result;
		try
		{
			// Eight arguments are expected: the slot, the segment ends A (xA, yA) and B (xB, yB)
			// at indices 2 to 5, and three Point objects at indices 6 to 8.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			DragonBones.Slot slot = (DragonBones.Slot)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragonBones.Slot));
			float xA = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float yA = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float xB = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float yB = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// Indices 6 to 8 must each hold a DragonBones.Point, checked one by one. A wrong type
			// at any of them stops the call before Slot.IntersectsSegment runs.
			DragonBones.Point intersectionPointA = (DragonBones.Point)LuaInterface.ToLua.CheckObject(L, 6, typeof(DragonBones.Point));
			DragonBones.Point intersectionPointB = (DragonBones.Point)LuaInterface.ToLua.CheckObject(L, 7, typeof(DragonBones.Point));
			DragonBones.Point normalRadians = (DragonBones.Point)LuaInterface.ToLua.CheckObject(L, 8, typeof(DragonBones.Point));
			// Only the integer result is pushed back. The three Point arguments are not pushed
			// again.
			int i = slot.IntersectsSegment(xA, yA, xB, yB, intersectionPointA, intersectionPointB, normalRadians);
			LuaInterface.LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InvalidUpdate(System.IntPtr L)
	{
		int result;
		try
		{
			// Same one-argument contract as UpdateTransformAndMatrix, and likewise returns nothing
			// to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragonBones.Slot));
			slot.InvalidUpdate();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getters skip the argument count and type check and only read index 1 with ToObject. If that
	/// is nil, obj stays null, the cast passes and the property access throws, so the catch reports
	/// "attempt to index displayController on a nil value". If index 1 holds a non-Slot object, the
	/// cast throws and e.Message is reported instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_displayController(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is assigned before the cast so that the catch block can tell a nil receiver
			// apart from a failing cast or property.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			string str = slot.displayController;
			LuaInterface.LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (System.Exception e)
		{
			// The choice of message depends only on whether obj is null, not on the exception
			// type.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayController on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__deformVertices(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			DragonBones.DeformVertices deformVertices = slot._deformVertices;
			// _deformVertices is a reference value, so it goes through PushObject, as do the other
			// typed object properties below.
			LuaInterface.ToLua.PushObject(L, deformVertices);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index _deformVertices on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_visible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			bool visible = slot.visible;
			// The property is pushed as a Lua boolean, and one value is reported.
			LuaInterface.LuaDLL.lua_pushboolean(L, visible);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index visible on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_displayIndex(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			int displayIndex = slot.displayIndex;
			// displayIndex is pushed as a Lua integer, and its setter reads it back as a number
			// truncated to int.
			LuaInterface.LuaDLL.lua_pushinteger(L, displayIndex);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			string name = slot.name;
			// name is pushed as a Lua string, and with no setter registered it is read-only from
			// Lua.
			LuaInterface.LuaDLL.lua_pushstring(L, name);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index name on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_displayList(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			System.Collections.Generic.List<object> displayList = slot.displayList;
			// The List<object> itself is pushed through PushObject, the same path as the other
			// reference values in this class.
			LuaInterface.ToLua.PushObject(L, displayList);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayList on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_slotData(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			DragonBones.SlotData slotData = slot.slotData;
			LuaInterface.ToLua.PushObject(L, slotData);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index slotData on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rawDisplayDatas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			System.Collections.Generic.List<DragonBones.DisplayData> rawDisplayDatas = slot.rawDisplayDatas;
			// The typed List<DisplayData> is pushed through PushObject, like displayList.
			LuaInterface.ToLua.PushObject(L, rawDisplayDatas);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index rawDisplayDatas on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_boundingBoxData(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			DragonBones.BoundingBoxData boundingBoxData = slot.boundingBoxData;
			// boundingBoxData has no setter registered, so this getter is its only Lua access.
			LuaInterface.ToLua.PushObject(L, boundingBoxData);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index boundingBoxData on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rawDisplay(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// rawDisplay is declared as object, so the general ToLua.Push overload for object is
			// used instead of PushObject. The same applies to meshDisplay and display.
			object rawDisplay = slot.rawDisplay;
			LuaInterface.ToLua.Push(L, rawDisplay);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index rawDisplay on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_meshDisplay(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			object meshDisplay = slot.meshDisplay;
			LuaInterface.ToLua.Push(L, meshDisplay);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index meshDisplay on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_display(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			object display = slot.display;
			LuaInterface.ToLua.Push(L, display);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index display on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_childArmature(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			DragonBones.Armature childArmature = slot.childArmature;
			// childArmature is pushed as an Armature, and set_childArmature accepts only that
			// type.
			LuaInterface.ToLua.PushObject(L, childArmature);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index childArmature on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parent(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// parent is a Bone and has no setter registered, so Lua cannot reassign it.
			DragonBones.Bone parent = slot.parent;
			LuaInterface.ToLua.PushObject(L, parent);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index parent on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters read the slot from index 1 and the new value from index 2, which is the layout of a
	/// Lua assignment such as slot.displayController = v. The nil-receiver message is the same text
	/// as the getter's.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_displayController(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// CheckString rejects an index-2 value that is not a string before anything is
			// assigned.
			string displayController = LuaInterface.ToLua.CheckString(L, 2);
			slot.displayController = displayController;
			// Setters push nothing, so zero results are reported.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayController on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__deformVertices(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// Index 2 must hold a DeformVertices object, or the check fails and the slot keeps its
			// old value.
			DragonBones.DeformVertices deformVertices = (DragonBones.DeformVertices)LuaInterface.ToLua.CheckObject(L, 2, typeof(DragonBones.DeformVertices));
			slot._deformVertices = deformVertices;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index _deformVertices on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_visible(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// luaL_checkboolean requires a real Lua boolean at index 2.
			bool visible = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			slot.visible = visible;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index visible on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_displayIndex(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// The number is truncated toward zero by the int cast: 2.9 becomes 2 and -1.5 becomes
			// -1. No range check happens before the value reaches Slot.displayIndex.
			int displayIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			slot.displayIndex = displayIndex;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_displayList(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// Index 2 must hold an object of type List<object>, as checked by CheckObject.
			System.Collections.Generic.List<object> displayList = (System.Collections.Generic.List<object>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<object>));
			slot.displayList = displayList;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index displayList on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rawDisplayDatas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// The value at index 2 must match List<DisplayData> under CheckObject, the same way
			// displayList is checked.
			System.Collections.Generic.List<DragonBones.DisplayData> rawDisplayDatas = (System.Collections.Generic.List<DragonBones.DisplayData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<DragonBones.DisplayData>));
			slot.rawDisplayDatas = rawDisplayDatas;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index rawDisplayDatas on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_display(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// ToVarObject converts whatever value sits at index 2 without a type check, matching
			// display's declared type of object, unlike the typed setters that use CheckObject.
			object display = LuaInterface.ToLua.ToVarObject(L, 2);
			slot.display = display;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index display on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_childArmature(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			DragonBones.Slot slot = (DragonBones.Slot)obj;
			// Index 2 must hold an Armature for the assignment to proceed.
			DragonBones.Armature childArmature = (DragonBones.Armature)LuaInterface.ToLua.CheckObject(L, 2, typeof(DragonBones.Armature));
			slot.childArmature = childArmature;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index childArmature on a nil value");
		}
		return result;
	}
}
