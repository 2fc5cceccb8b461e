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

playPhone = true
