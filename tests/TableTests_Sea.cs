/*
 * Drives MahjongSeaController through its Lua wrap: discards fly in with the hand animation one at
 * a time, are laid out in rows, are laid out again by ResetAll, and RemoveLast followed by ChuPai
 * reuses the slot just freed. Positions are checked against the first slot, start, built from the
 * hand animator's start position and offset.
 */
using UnityEngine;
using Xunit;

public class TableTests_Sea
{
    public TableTests_Sea()
    {
        // Each test gets a fresh engine; TableScript.Start does not reset it.
        Engine.Reset();
    }

    [Fact]
    public void Job8_DiscardsQueueLayOutInRowsRedrawAndReuseTheLastSlot()
    {
        MahjongSeaController sea = TableScript.Start<MahjongSeaController>("Sea", "sea");
        MahjongHandAnimController hand = sea.handAnim;
        Vector3 start = hand.startPosition + hand.setCardOffset;
        // Two discards in one chunk: the first is carried under the hand's virtual parent while
        // the second waits unparented, so they are handled in turn.
        TableScript.Lua("sea:ChuPai('W1', 0) sea:ChuPai('W2', 1)");
        Engine.Step(0.05f);
        Assert.Same(hand.virtualParent, sea.cardTransforms[0].parent);
        Assert.Null(sea.cardTransforms[1].parent);

        TableScript.Seconds(2f);
        Assert.Equal(hand.resetPosition, hand.handTransform.position);
        Assert.All(sea.cardTransforms, t => Assert.Same(hand.transform, t.parent));
        Assert.Equal(start, sea.cardTransforms[0].position);
        // With a second argument of 1 the tile lies sideways and steps 0.035 from the first; the
        // run at the end, all with 0, steps 0.03.
        Assert.Equal(start + new Vector3(0.035f, 0f, 0f), sea.cardTransforms[1].position);
        // The arrow marks the newest discard.
        Assert.Equal(hand.arrowTrans.position, sea.cardTransforms[1].position);

        Quaternion sideways = sea.cardTransforms[1].rotation;
        // AddNewCard places 23 more tiles, then ResetAll lays out all 25 again, keeping the
        // sideways tile's rotation.
        TableScript.Lua("for i = 3, 25 do sea:AddNewCard('T' .. (i % 9 + 1), 0) end sea:ResetAll()");
        Engine.Step(0.05f);
        Assert.Equal(25, sea.cardTransforms.Count);
        Assert.Equal(start, sea.cardTransforms[0].position);
        Assert.Equal(start + new Vector3(0.035f, 0f, 0f), sea.cardTransforms[1].position);
        Assert.Equal(sideways, sea.cardTransforms[1].rotation);
        // The 25th tile sits 0.18 across and 0.123 back from the first slot, in a later row.
        Assert.Equal(start + new Vector3(0.18f, 0f, -0.123f), sea.cardTransforms[24].position);

        Vector3 last = sea.cardTransforms[24].position;
        // RemoveLast followed by ChuPai puts B9 at the position the removed tile had, keeping the
        // count at 25.
        TableScript.Lua("sea:RemoveLast() sea:ChuPai('B9', 0)");
        TableScript.Seconds(1f);
        Assert.Equal(25, sea.cardTransforms.Count);
        Assert.Equal("B9", sea.GetLastCard().name);
        Assert.Equal(last, sea.GetLastCard().position);

        TableScript.Lua("sea:ResetAll()");
        Assert.Equal(25, sea.cardTransforms.Count);
        Assert.Equal("B9", sea.GetLastCard().name);

        // W2 is removed before it lands, so W3 takes the second slot at a step of 0.03.
        TableScript.Lua("sea:ClearAll() sea:ChuPai('W1', 0) sea:ChuPai('W2', 0) sea:RemoveLast() sea:ChuPai('W3', 0)");
        TableScript.Seconds(2f);
        Assert.Equal(hand.resetPosition, hand.handTransform.position);
        Assert.Same(hand.transform, sea.GetLastCard().parent);
        Assert.Equal(start + new Vector3(0.03f, 0f, 0f), sea.GetLastCard().position);
    }
}
