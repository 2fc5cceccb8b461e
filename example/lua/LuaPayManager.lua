-- Called back by PayEvent and GWPayManager with pay results and errors.
LuaPayManager = {}

function LuaPayManager.OnPostHttpError(err)
    print("LuaPayManager.OnPostHttpError", err)
end

function LuaPayManager.OnCheckHttpError(err)
    print("LuaPayManager.OnCheckHttpError", err)
end

-- (retcode, msg) from the pay status check, or the JSON text of the other pay route.
function LuaPayManager.OnPayResult(...)
    print("LuaPayManager.OnPayResult", ...)
end

return LuaPayManager
