using LuaFramework;
using UnityEngine;

/// <summary>
/// The start of scene MainLoading: makes the Lua state and runs the entry script.
/// </summary>
public class Main : MonoBehaviour
{
    public static bool useBundle;

    void Start()
    {
        LuaBindingManager.Instance.Create(this);
        LuaBindingManager.Instance.DoFile("Main.lua");
    }
}
