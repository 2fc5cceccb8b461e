-- Called back by WXController once WeChat sign-in has the user's profile.
LuaWxController = {}

function LuaWxController.LoginSuccess(nickname, sex, province, city, country, headimgurl, unionid)
    print("LuaWxController.LoginSuccess", nickname, sex, province, city, country, headimgurl, unionid)
end

return LuaWxController
