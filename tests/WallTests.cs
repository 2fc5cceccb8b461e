using UnityEngine;
using Xunit;

public class WallTests
{
    static readonly string[] Rows = { "down_1", "left_1", "top_1", "right_1" };

    /// <summary>
    /// A wall of four rows of eight tiles (four positions), laid out as the card_dz prefab is.
    /// </summary>
    static CardMountainController BuildWall()
    {
        Engine.Reset();
        GameObject wall = new GameObject("card_dz");
        foreach (string row in Rows)
        {
            GameObject r = new GameObject(row);
            r.transform.parent = wall.transform;
            for (int i = 1; i <= 8; i++)
            {
                new GameObject(i.ToString()).transform.parent = r.transform;
            }
        }
        GameObject holder = new GameObject("mountain");
        holder.SetActive(false);
        CardMountainController mountain = holder.AddComponent<CardMountainController>();
        mountain.cardTf = wall.transform;
        mountain.GetPlayerCardData();
        holder.SetActive(true);
        return mountain;
    }

    static bool Shown(CardMountainController m, int row, int slot)
    {
        return m.m_Cards[row][slot].gameObject.activeSelf;
    }

    [Fact]
    public void HeadAndTailWalkAcrossRows()
    {
        CardMountainController m = BuildWall();
        Assert.Equal("8", m.m_Cards[0][0].name);

        m.SetPlayerIndex(0, 1);
        m.GetOne();
        Assert.False(Shown(m, 0, 2));
        Assert.True(Shown(m, 0, 1));
        for (int i = 0; i < 5; i++)
        {
            m.GetOne();
        }
        m.GetOne();
        Assert.False(Shown(m, 1, 0));
        Assert.Equal(1, m.currentPlayerIndex);

        m.GetTail();
        m.GetTail();
        Assert.False(Shown(m, 0, 0));
        Assert.False(Shown(m, 0, 1));
        m.GetTail();
        Assert.Equal(3, m.startPlayerIndex);
        Assert.False(Shown(m, 3, 6));
        Assert.True(Shown(m, 3, 7));
    }

    [Fact]
    public void ResetHidesTheRowsAndShowAllBringsThemBack()
    {
        CardMountainController m = BuildWall();
        m.SetPlayerIndex(2, 0);
        m.GetOne();
        m.ResetAll();
        Assert.True(Shown(m, 2, 0));
        Assert.False(m.m_Cards[2][0].parent.gameObject.activeSelf);
        m.ShowAllCard();
        Assert.True(m.m_Cards[2][0].gameObject.activeInHierarchy);
    }
}
