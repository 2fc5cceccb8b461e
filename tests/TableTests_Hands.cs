/*
 * Starts the host for the table scene and drives the hand controllers of 14 and 17 slots through
 * their Lua wraps, as game scripts do. TableScript starts the host (with an optional hook before
 * the scene is built), exposes one component as a Lua global, runs chunks, and advances time in
 * 0.05-second steps. Round is a shared Lua script that needs the global slots set first, so one
 * sequence of draws, selections, claimed sets and flowers is checked on both hand sizes. Each test
 * class constructor resets the engine, since TableScript.Start does not.
 */
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>
/// The table scene, with Lua driving its controllers through their wraps as the game does.
/// </summary>
static class TableScript
{
    /// <summary>
    /// Starts the host up to Lua running in scene MainLoading, and exposes the component on the named
    /// table object to Lua as a global. beforeLoad runs before the scene is built (saved preferences).
    /// </summary>
    public static T Start<T>(string objectName, string global, System.Action beforeLoad = null) where T : Component
    {
        Host.Start(null);
        if (beforeLoad != null)
        {
            // Runs between Host.Start and the stepping that builds the scene, so preferences saved
            // here are read when the scene's components start.
            beforeLoad();
        }
        Assert.True(Host.StepUntilLuaStarted(200));
        // GameObject.Find sees only active objects, so the named table object must be active once
        // Lua has started.
        T c = GameObject.Find(objectName).GetComponent<T>();
        LuaBindingManager.Instance.getLuaState()[global] = c;
        return c;
    }

    public static void Lua(string chunk)
    {
        LuaBindingManager.Instance.DoString(chunk);
    }

    public static void Seconds(float seconds)
    {
        // Number of 0.05-second steps, rounded to nearest: 2.5 s gives 50 steps, 3.2 s gives 64,
        // 0.5 s gives 10.
        for (int i = 0; i < Mathf.FloorToInt(seconds / 0.05f + 0.5f); i++)
        {
            Engine.Step(0.05f);
        }
    }

    /// <summary>
    /// A hand of slots - 1 tiles, the drawn one, slot 3 picked twice, then a peng, a chi asked for while
    /// the peng plays, and two flowers.
    /// </summary>
    public const string Round = @"
        for i = 1, slots - 1 do hand:SetCard(i, 'W' .. ((i - 1) % 9 + 1), true) end
        hand:GetCard('B5')
        hand:SetSelectCard(3)
        raised = hand:GetSelectIndex()
        hand:SetSelectCard(3)
        hand:ChangeLastCardIndex(3)
        hand:ShowOperateAnimation('T2', 'T2', 'T2', 0, 2, true)
        hand:ShowOperateAnimation('B3', 'B4', 'B5', 1, 1, true)
        hand:ShowHuCard('F1', true)
        hand:ShowHuCard('F2', true)";
}

public class TableTests_Hands
{
    public TableTests_Hands()
    {
        // Each test gets a fresh engine; TableScript.Start itself does not reset.
        Engine.Reset();
    }

