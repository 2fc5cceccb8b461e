-- The entry script that Main runs once the Lua state is made; the game's own Lua layer is not here.
print("Main.lua: Lua started")

LuaFramework.LuaBindingManager.Instance.initCompleted = function()
    print("Main.lua: initCompleted")
end
