/*
 * Checks the table's visual and audio components after the host has started via TableScript: two
 * compass variants (winds, seat lighting, two-digit countdown, stop), tile highlight materials,
 * mesh sprites, the xiao hu tile, spine seat animations, the start flash, the light toggle, and
 * sounds with volumes from saved preferences. Some calls go through Lua wraps as in the game,
 * others straight to the components.
 */
using UnityEngine;
using Xunit;

public class TableTests_Visuals
{
    public TableTests_Visuals()
    {
        // Each test gets a fresh engine; TableScript.Start does not reset it.
        Engine.Reset();
    }

    [Fact]
    public void Job10_CompassTurnsWindsLightsTheSeatCountsDownAndStops()
    {
        MahjongCentralController compass = TableScript.Start<MahjongCentralController>("Compass", "compass");
        // Init(1) rotates the wind labels (renderer 0 gets material 1, renderer 3 material 0);
        // StartLighting(2) lights seat 2's material with lightingColor.
        TableScript.Lua("compass:Init(1) compass:StartCountdown(15) compass:StartLighting(2)");
        Assert.Same(compass.centerTextMats[1], compass.textRenders[0].sharedMaterial);
        Assert.Same(compass.centerTextMats[0], compass.textRenders[3].sharedMaterial);
        Assert.Equal(1f, compass.centerTextMats[3].GetColor("_DecalColor").a);
        Assert.Equal(0f, compass.centerTextMats[2].GetColor("_DecalColor").a);
        Assert.Equal(compass.lightingColor, compass.centerLightingMats[2].GetColor("_TintColor"));

        string shown = "";
        // Reads the tens and units digit sprites once per second from 15 down to 0, giving "15 14
        // ... 00".
        for (int second = 15; second >= 0; second--)
        {
            shown += compass.countdownRenderers[0].sprite.name + compass.countdownRenderers[1].sprite.name + " ";
            Engine.Step(1f);
        }
        Assert.Equal("15 14 13 12 11 10 09 08 07 06 05 04 03 02 01 00 ", shown);

        TableScript.Lua("compass:StartCountdown(9)");
        // Restarted at 9, one second brings the units digit to 8; StopAll then freezes it, so it
        // still shows 8 a second later.
        Engine.Step(1f);
        TableScript.Lua("compass:StopAll()");
        Engine.Step(1f);
        Assert.Equal("8", compass.countdownRenderers[1].sprite.name);
        // StopAll also clears seat 2's lighting colour and glow.
        Assert.Equal(compass.whiteClear, compass.centerLightingMats[2].GetColor("_TintColor"));
        Assert.Equal(0f, compass.centerLightingBarMats[2].GetColor("_GlowColor").a);
    }

    [Fact]
    public void Job10_HighlightCompassSwapsTheSeatLabel()
    {
        MahjongCentralVer1Controller compass = TableScript.Start<MahjongCentralVer1Controller>("CompassVer1", "compass");
        TableScript.Lua("compass:Init(2) compass:StartLighting(1)");
        // Lighting seat 1 after Init(2) gives renderer 1 the highlight material at index 3;
        // StopAll puts back the normal material at the same index.
        Assert.Same(compass.centerTextHighlightMats[3], compass.textRenders[1].sharedMaterial);
        Assert.Same(compass.centerTextMats[2], compass.textRenders[0].sharedMaterial);
        TableScript.Lua("compass:StopAll()");
        Assert.Same(compass.centerTextMats[3], compass.textRenders[1].sharedMaterial);
    }

