-- Lua HTTP demo (job 15): dotnet run --project example -- example/lua/web_demo.lua
-- Setting web_demo has the host's WebDemo send LuaWebService and LuaUnityWebRequest requests to its
-- server on 127.0.0.1; each callback prints what it gets and the request it came from.
web_demo = {}

function web_demo.OnText(text, request)
    print("web_demo text: " .. text .. " (" .. tostring(request) .. ")")
end

function web_demo.OnFailed(code, request)
    print("web_demo failed with code " .. tostring(code) .. " (" .. tostring(request) .. ")")
end

function web_demo.OnBuffer(bytes, request)
    print("web_demo buffer of " .. #bytes .. " bytes: " .. bytes)
end

function web_demo.OnTexture(texture, request)
    print("web_demo texture: " .. tostring(texture))
end

function web_demo.OnAudio(clip, request)
    print("web_demo audio clip: " .. tostring(clip))
end
