-- Lua HTTP (job 15): dotnet run --project example -- example/lua/web_demo.lua
-- Makes LuaWebService and LuaUnityWebRequest requests to the host's server (global webBaseUrl), run on the
-- host's WebDemo (global webDemo); each callback prints what it gets with its request's class and id.
local LuaWebService = LuaFramework.LuaWebService
local LuaUnityWebRequest = LuaFramework.LuaUnityWebRequest
local url = webBaseUrl

local function say(request, what)
    print("web_demo: " .. tostring(request) .. " " .. request.id .. " " .. what)
end

local function OnText(text, request)
    say(request, "text: " .. text)
end

local function OnFailed(code, request)
    say(request, "failed with code " .. code)
end

local function OnBuffer(bytes, request)
    say(request, "buffer of " .. #bytes .. " bytes: " .. bytes)
end

local function OnTexture(texture, request)
    say(request, "texture: " .. tostring(texture))
end

local function OnAudio(clip, request)
    say(request, "audio clip: " .. tostring(clip))
end

-- LuaWebService: a GET with parameters, a form POST, a JSON POST with a header, a 401.
LuaWebService.New(webDemo, 0, url .. "/hello", "name=mahjong", OnText, OnFailed):StartService()
LuaWebService.New(webDemo, 1, url .. "/echo", "seat=east&score=12", OnText, OnFailed):StartService()
local json = LuaWebService.CreateJsonHttpRequest(webDemo, 1, url .. "/echo", OnText, OnFailed)
json:AddHeader("Content-Type", "application/json")
json:SetParam('{"table":7}')
json:StartJsonService(true)
LuaWebService.New(webDemo, url .. "/vip", OnText, OnFailed):StartService()

-- LuaUnityWebRequest: text, a form with upload data (buffer), texture, audio, a 404, and one aborted.
local text = LuaUnityWebRequest.New(webDemo, 0, url .. "/hello", "from=unitywebrequest", OnFailed)
text:RegisterTextCallback(OnText)
text:StartService()
local post = LuaUnityWebRequest.New(webDemo, OnFailed)
post:CreatePostOnly(url .. "/echo")
post:AddUploadData("+upload")
post:AddStringFormData("room", "8")
post:BuildFormData()
post:RegisterBufferCallback(OnBuffer)
post:StartService()
local texture = LuaUnityWebRequest.New(webDemo, url .. "/avatar.png", OnFailed)
texture:RegisterTextureCallback(OnTexture, false)
texture:StartService()
local audio = LuaUnityWebRequest.New(webDemo, url .. "/ding.wav", OnFailed)
audio:RegisterAudioCallback(OnAudio, 20) -- AudioType.WAV
audio:StartService()
local missing = LuaUnityWebRequest.New(webDemo, url .. "/missing", OnFailed)
missing:RegisterTextCallback(OnText)
missing:StartService()
local aborted = LuaUnityWebRequest.New(webDemo, url .. "/hello", OnFailed)
aborted:RegisterTextCallback(OnText)
aborted:StartService()
aborted:Abort()
say(aborted, "aborted")