    [Fact]
    public void Job11_MaterialSetsMeshSpriteXiaoHuTileSpineSeatFlashEndAndToggle()
    {
        MahjongCardController hand = TableScript.Start<MahjongCardController>("MyHand", "hand");
        TableScript.Lua("hand:SetCard(1, 'W1', true) hand:SetCard(2, 'W1', true)");
        MahjongMaterialController tile = hand.GetIndex(1).GetComponent<MahjongMaterialController>();
        LuaFramework.LuaBindingManager.Instance.getLuaState()["tile"] = tile;
        // Only tile 1 gets the highlight face; tile 2 keeps its own instance of the normal face,
        // named "TileNormalFace (...".
        TableScript.Lua("tile:SetMaterial(1)");
        Assert.StartsWith("TileNormalFace_Highlight", tile.meshRenderer.materials[1].name);
        Assert.StartsWith("TileNormalFace (", hand.GetIndex(2).GetComponent<MeshRenderer>().materials[1].name);

        MahjongCardSprite face = GameObject.Find("CardSprite").GetComponent<MahjongCardSprite>();
        face.ChangeSprite(2);
        // ChangeSprite(2) swaps in the mesh at index 2.
        Assert.Same(face.meshSprites[2], face.GetComponent<MeshFilter>().mesh);

        // Setting xiao hu card 3 creates a child named "3" under the hand's virtual parent, at
        // slot 3's position.
        GameObject.Find("XiaoHuAnim").GetComponent<MahjongXiaoHuAnimController>().SetCard(3, "B7");
        Transform xiaoHu = hand.xiaoHuVirtualParent.Find("3");
        Assert.Equal(hand.cardPosition[2], xiaoHu.position);

        SpineAnimController spine = GameObject.Find("SpineSeats").GetComponent<SpineAnimController>();
        // One step lets the spine controller hide its second set of skeletons.
        Engine.Step(0.05f);
        Assert.False(spine.skeletonAnim2[0].gameObject.activeSelf);
        // ChangeAnim shows seat 2's second skeleton playing "Hu" and hides its first.
        spine.ChangeAnim(1, 2, "Hu");
        Assert.True(spine.skeletonAnim2[2].gameObject.activeSelf);
        Assert.Equal("Hu", spine.skeletonAnim2[2].AnimationName);
        Assert.False(spine.skeletonAnim1[2].gameObject.activeSelf);

        GameObject flash = GameObject.Find("StartFlash");
        SpriteRenderer flashRenderer = flash.GetComponent<SpriteRenderer>();
        // 3.2 seconds (64 steps) fades the flash to alpha 0 and deactivates it.
        TableScript.Seconds(3.2f);
        Assert.False(flash.activeSelf);
        Assert.Equal(0f, flashRenderer.color.a);
        GameObject light = GameObject.Find("TableLight");
        Assert.True(light.activeSelf);
        GameObject lightSwitch = GameObject.Find("LightSwitch");
        // A click switches the light off and a double click switches it on again.
        lightSwitch.SendMessage("OnClick");
        Assert.False(light.activeSelf);
        lightSwitch.SendMessage("OnDoubleClick");
        Assert.True(light.activeSelf);
    }

    [Fact]
    public void Job12_SoundsPlayAndStopByNameWithVolumesByTag()
    {
        // The volumes are saved in beforeLoad so the scene reads them when it is built.
        AudioDictionaries audio = TableScript.Start<AudioDictionaries>("Audio", "audio", () =>
        {
            PlayerPrefs.SetFloat("BGMVolume", 0.3f);
            PlayerPrefs.SetFloat("AudioVolume", 0.6f);
        });
        // The background music source takes BGMVolume and effect sources take AudioVolume.
        Assert.Equal(0.3f, audio.GetAudioSource("bgm_game").volume);
        Assert.Equal(0.6f, audio.GetAudioSource("peng").volume);

        TableScript.Lua("audio:Play('peng') audio:Play('missing')");
        Assert.True(audio.GetAudioSource("peng").isPlaying);
        // A name without a source gives null rather than a source.
        Assert.Null(audio.GetAudioSource("missing"));
        TableScript.Lua("audio:Stop('peng')");
        Assert.False(audio.GetAudioSource("peng").isPlaying);

        // SetAudioVolume changes effect sources only; the background music stays at 0.3.
        TableScript.Lua("audio:SetAudioVolume(0.1)");
        Assert.Equal(0.1f, audio.GetAudioSource("hu").volume);
        Assert.Equal(0.3f, audio.GetAudioSource("bgm_game").volume);
    }
}