    [Fact]
    public void Job6_HandDrawsSelectsClaimsSetsInTurnAndResets()
    {
        MahjongCardController hand = TableScript.Start<MahjongCardController>("MyHand", "hand");
        // slots is read later by Round; selecting tile 3 raises it.
        TableScript.Lua("slots = 14 hand:SetCard(3, 'W3', true) hand:SetSelectCard(3)");
        // Hand indices start at 1, card positions at 0, so tile 3 sits at cardPosition[2] plus
        // upOffset.
        Assert.Equal(hand.cardPosition[2] + hand.upOffset, hand.GetIndex(3).position);

        // The leading SetSelectCard(3) toggles off the earlier selection; inside Round the first
        // select raises tile 3 (saved as raised) and the second lowers it again, leaving index 0.
        TableScript.Lua("hand:SetSelectCard(3)" + TableScript.Round);
        Assert.Equal(3, System.Convert.ToInt32(LuaBindingManager.Instance.GetVariable("raised")));
        Assert.Equal(0, hand.GetSelectIndex());
        Assert.Equal(hand.cardPosition[2], hand.GetIndex(3).position);
        // The drawn B5 goes to the last slot, 14, at cardPosition[13].
        Assert.Equal(hand.cardPosition[13], hand.GetIndex(14).position);
        Assert.Equal("B5", hand.cardNames[13]);
        Assert.True(hand.GetIndex(1).GetComponent<BoxCollider>().enabled);
        // Only the peng set exists at once; the chi requested while the peng animation plays is
        // added after it finishes.
        Assert.Single(hand.operateCards);

        // 2.5 seconds (50 steps) lets both set animations and the flower animation finish.
        TableScript.Seconds(2.5f);
        Assert.Equal(2, hand.operateCards.Count);
        for (int set = 0; set < 2; set++)
        {
            Assert.All(hand.operateCards[set], t => Assert.Same(hand.transform, t.parent));
            // The middle tile of each set sits 0.02 above its set's parent position.
            Assert.Equal(hand.operateParents[set].position + new Vector3(0f, 0.02f, 0f), hand.operateCards[set][1].position);
        }
        // The chi set's third tile is the drawn B5.
        Assert.Equal("B5", hand.operateCards[1][2].name);
        Assert.Equal("F1", hand.huaTransform[0].GetChild(0).name);
        Assert.Equal("F2", hand.huaTransform[1].GetChild(0).name);
        Assert.True(hand.buHuaParticle.isPlaying);

        TableScript.Lua("hand:ResetAll()");
        // One step is needed before the removed tiles are gone.
        Engine.Step(0.05f);
        Assert.Equal(0, hand.transform.childCount);
        Assert.Equal(0, hand.huaTransform[0].childCount + hand.huaTransform[1].childCount);
        Assert.Empty(hand.operateCards);
        // After ResetAll, lastCardIndex is slots - 1: 13 here, 16 for the 17-slot hand.
        Assert.Equal(13, hand.lastCardIndex);
    }

    [Fact]
    public void Job7_SeventeenSlotHandTakesTheSamePath()
    {
        FZMahjongCardController hand = TableScript.Start<FZMahjongCardController>("FZHand", "hand");
        // Round fills slots 1 to 16 here; tile 16 gets 'W' .. ((16 - 1) % 9 + 1), i.e. W7, which
        // is cardNames[15].
        TableScript.Lua("slots = 17" + TableScript.Round);
        Assert.Equal(3, System.Convert.ToInt32(LuaBindingManager.Instance.GetVariable("raised")));
        Assert.Equal(hand.cardPosition[16], hand.GetIndex(17).position);
        Assert.Equal("W7", hand.cardNames[15]);
        Assert.Single(hand.operateCards);

        TableScript.Seconds(2.5f);
        Assert.Equal(2, hand.operateCards.Count);
        Assert.All(hand.operateCards[1], t => Assert.Same(hand.transform, t.parent));
        Assert.Equal(hand.operateParents[1].position + new Vector3(0f, 0.02f, 0f), hand.operateCards[1][1].position);
        Assert.Equal("F2", hand.huaTransform[1].GetChild(0).name);

        TableScript.Lua("hand:ResetAll()");
        Engine.Step(0.05f);
        Assert.Equal(0, hand.transform.childCount + hand.huaTransform[0].childCount);
        Assert.Equal(16, hand.lastCardIndex);
    }

    [Fact]
    public void Job7_HandAboveTheTableRaisesTilesBeforeReadyAndTakesAFifthSet()
    {
        FZMahjongCardController hand = TableScript.Start<FZMahjongCardController>("FZHand", "hand");
        for (int i = 0; i < 17; i++)
        {
            // Lifting every slot to y = 0.5 puts the hand above the table, which is the case this
            // test covers.
            hand.cardPosition[i].y = 0.5f;
        }
        TableScript.Lua("for i = 1, 16 do hand:SetCard(i, 'T1', true) end hand:SetSelectCardBeforeReady(2)");
        // SetSelectCardBeforeReady raises tile 2 by the same upOffset as a normal selection.
        Assert.Equal(hand.cardPosition[1] + hand.upOffset, hand.GetIndex(2).position);

        TableScript.Lua("for i = 1, 5 do hand:ChangeLastCardIndex(3) end hand:GetCard('B5')");
        // After five ChangeLastCardIndex(3) calls the drawn tile lands at the first slot shifted
        // by operateOffset[5] plus one slot step (slot 17 minus slot 16).
        Assert.Equal(hand.cardPosition[0] + hand.operateOffset[5] + hand.cardPosition[16] - hand.cardPosition[15], hand.GetIndex(17).position);
    }

