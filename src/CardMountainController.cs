/*
 * Keeps a wall of cards split into four rows, one per seat, and hides cards one at a time as they
 * are drawn. SetPlayerIndex must be called first: it puts the forward cursor (currentPlayerIndex,
 * beginIndex) and the backward cursor (startPlayerIndex, tailIndex) at the same seat and position.
 * GetOne then draws forward and moves to the next seat when a row runs out. GetTail draws backward
 * and moves to the previous seat. GetOne compares its seat with startPlayerIndex, so moves made by
 * GetTail change where GetOne starts in a row. The row arrays are filled in the editor by
 * GetPlayerCardData.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class CardMountainController : MonoBehaviour
{
    [NoToLua]
    public Transform cardTf;
    public Transform[] cards1;
    public Transform[] cards2;
    public Transform[] cards3;
    public Transform[] cards4;

    /// <summary>
    /// Filled in Awake in seat order, so seat index 0 to 3 selects cards1 to cards4.
    /// </summary>
    public List<Transform[]> m_Cards = new List<Transform[]>();

    /// <summary>
    /// When true, a child named n goes to slot childCount - n, which reverses the row; when false
    /// it goes to slot n - 1. With 34 children, child "1" lands in slot 33 or in slot 0.
    /// </summary>
    public bool fanXiang = true;
    public int currentPlayerIndex;
    public int startPlayerIndex;
    public int beiginPlayerIndex;
    public int beginIndex;
    public int tailIndex;

    void Awake()
    {
        m_Cards.Clear();
        m_Cards.Add(cards1);
        m_Cards.Add(cards2);
        m_Cards.Add(cards3);
        m_Cards.Add(cards4);
    }

    /// <summary>
    /// Re-enables every card but turns off each card's parent row, so the wall stays hidden until
    /// ShowAllCard turns the rows back on.
    /// </summary>
    public void ResetAll()
    {
        for (int i = 0; i < m_Cards.Count; i++)
        {
            Transform[] cardSaved = m_Cards[i];
            for (int j = 0; j < cardSaved.Length; j++)
            {
                if (!cardSaved[j].gameObject.activeSelf)
                {
                    cardSaved[j].gameObject.SetActive(true);
                }
                if (cardSaved[j].parent.gameObject.activeSelf)
                {
                    cardSaved[j].parent.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Positions are counted in stacks of two cards, because GetOne and GetTail multiply them by 2
    /// to get a card slot.
    /// </summary>
    public void SetPlayerIndex(int playerIndex, int index)
    {
        currentPlayerIndex = playerIndex;
        startPlayerIndex = playerIndex;
        beginIndex = index;
        beiginPlayerIndex = playerIndex;
        tailIndex = beginIndex;
    }

    public void SetCardVisiable(int pIndex, int index, bool visible)
    {
        Transform[] cardSaved = m_Cards[pIndex];
        cardSaved[index].gameObject.SetActive(visible);
    }

    public void GetTail()
    {
        Transform[] cardSaved = m_Cards[startPlayerIndex];
        // Example: tailIndex 5 gives index 9, so the loop checks slots 8 and 9, then 6 and 7, and
        // so on, which are the stacks just before the starting stack. tailIndex 0 starts from the
        // row's last slot instead.
        int index = tailIndex * 2;
        if (index == 0)
        {
            index = cardSaved.Length;
        }
        index--;
        bool allClosed = true;
        for (int i = index; i > 0; i -= 2)
        {
            bool jumpOut = false;
            // Within a stack, the lower slot is hidden before the upper one.
            if (cardSaved[i - 1] != null && cardSaved[i - 1].gameObject.activeSelf)
            {
                cardSaved[i - 1].gameObject.SetActive(false);
                jumpOut = true;
            }
            if (!jumpOut && cardSaved[i] != null && cardSaved[i].gameObject.activeSelf)
            {
                cardSaved[i].gameObject.SetActive(false);
                jumpOut = true;
            }
            if (jumpOut)
            {
                allClosed = false;
                break;
            }
        }
        // No card is left before the start in this row, so the search moves back one seat,
        // wrapping from 0 to 3. It continues from that row's end and stops once it comes back
        // round to beiginPlayerIndex.
        if (allClosed)
        {
            startPlayerIndex--;
            while (startPlayerIndex < 0)
            {
                startPlayerIndex += 4;
            }
            if (startPlayerIndex != beiginPlayerIndex)
            {
                tailIndex = 0;
                GetTail();
            }
        }
    }

    public void GetOne()
    {
        Transform[] cardSaved = m_Cards[currentPlayerIndex];
        int index = 0;
        // Only the starting seat begins at its offset. For example, beginIndex 5 begins at slot
        // 10, while other seats begin at slot 0.
        if (currentPlayerIndex == startPlayerIndex)
        {
            index = beginIndex * 2;
        }
        bool allClosed = true;
        for (; index < cardSaved.Length; index++)
        {
            if (cardSaved[index].gameObject.activeSelf)
            {
                allClosed = false;
                cardSaved[index].gameObject.SetActive(false);
                break;
            }
        }
        // After the row runs out, the next seat is taken modulo 4. When the search wraps back to
        // the starting seat, beginIndex is cleared so the cards before the start position can also
        // be drawn.
        if (allClosed)
        {
            currentPlayerIndex++;
            currentPlayerIndex = currentPlayerIndex % 4;
            if (currentPlayerIndex == startPlayerIndex)
            {
                beginIndex = 0;
            }
            GetOne();
        }
    }

    [ContextMenu("ShowAllCard")]
    public void ShowAllCard()
    {
        for (int i = 0; i < m_Cards.Count; i++)
        {
            Transform[] cardSaved = m_Cards[i];
            for (int j = 0; j < cardSaved.Length; j++)
            {
                if (!cardSaved[j].gameObject.activeSelf)
                {
                    cardSaved[j].gameObject.SetActive(true);
                }
                if (!cardSaved[j].parent.gameObject.activeSelf)
                {
                    cardSaved[j].parent.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// card_dz 预设
    /// </summary>
    [NoToLua]
    [ContextMenu("GetPlayerCardData")]
    public void GetPlayerCardData()
    {
        // Expects four children of cardTf with these names. Each row array is sized to its row's
        // child count.
        Transform card1Tf = cardTf.Find("down_1");
        Transform card2Tf = cardTf.Find("left_1");
        Transform card3Tf = cardTf.Find("top_1");
        Transform card4Tf = cardTf.Find("right_1");
        cards1 = new Transform[card1Tf.childCount];
        cards2 = new Transform[card2Tf.childCount];
        cards3 = new Transform[card3Tf.childCount];
        cards4 = new Transform[card4Tf.childCount];
        GetPlayerChildCardData(cards1, card1Tf);
        GetPlayerChildCardData(cards2, card2Tf);
        GetPlayerChildCardData(cards3, card3Tf);
        GetPlayerChildCardData(cards4, card4Tf);
    }

    [NoToLua]
    public void GetPlayerChildCardData(Transform[] saved, Transform rowTf)
    {
        for (int i = 0; i < rowTf.childCount; i++)
        {
            Transform tf = rowTf.GetChild(i);
            int number = 0;
            // Children whose names are not integers are skipped and leave their slot null.
            if (int.TryParse(tf.gameObject.name, out number))
            {
                if (fanXiang)
                {
                    saved[rowTf.childCount - number] = tf;
                }
                else
                {
                    saved[number - 1] = tf;
                }
            }
        }
    }
}
