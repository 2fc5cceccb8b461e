-- The Lua module of the scene's LuaPanel "LoginPanel": prints each lifecycle call it gets.
LoginPanel = {received = {}}

local function got(name, go)
    local line = name .. ' ' .. tostring(go)
    print('LoginPanel.' .. line)
    table.insert(LoginPanel.received, line)
end

function LoginPanel.Awake(go) got('Awake', go) end
function LoginPanel.Start(go) got('Start', go) end
function LoginPanel.OnEnable(go) got('OnEnable', go) end
function LoginPanel.OnDisable(go) got('OnDisable', go) end
function LoginPanel.OnDestroy(go) got('OnDestroy', go) end

return LoginPanel
