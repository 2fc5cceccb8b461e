-- Receives each LuaPanel's InitLua: prints the panel's module name and its object table, then what Lua
-- reads from the table through getItem.
LuaPanelManager = {received = {}}

function LuaPanelManager.InitPanel(panel, objects)
    local line = 'InitPanel ' .. panel.luaModelName .. ' ' .. tostring(objects)
    print('LuaPanelManager.' .. line)
    table.insert(LuaPanelManager.received, line)
    -- ":Comp", "!", "!~", "!~" with "~~", "~~" itself and a key that is not there.
    for _, key in ipairs({'Title:UILabel', 'Frame/Logo', 'Buttons', 'Buttons/Guest', 'Group', 'Missing'}) do
        print('LuaPanelManager.getItem ' .. key, objects:getItem(key))
    end
    local guest = objects:getItem('Buttons/Guest')
    if guest then
        print('LuaPanelManager.GetUnityObjectPath', panel:GetUnityObjectPath(guest, ''))
    end
    local items = objects:getItem('Items:LuaUnityObjects')
    if items then
        print('LuaPanelManager.Items', items:getItem(1), items:getItem(2))
    end
end

return LuaPanelManager
