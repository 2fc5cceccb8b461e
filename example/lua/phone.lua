-- Run by the host: the phone services Lua reaches through the wraps, then the user's part (PhoneHost) with its callbacks.
local link = AndroidOpenUrlHandler.New()
print("phone: opened by link", link:hasUri(), link:getFullUri(), "roomid", link:getQueryParameter("roomid"))
link:copyTextToClipboard("room " .. link:getQueryParameter("roomid"))
print("phone: clipboard", link:getTextFromClipboard(), "wifi", link:getWifiInfo(), "battery", link:getBatteryState(), "ip", link:getIp())
link:clearUri()
print("phone: after clearUri", link:hasUri())

local ios = IOSOpenUrlHandler.New()
ios:setUri("gwmj://join?roomid=654321&from=ios")
print("phone: iOS link roomid", ios:getQueryParameter("roomid"), "from", ios:getQueryParameter("from"))

local tools = AndroidGWTools.New()
print("phone: WeChat installed", tools:isApplicationAvilible("com.tencent.mm"), "QQ installed", tools:isApplicationAvilible("com.tencent.mobileqq"))
tools:showLoginView("PhoneHost", 1, "OnAccount")

-- WeChat shares on Android; the host reports what reached the activity.
local wx = AndroidWXHandler.New()
wx:shareText("Come and play mahjong", false)
-- A 2x2 PNG.
local picture = "\x89PNG\x0d\x0a\x1a\x0a\x00\x00\x00\x0dIHDR\x00\x00\x00\x02\x00\x00\x00\x02\x08\x02\x00\x00\x00\xfd\xd4\x9as\x00\x00\x00\x10IDATx\xdac\xf8\x7f\x80\x01\x88\x18 \x14\x004\xee\x06\xfd\x13\xc3E \x00\x00\x00\x00IEND\xaeB`\x82"
wx:shareUrl("http://game.example/join?roomid=123456", "Room 123456", "Join my table", picture, 2, 2, true)
wx:shareScreen(false)

playPhone = true