    [Fact]
    public void Job7_LocalBackHandDiscardsInItsOwnSpaceAndClearsMidMove()
    {
        FZMahjongCardController hand = TableScript.Start<FZMahjongCardController>("FZHand", "hand");
        // Moving the hand off the origin makes world and local positions differ, so the
        // local-space check below means something.
        hand.transform.position = new Vector3(0f, 0.5f, 0f);
        TableScript.Lua("hand.useLocal = true for i = 1, 16 do hand:SetCard(i, 'T1', true) end");
        // A fixed seed makes SendCard's use of Random repeatable.
        UnityEngine.Random.InitState(1);
        TableScript.Lua("hand:GetCard('T1') hand:SendCard(0.1)");
        Assert.True(hand.movingAnim);
        TableScript.Seconds(2f);
        for (int i = 1; i <= 16; i++)
        {
            // In local mode the tiles end at their slot positions in the hand's own space.
            Assert.Equal(hand.cardPosition[i - 1], hand.GetIndex(i).localPosition);
        }

        TableScript.Lua("hand:GetCard('T1') hand:SendCard(0.1)");
        Assert.True(hand.movingAnim);
        // Clearing while the discard still moves stops the move and, after a step, removes every
        // tile.
        TableScript.Lua("hand:ClearHandCard()");
        Engine.Step(0.05f);
        Assert.False(hand.movingAnim);
        Assert.Equal(0, hand.transform.childCount);
    }

    [Fact]
    public void BackHandDiscardsMoveTheDrawnTileIntoTheHand()
    {
        MahjongCardController hand = TableScript.Start<MahjongCardController>("MyHand", "hand");
        TableScript.Lua("for i = 1, 13 do hand:SetCard(i, 'T1', true) end");
        // Six seeds, so SendCard runs with several different random draws.
        for (int seed = 1; seed <= 6; seed++)
        {
            UnityEngine.Random.InitState(seed);
            TableScript.Lua("hand:GetCard('T1') hand:SendCard(0.1)");
            TableScript.Seconds(2f);
            Assert.False(hand.movingAnim);
            // Unity's overloaded == counts a destroyed object as null, which Assert.Null would
            // not.
            Assert.True(hand.GetIndex(14) == null);
            Assert.Equal(13, hand.transform.childCount);
            for (int i = 1; i <= 13; i++)
            {
                // After each discard the remaining tiles are renamed 1 to 13 in slot order.
                Assert.Equal(i.ToString(), hand.GetIndex(i).name);
                Assert.Equal(hand.cardPosition[i - 1], hand.GetIndex(i).position);
            }
        }
    }

    [Fact]
    public void GangJoinsItsPengAndIsTakenOffAgain()
    {
        MahjongCardController hand = TableScript.Start<MahjongCardController>("MyHand", "hand");
        TableScript.Lua("hand:ShowOperateAnimation('B1', 'B2', 'B3', 0, 1, false) hand:ShowOperateAnimation('T2', 'T2', 'T2', -1, 2, false)");
        TableScript.Seconds(0.5f);
        // ShowOperateAnimationFour adds a fourth T2 to the existing T2 set, the second set.
        TableScript.Lua("hand:ShowOperateAnimationFour('T2', nil, nil, nil, 0, 6, false)");
        TableScript.Seconds(0.5f);
        Assert.Equal(4, hand.operateCards[1].Count);
        // GetGangPosition returns the fourth tile of the named set, and null for a set without
        // one.
        Assert.Same(hand.operateCards[1][3], hand.GetGangPosition("T2"));
        Assert.Null(hand.GetGangPosition("B1"));

        TableScript.Lua("hand:RemoveGang('T2')");
        Engine.Step(0.05f);
        Assert.Equal(3, hand.operateCards[1].Count);
        // Six children remain after a step: two sets of three tiles.
        Assert.Equal(6, hand.transform.childCount);
    }
}
