-- Run by the host: the video panel, a Dragon Bones slot and a voice message from Lua, then the web view (MediaHost).
local av = AVController.Instance
print("media: video API level ok", av:CheckLevel(), "started", av:AVStart("http://127.0.0.1/intro.mp4", true), "living", av:isLiving())
av:SetVolume(0.8)

print("media: slot", slot.name, "display", slot.displayIndex, "hit at (100,50)", slot:ContainsPoint(100, 50))
slot.displayIndex = 1
print("media: slot display", slot.displayIndex, "hit at (100,50)", slot:ContainsPoint(100, 50), "at (130,50)", slot:ContainsPoint(130, 50))
print("media: slot crossings from (80,50) to (120,50)", slot:IntersectsSegment(80, 50, 120, 50, nil, nil, nil))

local shown = {}
local function quarters(what, p)
    local q = math.floor(p * 4)
    if shown[what] ~= q then
        shown[what] = q
        print("media: " .. what, p)
    end
end
voice.frequency = 8000
voice.maxClipLength = 1
voice.saveFileName = "voice/demo.wav"
voice:RegisterRecordProgress(function(what, p)
    quarters(what, p)
    if p == 1 then
        voice:SaveAudio()
        print("media: saved", voice.saveFileName, "WAV bytes", #voice:GetWAVBytes(), "16-bit bytes", #voice:GetConvertData())
        voice:PlayRecord()
    end
end, "recording")
voice:RegisterPlayProgress(function(what, p)
    quarters(what, p)
    if p == 1 then
        AVController.Instance:AVStop()
    end
end, "playing")
print("media: record", voice:StartRecord())
playMedia = true
