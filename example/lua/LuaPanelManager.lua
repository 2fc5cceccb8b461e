-- Receives each LuaPanel's InitLua: prints the panel's module name and its object table.
LuaPanelManager = {received = {}}

function LuaPanelManager.InitPanel(panel, objects)
    local line = 'InitPanel ' .. panel.luaModelName .. ' ' .. tostring(objects)
    print('LuaPanelManager.' .. line)
    table.insert(LuaPanelManager.received, line)
end

return LuaPanelManager
