/*
 * Forwards NGUI press, click and double-click events on this GameObject to the Lua module named by
 * luaModeName. It calls that module's OnPress, OnClick and OnDoubleClick with the GameObject, and
 * passes the pressed state for OnPress.
 */
using UnityEngine;
using LuaFramework;

public class MahjongClickEvent : MonoBehaviour {
	public string luaModeName = "MahjongClickEventManager";
	void Awake()
	{

		UIEventListener.Get (gameObject).onPress = HandleBoolDelegate;
		UIEventListener.Get(gameObject).onClick = HandleClickDelegate;
		UIEventListener.Get(gameObject).onDoubleClick = HandleDoubleClickDelegate;
	}

	void HandleDoubleClickDelegate (GameObject go)
	{
		LuaFramework.LuaBindingManager.Instance.CallFunction (luaModeName, "OnDoubleClick", go);
	}

	void HandleClickDelegate (GameObject go)
	{
		LuaBindingManager.Instance.CallFunction (luaModeName, "OnClick", go);
	}

	void HandleBoolDelegate (GameObject go, bool state)
	{
		LuaBindingManager.Instance.CallFunction (luaModeName, "OnPress", go, state);
	}
}
