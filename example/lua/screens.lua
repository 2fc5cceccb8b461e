-- Run by the host: the screens from Lua (the login panel is the global loginPanel the host sets once Lua
-- runs), then the user's part (ScreensHost).
loginPanel:LoadAllObjects()
loginPanel:CollectAtlasAndFonts(loginPanel.transform)
print("screens: atlases", #loginPanel.allAtlas, "fonts", #loginPanel.allFonts, "textures", loginPanel.allTextureName[1])
print("screens: UIBasicSprite.Type.Filled", UIBasicSprite.Type.Filled, UIBasicSprite.FillDirection.IntToEnum(4))
local tools = MobileToolsController.Instance.handler
print("screens: device", tools:getCurrentTime("HH:mm"), "wifi", tools:getWifiStrength(), "signal", tools:getSignalLevel(),
    "battery", tools:getBatteryPower())
playScreens = true
