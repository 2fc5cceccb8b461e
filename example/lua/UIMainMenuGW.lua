-- Called back by CCustomizeIcon with the picked avatar, and by AVController when a video stops.
UIMainMenuGW = {}

function UIMainMenuGW.OnGetTexture(texture)
    print("UIMainMenuGW.OnGetTexture", texture)
end

function UIMainMenuGW.AvStopBack()
    print("UIMainMenuGW.AvStopBack")
end

return UIMainMenuGW
