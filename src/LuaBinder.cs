using LuaInterface;

/// <summary>
/// Registers every wrap with a Lua state: global classes first, then the namespaced ones inside their
/// module tables.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
        // Global wraps go here, base classes before the classes that derive from them.
        AVControllerWrap.Register(L);
        LuaMicrophoneControllerWrap.Register(L);

        L.BeginModule("LuaFramework");
        LuaFramework_LuaBindingManagerWrap.Register(L);
        // LuaFramework.* wraps go here.
        L.EndModule();

        // DragonBones.* wraps: L.BeginModule("DragonBones"); ... L.EndModule();
        L.BeginModule("DragonBones");
        DragonBones_SlotWrap.Register(L);
        L.EndModule();
        // UIBasicSprite enums: L.BeginModule("UIBasicSprite"); UIBasicSprite_TypeWrap.Register(L); ... L.EndModule();
        L.EndModule();
    }
}
