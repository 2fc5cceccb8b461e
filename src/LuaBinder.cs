/*
 * Bind opens the global module, registers each wrap in turn, then opens nested modules for the
 * namespaced types. Each BeginModule is paired with an EndModule, which brings registration back
 * to the enclosing level.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap with a Lua state: global classes first, then the namespaced ones inside their
/// module tables.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // A null name opens the global table, so classes registered before the first nested module
        // become globals.
        L.BeginModule(null);
        UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
        // Base classes before the classes that derive from them.
        YuBehaviourWrap.Register(L);
        SystemInfoViewControllerWrap.Register(L);
        MobileToolsControllerWrap.Register(L);
        AndroidToolsHandlerWrap.Register(L);
        IOSToolsHandlerWrap.Register(L);
        AndroidWXHandlerWrap.Register(L);
        IOSWXHandlerWrap.Register(L);
        AndroidOpenUrlHandlerWrap.Register(L);
        IOSOpenUrlHandlerWrap.Register(L);
        AndroidGWToolsWrap.Register(L);
        AVControllerWrap.Register(L);
        LuaMicrophoneControllerWrap.Register(L);
        MahjongCardControllerWrap.Register(L);
        FZMahjongCardControllerWrap.Register(L);
        MahjongHandAnimControllerWrap.Register(L);
        MahjongSeaControllerWrap.Register(L);
        MahjongMaterialControllerWrap.Register(L);
        MahjongCentralControllerWrap.Register(L);
        MahjongCentralVer1ControllerWrap.Register(L);
        CardMountainControllerWrap.Register(L);
        AudioDictionariesWrap.Register(L);
        UnityObjectDictionaryWrap.Register(L);
        LuaUnityObjectsWrap.Register(L);

        // Wraps registered here are reached in Lua through the LuaFramework table, for example
        // LuaFramework.LuaBindingManager.
        L.BeginModule("LuaFramework");
        LuaFramework_LuaBindingManagerWrap.Register(L);
        LuaFramework_LuaPanelWrap.Register(L);
        LuaFramework_LuaWebServiceWrap.Register(L);
        LuaFramework_LuaUnityWebRequestWrap.Register(L);
        L.EndModule();

        L.BeginModule("DragonBones");
        DragonBones_SlotWrap.Register(L);
        L.EndModule();
        // The four UIBasicSprite wraps live in a table named UIBasicSprite, so Lua reaches them
        // with dotted names under it.
        L.BeginModule("UIBasicSprite");
        UIBasicSprite_TypeWrap.Register(L);
        UIBasicSprite_FillDirectionWrap.Register(L);
        UIBasicSprite_AdvancedTypeWrap.Register(L);
        UIBasicSprite_FlipWrap.Register(L);
        L.EndModule();
        // Closes the global module opened first; without it the begin and end calls stay
        // unbalanced.
        L.EndModule();
    }
}
