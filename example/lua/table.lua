-- Run by the host: the table from Lua. The controllers are the globals hand, fzHand, sea, compass,
-- compassVer1, wall and audio, which the host sets once Lua runs; the host prints the table as the
-- animations land.
for i = 1, 13 do hand:SetCard(i, 'W' .. ((i - 1) % 9 + 1), true) end
hand:GetCard('B5')
hand:SetSelectCard(3)
print("table: hand selected", hand:GetSelectIndex(), "drawn", hand.cardNames[14])
hand:ChangeLastCardIndex(3)
hand:ShowOperateAnimation('T2', 'T2', 'T2', 0, 2, true)
hand:ShowOperateAnimation('B3', 'B4', 'B5', 1, 1, true)
hand:ShowHuCard('F1', true)
hand:ShowHuCard('F2', true)
hand:ChangeOperateCardsMaterial('T2', 1)
print("table: hand sets shown", hand.operateCards.Count, "queue running", hand.startQueue)

for i = 1, 16 do fzHand:SetCard(i, 'T' .. ((i - 1) % 9 + 1), true) end
fzHand:GetCard('H_Z')
fzHand:ShowOperateAnimation('W9', 'W9', 'W9', -1, 2, false)
print("table: 17-slot hand drawn", fzHand.cardNames[17], "sets", fzHand.operateCards.Count)

sea:ChuPai('W1', 0)
sea:ChuPai('W2', 1)
print("table: discards", sea.cardTransforms.Count, sea.cardNames[1], sea.cardNames[2])

compass:Init(1)
compass:StartCountdown(15)
compass:StartLighting(2)
compassVer1:Init(2)
compassVer1:StartLighting(1)
print("table: compass east seat", compass._dongIndex, "countdown started")

wall:ResetAll()
wall:ShowAllCard()
wall:SetPlayerIndex(1, 16)
for i = 1, 4 do wall:GetOne() end
wall:GetTail()
print("table: wall head row", wall.currentPlayerIndex, "tail row", wall.startPlayerIndex)

audio:Play('hu')
audio:Play('chupai')
audio:Stop('chupai')
audio:Play('no_such_clip')
audio:SetBGMVolume(0.5)
audio:SetAudioVolume(0.8)
print("table: sound no_such_clip", audio:GetAudioSource('no_such_clip'))
playTable = true
