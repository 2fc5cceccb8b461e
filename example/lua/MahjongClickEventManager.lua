-- Receives MahjongClickEvent's press, click and double-click: prints the object and state.
MahjongClickEventManager = {received = {}}

local function got(line)
    print('MahjongClickEventManager.' .. line)
    table.insert(MahjongClickEventManager.received, line)
end

function MahjongClickEventManager.OnPress(go, state) got('OnPress ' .. tostring(go) .. ' ' .. tostring(state)) end
function MahjongClickEventManager.OnClick(go) got('OnClick ' .. tostring(go)) end
function MahjongClickEventManager.OnDoubleClick(go) got('OnDoubleClick ' .. tostring(go)) end

return MahjongClickEventManager
