-- Run by the host once Lua has started: calls into C# through the wraps, and C# calls back into Lua.
local manager = LuaFramework.LuaBindingManager.Instance
print("demo: IsInit", manager.IsInit, "LuaPath", LuaFramework.LuaBindingManager.LuaPath)
print("demo: DoString through C#", manager:DoString("return 6 * 7")[1])

Demo = {}
function Demo.Echo(text)
    print("demo: C# called Demo.Echo with", text)
    return "echo " .. text
end
print("demo: CallFunction returned", manager:CallFunction("Demo", "Echo", "hello")[1])

local ok, err = pcall(manager.DoString, manager, {})
print("demo: wrong argument gives a Lua error:", ok, err)
