/*
 * Drives a CardMountainController through Lua calls on the global wall and checks which tiles are
 * hidden afterwards. Each test starts the wall with TableScript.Start, runs Lua chunks, then reads
 * tile visibility through Shown and the controller's player-index fields.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Job 9 on the host's wall: four rows of 34 tiles (17 positions), laid out as the card_dz prefab is.
/// </summary>
public class WallTests
{
    static bool Shown(CardMountainController m, int row, int slot)
    {
        // Only activeSelf is read, so a tile under a hidden row still counts as shown; the reset
        // test relies on that.
        return m.m_Cards[row][slot].gameObject.activeSelf;
    }

    [Fact]
    public void HeadAndTailWalkAcrossRows()
    {
        CardMountainController m = TableScript.Start<CardMountainController>("Wall", "wall");
        Assert.Equal("34", m.m_Cards[0][0].name);

        TableScript.Lua("wall:SetPlayerIndex(0, 1) wall:GetOne()");
        Assert.False(Shown(m, 0, 2));
        Assert.True(Shown(m, 0, 1));
        // Thirty-three draws in all empty the rest of row 0 and reach row 1, moving
        // currentPlayerIndex to 1.
        TableScript.Lua("for i = 1, 32 do wall:GetOne() end");
        Assert.False(Shown(m, 1, 0));
        Assert.Equal(1, m.currentPlayerIndex);

        TableScript.Lua("wall:GetTail() wall:GetTail()");
        Assert.False(Shown(m, 0, 0));
        Assert.False(Shown(m, 0, 1));
        // The third tail draw passes to row 3, hiding slot 32 but not 33.
        TableScript.Lua("wall:GetTail()");
        Assert.Equal(3, m.startPlayerIndex);
        Assert.False(Shown(m, 3, 32));
        Assert.True(Shown(m, 3, 33));
    }

    [Fact]
    public void ResetHidesTheRowsAndShowAllBringsThemBack()
    {
        CardMountainController m = TableScript.Start<CardMountainController>("Wall", "wall");
        TableScript.Lua("wall:SetPlayerIndex(2, 0) wall:GetOne() wall:ResetAll()");
        Assert.True(Shown(m, 2, 0));
        Assert.False(m.m_Cards[2][0].parent.gameObject.activeSelf);
        TableScript.Lua("wall:ShowAllCard()");
        Assert.True(m.m_Cards[2][0].gameObject.activeInHierarchy);
    }
}
