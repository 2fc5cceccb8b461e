/*
 * Lays out and animates one seat's mahjong hand in a Unity scene. Seventeen slots live in
 * cardObjs, and slot 17 (array index 16) holds the drawn tile, placed one spacing past the last
 * live slot. Hand tiles are created from prefabs loaded through ResourceManager and positioned at
 * cardPosition plus the operateOffset entry for the number of claimed sets; upOffset raises a
 * selected tile. Claimed sets and flower tiles are built under a virtual parent, animated, then
 * reparented. Requests that arrive while an animation plays or a tile is still waiting are queued
 * as coroutines and run in order by WaitQueue.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;

public class FZMahjongCardController : YuBehaviour
{
    /// <summary>
    /// When true, SetCard turns on the BoxCollider of each tile it creates.
    /// </summary>
    public bool isMine;
    /// <summary>
    /// Chooses whether cardPosition is read in this transform's local space or in world space;
    /// every positioning method branches on it, and MoveCard converts through SlotToWorld.
    /// </summary>
    public bool useLocal;
    /// <summary>
    /// Rest position of each slot, indexed by slot minus one. The drawn tile's place is
    /// cardPosition[lastCardIndex - 1] plus the spacing cardPosition[16] - cardPosition[15]. For
    /// example, with slots 0.03 apart on x and lastCardIndex 13, the drawn tile sits at
    /// cardPosition[12] + (0.03, 0, 0).
    /// </summary>
    public Vector3[] cardPosition = new Vector3[17];
    /// <summary>
    /// Tile name held in each slot, or null once SetCard clears the slot.
    /// </summary>
    public string[] cardNames = new string[17];

    /// <summary>
    /// 麻将牌的原始父级
    /// </summary>
    public Transform orginParent;
    /// <summary>
    /// Resource folder for ordinary tile prefabs. The second path is used for names in
    /// secondCardNames, and the two tingPai paths replace both in CreateCard17 when isTingPai is
    /// set.
    /// </summary>
    public string parentPath = "Mahjong/Card1";
    public string secondParentPath = "Mahjong/Card5";
    public string tingPaiParentPath = "Mahjong/Card7";
    public string tingPaiSecondParentPath = "Mahjong/Card7";

    /// <summary>
    /// Tile names whose prefabs load from the second folder. A name only affects tiles created
    /// after it is added.
    /// </summary>
    public List<string> secondCardNames = new List<string>();

    /// <summary>
    /// Transform of the tile in each slot, indexed by slot minus one; index 16 is the drawn tile.
    /// </summary>
    public Transform[] cardObjs = new Transform[17];
    /// <summary>
    /// Rotation given to every hand tile at creation. GetCardPositionByName overwrites it with the
    /// world rotation of the last numbered child it reads.
    /// </summary>
    public Vector3 cardEulerAngles = Vector3.zero;
    /// <summary>
    /// Routes SetCard through CreateCard17, so isTingPai can swap the prefab folders.
    /// </summary>
    public bool useTingPaiMode;
    public bool isTingPai;

    public AnimationClip normalGetMahjongAnim;

    public string xiaoHuAnimName = "HuPai";

    public Animation operateAnimation;
    public Transform operateAnimationTransform;
    public Transform operateVirtualParent;
    public ParticleSystem operateParticle;

    public Transform xiaoHuVirtualParent;

    public Animation leftArmAnim;
    public Animation rightArmAnim;

    /// <summary>
    /// Number of claimed sets shown. It indexes operateOffset, so it must stay below
    /// operateOffset.Length (6): a sixteen-tile hand can claim five sets.
    /// </summary>
    public int operateCardsCount = 0;

    public Transform huaParent;
    /// <summary>
    /// Added to a slot's rest position to raise a tile. SetSelectCardBeforeReady compares only the
    /// y component to tell a raised tile from one at rest.
    /// </summary>
    public Vector3 upOffset = new Vector3(0, 0.04f, 0);
    /// <summary>
    /// Shift applied to every hand position, picked by operateCardsCount, so the hand moves along
    /// as claimed sets are laid down.
    /// </summary>
    public Vector3[] operateOffset = new Vector3[6];

    /// <summary>
    /// Anchor for each claimed set. ShowOperateAnimation puts the animation root at
    /// operateParents[operateCards.Count] and starts no new set once that count reaches this
    /// array's length.
    /// </summary>
    public Transform[] operateParents = new Transform[4];

    /// <summary>
    /// Flower slots. A slot counts as empty when it has no children, and the auto-placement and
    /// GetEmptyHuaTransform rely on that.
    /// </summary>
    public Transform[] huaTransform;
    /// <summary>
    /// Holds a flower tile while buHuaAnim plays. While it has a child, ShowHuaAnim queues the
    /// request instead of showing it.
    /// </summary>
    public Transform huaPaiVirtualParent;
    public Animation buHuaAnim;
    public ParticleSystem buHuaParticle;

    /// <summary>
    /// Handle of the running MoveCard, kept so ClearCard and ClearHandCard can stop it.
    /// </summary>
    public Coroutine moveCardCoroutine;

    /// <summary>
    /// 1-based slot raised by SetSelectCard, with 0 meaning none. It starts at 17, so the first
    /// SetSelectCard(17) toggles to 0 and raises nothing.
    /// </summary>
    public int selectIndex = 17;
    /// <summary>
    /// 1-based number of the last live hand slot. It starts at 16, is lowered by
    /// ChangeLastCardIndex and is set back to 16 by ClearCard.
    /// </summary>
    public int lastCardIndex = 16;

    public string pengAnimName = "Peng";
    public string buHuaAnimName = "GaiPai";
    public string buGangAnimName = "GaiPai";

    /// <summary>
    /// One list per claimed set, holding 3 or 4 tile transforms in creation order. RemoveGang and
    /// GetGangPosition pick a set by its first two tiles having the same name.
    /// </summary>
    public List<List<Transform>> operateCards = new List<List<Transform>>();
    [NoToLua]
    public Queue<IEnumerator> queues = new Queue<IEnumerator>();

    /// <summary>
    /// True while WaitQueue is draining, so that callers start only one drainer.
    /// </summary>
    public bool startQueue = false;
    [NoToLua]
    public bool movingAnim;
    /// <summary>
    /// The drawn tile during its flight. ClearHandCard needs it because the tile has already left
    /// cardObjs.
    /// </summary>
    private Transform movingCard;
    private ParticleSystem m_particleSystem;
    private bool isBuhua;

    /// <summary>
    /// Affects only prefabs loaded later; tiles already in the scene keep theirs.
    /// </summary>
    public void AddSecondCardName(string cardName)
    {
        this.secondCardNames.Add(cardName);
    }

    public void ClearSecondCardName()
    {
        this.secondCardNames.Clear();
    }

    /// <summary>
    /// 设置麻将
    /// </summary>
    /// <param name="index">牌组位置</param>
    /// <param name="cardName">牌名</param>
    /// <param name="isShow">展示牌</param>
    public void SetCard(int index, string cardName, bool isShow = false)
    {
        // Empty the slot first, so a null cardName leaves it cleared. Unity destroys the old tile
        // at the end of the frame.
        this.cardNames[index - 1] = null;
        if (this.cardObjs[index - 1] != null)
        {
            ReleaseGameObject(cardObjs[index - 1].gameObject);
        }
        if (cardName == null)
        {
            return;
        }

        this.cardNames[index - 1] = cardName;
        GameObject newObj = null;
        if (useTingPaiMode)
        {
            // The 1-based index is passed so CreateCard17 can keep the drawn tile, slot 17, out of
            // the tingPai folders.
            newObj = CreateCard17(cardName,
                cardPosition[index - 1] + operateOffset[operateCardsCount],
                Quaternion.Euler(cardEulerAngles), index);
        }
        else
        {
            newObj = CreateCard(cardName,
                cardPosition[index - 1] + operateOffset[operateCardsCount],
                Quaternion.Euler(cardEulerAngles));
        }
        // The object is renamed to its slot number, replacing the tile name CreateCard gave it.
        // GetChildPosByName and GetCardPositionByName look tiles up by these names.
        newObj.name = index.ToString();
        this.cardObjs[index - 1] = newObj.transform;
        if (isMine)
        {
            this.cardObjs[index - 1].GetComponent<BoxCollider>().enabled = true;
        }
        // Instantiate placed the tile at a world position. Under useLocal the same vector is meant
        // as local, so it is assigned again after parenting.
        this.cardObjs[index - 1].parent = this.transform;
        if (useLocal)
        {
            this.cardObjs[index - 1].localPosition = cardPosition[index - 1] + operateOffset[operateCardsCount];
        }
        // Parenting keeps the world scale, so the local scale is reset to one.
        this.cardObjs[index - 1].localScale = Vector3.one;
        this.cardObjs[index - 1].gameObject.layer = this.gameObject.layer;
        // The tile stays hidden unless isShow is true; GetCard and ResetCard pass true.
        this.cardObjs[index - 1].gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Takes a 1-based slot number.
    /// </summary>
    public Transform GetIndex(int index)
    {
        return this.cardObjs[index - 1];
    }

    /// <summary>
    /// Claimed tiles keep their prefab names, so every tile named cardname in every set gets the
    /// material index, and null set entries are skipped.
    /// </summary>
    public void ChangeOperateCardsMaterial(string cardname, int index)
    {
        for (int i = 0; i < operateCards.Count; i++)
        {
            List<Transform> cs = operateCards[i];
            if (cs != null)
            {
                for (int j = 0; j < cs.Count; j++)
                {
                    if (cs[j].gameObject.name.Equals(cardname))
                    {
                        cs[j].gameObject.GetComponent<MahjongMaterialController>().SetMaterial(index);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The drawn tile goes into slot 17, then moves one spacing past the last live slot rather than
    /// to cardPosition[16]. For example, with lastCardIndex 10 it lands at cardPosition[9] +
    /// (cardPosition[16] - cardPosition[15]).
    /// </summary>
    public void GetCard(string cardName)
    {
        SetCard(17, cardName, true);

        if (useLocal)
        {
            cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] + operateOffset[operateCardsCount] +
                (cardPosition[16] - cardPosition[15]);
        }
        else
        {
            cardObjs[16].position = cardPosition[lastCardIndex - 1] + operateOffset[operateCardsCount] +
                (cardPosition[16] - cardPosition[15]);
        }

    }

    /// <summary>
    /// Called when a set is claimed. It drops subValue tiles from the hand and moves to the next
    /// operateOffset entry; there is one for each count up to five, the most sets a sixteen-tile
    /// hand can claim.
    /// </summary>
    public void ChangeLastCardIndex(int subValue)
    {
        // Example: a subValue of 3 takes lastCardIndex from 16 to 13 and operateCardsCount from 0
        // to 1. Tiles already placed are not moved here.
        lastCardIndex -= subValue;
        operateCardsCount++;
    }

    /// <summary>
    /// Random.Range over ints excludes the upper bound, so rand runs from 0 to lastCardIndex. If
    /// rand equals lastCardIndex, or a move is already running, the drawn tile is destroyed where
    /// it sits. Otherwise MoveCard flies it to the 0-based slot rand. Example: with lastCardIndex
    /// 13, rand 13 (one chance in 14) destroys it and rand 0 to 12 moves it.
    /// </summary>
    public void SendCard(float time)
    {
        if (cardObjs[16] != null)
        {
            int rand = UnityEngine.Random.Range(0, lastCardIndex + 1);
            if (movingAnim || rand == lastCardIndex)
            {
                ReleaseGameObject(cardObjs[16].gameObject);
            }
            else
            {
                moveCardCoroutine = StartCoroutine(MoveCard(rand, time));
            }
        }
    }

    /// <summary>
    /// Random-looking discard. About half the time another random slot moveIndex is removed and the
    /// tiles between it and endIndex slide over to close the gap. Otherwise the tile at endIndex
    /// itself is removed. The drawn tile then flies in to endIndex. This moves in world space, so
    /// with useLocal the slots are turned into world positions first.
    /// </summary>
    public IEnumerator MoveCard(int endIndex, float time)
    {
        movingAnim = true;
        int moveIndex = -1;
        // The range yields 0 to 99, so this branch is taken for 51 of the 100 values.
        if (UnityEngine.Random.Range(0, 100) <= 50)
        {
            // moveIndex can equal endIndex. In that case neither shift branch runs, and the drawn
            // tile simply fills the freed slot.
            moveIndex = UnityEngine.Random.Range(0, lastCardIndex);
            ReleaseGameObject(cardObjs[moveIndex].gameObject);
        }
        else
        {
            ReleaseGameObject(cardObjs[endIndex].gameObject);
        }
        // Slot 16 is taken out of the array at once, so ResetCardUp and SetSelectCard skip the
        // flying tile while it is moving; movingCard keeps it for ClearHandCard.
        Transform drawnCard = movingCard = cardObjs[16];
        cardObjs[16] = null;

        // The tile waits in place for the given time before it starts to fly.
        yield return new WaitForSeconds(time);

        // First leg: lift 0.03 above the drawn-tile spot at 1 unit per second. MoveTowards returns
        // the target exactly once within reach, so the exact comparison ends the loop.
        Vector3 endPos = SlotToWorld(cardPosition[lastCardIndex - 1] + (cardPosition[16] - cardPosition[15]) +
                         new Vector3(0, 0.03f, 0) + operateOffset[operateCardsCount]);
        while (drawnCard.position != endPos)
        {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }

        // Second leg: fly level to a point 0.03 above the target slot.
        endPos = SlotToWorld(cardPosition[endIndex] + operateOffset[operateCardsCount] + new Vector3(0, 0.03f, 0));
        while (drawnCard.position != endPos)
        {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }

        if (moveIndex != -1)
        {
            // The tiles from moveIndex+1 to endIndex slide one slot down. Only the first sliding
            // tile is watched; the others move at the same speed.
            if (moveIndex < endIndex)
            {
                Vector3 moveEndPos = SlotToWorld(cardPosition[moveIndex] + operateOffset[operateCardsCount]);
                while (cardObjs[moveIndex + 1].position != moveEndPos)
                {
                    for (int i = moveIndex + 1; i <= endIndex; i++)
                    {
                        cardObjs[i].position =
                            Vector3.MoveTowards(cardObjs[i].position,
                                SlotToWorld(cardPosition[i - 1] + operateOffset[operateCardsCount]),
                                Time.deltaTime * 1f);
                    }

                    yield return 0;
                }
                // The array entries shift down and each is renamed to its new 1-based slot.
                // Example: moveIndex 2 and endIndex 5 move the tiles at 3, 4 and 5 to 2, 3 and 4,
                // named "3", "4" and "5", which frees index 5.
                for (int i = moveIndex + 1; i <= endIndex; i++)
                {
                    cardObjs[i - 1] = cardObjs[i];
                    cardObjs[i - 1].name = i.ToString();
                }
            }
            else if (moveIndex > endIndex)
            {
                // The tiles from endIndex to moveIndex-1 slide one slot up, which opens endIndex.
                Vector3 moveEndPos = SlotToWorld(cardPosition[endIndex + 1] + operateOffset[operateCardsCount]);
                while (cardObjs[endIndex].position != moveEndPos)
                {
                    for (int i = endIndex; i < moveIndex; i++)
                    {
                        cardObjs[i].position =
                            Vector3.MoveTowards(cardObjs[i].position,
                                SlotToWorld(cardPosition[i + 1] + operateOffset[operateCardsCount]),
                                Time.deltaTime * 1f);
                    }

                    yield return 0;
                }
                // Example: moveIndex 7 and endIndex 3 shift entries 6, 5, 4 and 3 into 7, 6, 5 and
                // 4, named (i + 1), so index 3 is free for the drawn tile.
                for (int i = moveIndex; i > endIndex; i--)
                {
                    cardObjs[i] = cardObjs[i - 1];
                    cardObjs[i].name = (i + 1).ToString();
                }
            }
        }

        // Last leg: drop into the slot's rest height.
        endPos = SlotToWorld(cardPosition[endIndex] + operateOffset[operateCardsCount]);
        while (drawnCard.position != endPos)
        {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }
        // The final assignment pins the tile exactly at the slot position.
        drawnCard.position = endPos;
        // The drawn tile now belongs to a hand slot; slot 17 stays empty until the next GetCard.
        cardObjs[endIndex] = drawnCard;
        cardObjs[endIndex].name = (endIndex + 1).ToString();

        moveCardCoroutine = null;
        movingAnim = false;
    }

    [NoToLua]
    Vector3 SlotToWorld(Vector3 slotPosition)
    {
        // TransformPoint applies this transform's position, rotation and scale to a local slot
        // position.
        return useLocal ? transform.TransformPoint(slotPosition) : slotPosition;
    }

    /// <summary>
    /// Puts every present tile back at rest height and the drawn tile at its spot after
    /// lastCardIndex. Null entries are skipped, and this includes index 16 while MoveCard is
    /// running.
    /// </summary>
    public void ResetCardUp()
    {
        for (int i = 0; i < 17; i++)
        {
            if (this.cardObjs[i] != null)
            {
                if (i != 16)
                {
                    if (useLocal)
                    {
                        this.cardObjs[i].localPosition = cardPosition[i] + operateOffset[operateCardsCount];
                    }
                    else
                    {
                        this.cardObjs[i].position = cardPosition[i] + operateOffset[operateCardsCount];
                    }

                }
                else
                {
                    if (useLocal)
                    {
                        this.cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] +
                           (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount];
                    }
                    else
                    {

                        this.cardObjs[16].position = cardPosition[lastCardIndex - 1] +
                           (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount];
                    }
                }
            }
        }
    }

    public void SetSelectCard(int index)
    {
        // Selecting the slot that is already selected turns into 0, which lowers everything.
        // Example: SetSelectCard(5) raises slot 5; a second SetSelectCard(5) sets selectIndex to 0
        // and leaves all tiles down.
        if (selectIndex == index)
            index = 0;

        selectIndex = index;
        ResetCardUp();

        // Values of 0 or less, or above 17, leave all tiles lowered by the ResetCardUp call above.
        if (index <= 0 || index > 17)
            return;

        if (index != 17)
        {
            if (useLocal)
            {
                this.cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
            }
            else
            {
                this.cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
            }

        }
        else
        {
            if (useLocal)
            {
                this.cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] +
                    (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
            }
            else
            {

                this.cardObjs[16].position = cardPosition[lastCardIndex - 1] +
                   (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
            }
        }
    }

    /// <summary>
    /// Toggles one tile up or down without lowering the others, so several can be raised at once.
    /// A tile at its rest height is raised; a tile at any other height is put back to rest.
    /// </summary>
    public void SetSelectCardBeforeReady(int index)
    {
        if (index <= 0 || index > 17)
            return;

        if (index != 17)
        {
            if (useLocal)
            {
                // A y equal to the rest height means the tile is down, so it is raised. Any other
                // y lowers it.
                if (this.cardObjs[index - 1].localPosition.y == (cardPosition[index - 1] + operateOffset[operateCardsCount]).y)
                {
                    this.cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    this.cardObjs[index - 1].localPosition = cardPosition[index - 1] + operateOffset[operateCardsCount];
                }

            }
            else
            {
                if (this.cardObjs[index - 1].position.y == (cardPosition[index - 1] + operateOffset[operateCardsCount]).y)
                {
                    this.cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    this.cardObjs[index - 1].position = cardPosition[index - 1] + operateOffset[operateCardsCount];
                }

            }
        }
        else
        {
            if (useLocal)
            {
                if (this.cardObjs[16].localPosition.y == (cardPosition[lastCardIndex - 1] +
                    (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount]).y)
                {
                    this.cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] +
                        (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    this.cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] +
                        (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount];
                }
            }
            else
            {

                if (this.cardObjs[16].position.y == (cardPosition[lastCardIndex - 1] +
                    (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount]).y)
                {
                    this.cardObjs[16].position = cardPosition[lastCardIndex - 1] +
                        (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    this.cardObjs[16].position = cardPosition[lastCardIndex - 1] +
                        (cardPosition[16] - cardPosition[15]) + operateOffset[operateCardsCount];
                }
            }
        }
    }

    /// <summary>
    /// Raises one tile without lowering the others and without changing selectIndex.
    /// </summary>
    public void SetCardUp(int index)
    {
        if (index <= 0 || index > 17)
            return;

        if (index != 17)
        {
            if (useLocal)
            {
                this.cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
            }
            else
            {
                this.cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
            }
        }
        else
        {
            if (useLocal)
            {
                this.cardObjs[16].localPosition = cardPosition[lastCardIndex - 1] +
                    (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
            }
            else
            {
                this.cardObjs[16].position = cardPosition[lastCardIndex - 1] +
                   (cardPosition[16] - cardPosition[15]) + upOffset + operateOffset[operateCardsCount];
            }
        }
    }

    [NoToLua]
    void ReleaseGameObject(GameObject go)
    {
        // Destroy is deferred to the end of the frame, so the object still counts in its parent's
        // childCount until then. The clearing loops walk children by index and do not re-read the
        // count.
        GameObject.Destroy(go);
    }

    [NoToLua]
    public GameObject CreateCard17(string cardName, Vector3 pos, Quaternion quat, int index)
    {
        string path = parentPath;
        // The drawn tile, index 17, always loads from parentPath or secondParentPath. Other slots
        // switch to the tingPai folders while isTingPai is set.
        if (secondCardNames.Contains(cardName))
        {
            path = secondParentPath;
        }

        if (index != 17 && isTingPai)
        {
            if (secondCardNames.Contains(cardName))
            {
                path = tingPaiSecondParentPath;
            }
            else
            {
                path = tingPaiParentPath;
            }
        }

        // The prefab is looked up by folder and tile name. Instantiate runs with no parent, so pos
        // is a world position.
        GameObject cardPrefab = ResourceManager.LoadGameObject(path, cardName);
        GameObject newObj = Instantiate(cardPrefab, pos, quat);
        newObj.name = cardName;
        return newObj;
    }

    [NoToLua]
    public GameObject CreateCard(string cardName, Vector3 pos, Quaternion quat)
    {
        string path = parentPath;
        if (secondCardNames.Contains(cardName))
        {
            path = secondParentPath;
        }

        GameObject cardPrefab = ResourceManager.LoadGameObject(path, cardName);
        // The new object is named after the tile. SetCard renames hand tiles to slot numbers, but
        // claimed and flower tiles keep this name.
        GameObject newObj = Instantiate(cardPrefab, pos, quat);
        newObj.name = cardName;
        return newObj;
    }

    public void ResetAll()
    {
        // The queue and its flag are reset before StopAllCoroutines ends any running WaitQueue.
        // Otherwise startQueue could stay true with no drainer left.
        startQueue = false;
        queues.Clear();

        isTingPai = false;
        movingAnim = false;
        StopAllCoroutines();
        ClearCard();
        ClearXiaoHuCard();
        ClearSecondCardName();
        // Claimed tiles are destroyed through their set lists as well, because those lists are
        // about to be cleared.
        for (int i = 0; i < operateCards.Count; i++)
        {
            if (operateCards[i] != null)
            {
                for (int j = 0; j < operateCards[i].Count; j++)
                {
                    if (operateCards[i][j] != null)
                    {
                        GameObject.Destroy(operateCards[i][j].gameObject);
                    }
                }
            }
        }

        for (int i = 0; i < huaTransform.Length; i++)
        {
            if(huaTransform[i].childCount > 0)
            {
                // Children are walked from the last index down while each one is destroyed.
                for (int j = huaTransform[i].childCount - 1; j >= 0;)
                {
                    Transform child = huaTransform[i].GetChild(j--);
                    ReleaseGameObject(child.gameObject);
                }
            }
        }

        // With the count back at zero, hand positions return to operateOffset[0].
        operateCardsCount = 0;
        operateCards.Clear();

        if(leftArmAnim != null && rightArmAnim != null)
        {
            leftArmAnim.gameObject.SetActive(false);
            rightArmAnim.gameObject.SetActive(false);
        }

        if (huaPaiVirtualParent != null)
        {
            LuaHelper.ReleaseChild(huaPaiVirtualParent);
        }

        if(operateVirtualParent != null)
        {
            LuaHelper.ReleaseChild(operateVirtualParent);
        }
    }

    /// <summary>
    /// Stops MoveCard and resets lastCardIndex, but leaves operateCardsCount alone. It destroys
    /// every child of this transform, which includes claimed tiles moved here by
    /// EndOperateAnimation.
    /// </summary>
    public void ClearCard()
    {
        if (moveCardCoroutine != null)
        {
            StopCoroutine(moveCardCoroutine);
            moveCardCoroutine = null;
            movingAnim = false;
        }
        lastCardIndex = 16;
        for (int i = transform.childCount - 1; i >= 0;)
        {
            Transform child = transform.GetChild(i--);
            ReleaseGameObject(child.gameObject);
        }
    }

    /// <summary>
    /// Destroys only the hand, including the flying tile held in movingCard. lastCardIndex and the
    /// claimed sets are left alone.
    /// </summary>
    public void ClearHandCard()
    {
        if (moveCardCoroutine != null)
        {
            StopCoroutine(moveCardCoroutine);
            moveCardCoroutine = null;
            movingAnim = false;
            ReleaseGameObject(movingCard.gameObject);
        }
        for (int i = 0; i < cardObjs.Length; i++)
        {
            if (cardObjs[i] != null)
            {
                ReleaseGameObject(cardObjs[i].gameObject);
            }
        }
    }

    public void ClearXiaoHuCard()
    {
        if (xiaoHuVirtualParent == null)
        {
            return;
        }
        for (int i = xiaoHuVirtualParent.childCount - 1; i >= 0;)
        {
            Transform child = xiaoHuVirtualParent.GetChild(i--);
            ReleaseGameObject(child.gameObject);
        }
    }

    /// <summary>
    /// The tile is created at the slot's position, and parenting keeps that world position. Only
    /// its local x is then kept, with y and z zeroed, and the x scale of -1 mirrors it.
    /// </summary>
    public void SetXiaoHuCard(int index, string cardName)
    {
        GameObject newObj = CreateCard(cardName,
                    cardPosition[index - 1] + operateOffset[operateCardsCount], Quaternion.Euler(cardEulerAngles));
        newObj.name = index.ToString();

        Transform tran = newObj.transform;
        tran.parent = xiaoHuVirtualParent;
        tran.localScale = new Vector3(-1, 1, 1);
        tran.localEulerAngles = Vector3.zero;
        tran.localPosition = new Vector3(tran.localPosition.x, 0, 0);
        tran.gameObject.layer = gameObject.layer;
        tran.gameObject.SetActive(true);
    }

    //扬州麻将胡牌显示花牌
    public void ShowHuCard(string cardName)
    {
        // Tries flower slot 1, then 7 if 1 is occupied, then 8 if 7 is occupied (0-based indices).
        // Slot 8 is used whether or not it is free, and the array needs at least nine entries.
        int index = 1;
        if (huaTransform[index].childCount > 0)
        {
            index = 7;
            if (huaTransform[index].childCount > 0)
            {
                index = 8;
            }
        }
        ShowHuaAnim(cardName, index, true);
    }

    public void ShowHuCard(string cardName, int index, bool isShowAnim)
    {
        ShowHuaAnim(cardName, index, isShowAnim);
    }

    public void ShowHuCard(string cardName, bool isShowAnim)
    {
        ShowHuaAnim(cardName, -1, isShowAnim);
    }

    /// <summary>
    /// The left arm is shown where it already stands. The right arm is shown only when at least
    /// five tiles are on display and is moved to the slot of the last one: with 7 tiles it goes to
    /// cardPosition[6].
    /// </summary>
    public void PlayXiaoHu()
    {
        leftArmAnim.gameObject.SetActive(true);
        leftArmAnim.Play(xiaoHuAnimName);

        if (xiaoHuVirtualParent.childCount >= 5)
        {
            rightArmAnim.gameObject.SetActive(true);
            rightArmAnim.transform.position = cardPosition[xiaoHuVirtualParent.childCount - 1] +
                operateOffset[operateCardsCount];
            rightArmAnim.Play(xiaoHuAnimName);
        }
        else
        {
            rightArmAnim.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置花牌动画
    /// </summary>
    /// <param name="cardName"></param>
    /// <param name="index">index == -1 auto</param>
    public void ShowHuaAnim(string cardName, int index = -1, bool showAnim = true)
    {
        // The request is queued while the clip plays or while a tile is still waiting in the
        // virtual parent, so flower tiles land one at a time.
        if (buHuaAnim.isPlaying || huaPaiVirtualParent.childCount > 0)
        {
            IEnumerator temp = WaitShowHuaAnim(cardName, index, showAnim);
            queues.Enqueue(temp);
            if (!startQueue)
            {
                StartCoroutine(WaitQueue());
            }
        }
        else
        {
            // Auto placement takes the first empty flower slot. When all are full, it uses the
            // last slot.
            if (index == -1)
            {
                for (int i = 0; i < huaTransform.Length; i++)
                {
                    if (huaTransform[i].childCount == 0)
                    {
                        index = i;
                        break;
                    }
                }

                if (index == -1)
                {
                    index = huaTransform.Length - 1;
                }
            }

            Transform tran = huaTransform[index];
            // The animation root moves to the target slot, so the animated tile ends up over it.
            buHuaAnim.transform.position = tran.position;

            // The tile is built at the origin, then given a zero local transform under the virtual
            // parent so that it follows the animation.
            GameObject card = CreateCard(cardName, Vector3.zero, Quaternion.Euler(Vector3.zero));
            Transform cardTran = card.transform;
            card.name = cardName;
            cardTran.parent = huaPaiVirtualParent;
            cardTran.localPosition = Vector3.zero;
            cardTran.localEulerAngles = Vector3.zero;
            cardTran.localScale = Vector3.one;
            // With animation: the particle is placed and stopped, and WaitHuaAnimation restarts it
            // and lands the tile. Without: the clip state is set one second in before Play, and
            // the tile lands after 0.02 seconds.
            if (showAnim)
            {
                buHuaAnim.Play(buHuaAnimName);
                buHuaParticle.transform.position = tran.position;
                buHuaParticle.Stop();
                StartCoroutine(WaitHuaAnimation(index));
            }
            else
            {
                buHuaAnim[buHuaAnimName].time = 1f;
                buHuaAnim.Play(buHuaAnimName);
                StartCoroutine(WaitHuaTime(index));
            }

        }
    }

    [NoToLua]
    private IEnumerator WaitHuaAnimation(int index)
    {
        // Example: with a clip 1.0 second long, the particle starts at 0.3 s and the tile lands at
        // 0.9 s, after a second wait of 0.9 - 0.3 = 0.6 s.
        float time = 0.3f;
        yield return new WaitForSeconds(time);
        buHuaParticle.Play();
        yield return new WaitForSeconds(buHuaAnim.GetClip(buHuaAnimName).length * 0.9f - time);
        EndShowHuaAnim(index);
    }

    private IEnumerator WaitHuaTime(int index)
    {
        yield return new WaitForSeconds(0.02f);
        EndShowHuaAnim(index);
    }

    public void EndShowHuaAnim(int index)
    {
        // Does nothing if no tile is waiting. An index of -1 means the first empty flower slot.
        if (huaPaiVirtualParent.childCount > 0)
        {
            Transform tran = null;
            if (index == -1)
            {
                tran = GetEmptyHuaTransform();
            }
            else
            {
                tran = huaTransform[index];
            }

            Transform cardTran = huaPaiVirtualParent.GetChild(0);
            // Reparenting keeps the world position the animation left the tile at; only rotation
            // and scale are reset. Once the virtual parent is empty, ShowHuaAnim stops queueing.
            cardTran.parent = tran;
            cardTran.localEulerAngles = Vector3.zero;
            cardTran.localScale = Vector3.one;
        }
    }

    public IEnumerator WaitShowHuaAnim(string cardName, int index, bool showAnim)
    {
        // Waits for the clip to stop, then calls ShowHuaAnim. If a tile is still waiting there,
        // that call queues the request again. The second wait makes WaitQueue start the next item
        // only after this clip ends.
        while (buHuaAnim.isPlaying)
        {
            yield return 0;
        }
        ShowHuaAnim(cardName, index, showAnim);
        while (buHuaAnim.isPlaying)
        {
            yield return 0;
        }
    }

    /// <summary>
    /// Returns the first flower slot with no children, or null if every slot is occupied.
    /// </summary>
    public Transform GetEmptyHuaTransform()
    {
        for (int i = 0; i < huaTransform.Length; i++)
        {
            if (huaTransform[i].childCount == 0)
            {
                return huaTransform[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Slots above lastCardIndex, slot 17 included, are cleared, and empty slots up to it are
    /// filled with the "T1" prefab and shown. Example: with lastCardIndex 13, slots 14 to 17 are
    /// cleared and any missing ones among 1 to 13 are created.
    /// </summary>
    public void ResetCard()
    {
        for (int i = 1; i <= 17; i++)
        {
            if (i > lastCardIndex)
            {
                SetCard(i, null);
            }
            else
            {
                if (cardObjs[i - 1] == null)
                {
                    SetCard(i, "T1", true);
                }
            }
        }
    }

    public int GetSelectIndex()
    {
        return selectIndex;
    }

    /// <summary>
    /// 传入卡牌 牌名
    /// </summary>
    /// <param name="cardName1"></param>
    /// <param name="cardName2"></param>
    /// <param name="cardName3"></param>
    /// <param name="direction"></param>
    /// <param name="type"></param>
    /// <param name="showAnim"></param>
    public void ShowOperateAnimation(string cardName1, string cardName2, string cardName3, int direction, int type, bool showAnim)
    {
        if (operateAnimation.isPlaying || operateVirtualParent.childCount > 0)
        {
            IEnumerator temp = WaitShowOperateAnimation(cardName1, cardName2, cardName3, direction, type, showAnim);
            queues.Enqueue(temp);
            if (!startQueue)
            {
                StartCoroutine(WaitQueue());
            }
        }
        else
        {
            GameObject card1 = null;
            GameObject card2 = null;
            GameObject card3 = null;
            GameObject card4 = null;

            // Offset 1 places the two upright side tiles 0.030 to either side. Offset 2 is for a
            // side tile turned 90 degrees about y: it goes out to 0.0353 and back 0.0053 on z.
            // Offset 3 is the centre.
            float offsetX1 = 0.030f;
            float offsetY1 = 0.020f;
            float offsetZ1 = 0;

            float offsetX2 = 0.0353f;
            float offsetY2 = 0.020f;
            float offsetZ2 = -0.0053f;

            float offsetX3 = 0.0f;
            float offsetY3 = 0.0f;
            float offsetZ3 = 0;
            if (cardName1 == "T5") {
                Debug.Log("cardName1 == T5");
            }

            // Adds a fourth tile onto the first three-tile set whose first two tiles are named
            // cardName1, and raises the animation root 0.01 above that set's middle tile. The
            // method returns before the operateParents limit, so this never starts a new set.
            if(type == 6) //补杠
            {
                List<Transform> csp = null;
                for (int j = 0; j < operateCards.Count; j++)
                {
                    csp = operateCards[j];
                    if (csp.Count == 3 && csp[0].name.Equals(csp[1].name)
                        && csp[0].name.Equals(cardName1))
                    {
                        operateAnimationTransform.position = csp[1].position + new Vector3(0, 0.01f, 0);
                        break;
                    }
                }

                card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card4.transform.parent = operateVirtualParent;
                csp.Add(card4.transform);

                card4.transform.localPosition = new Vector3(offsetX3, offsetY3, offsetZ3);
                card4.transform.localEulerAngles = Vector3.zero;

                if (showAnim)
                {
                    operateAnimation.Play(buGangAnimName);
                    StartCoroutine(WaitOperateAnimation(operateAnimation.GetClip(buGangAnimName).length * 0.9f));
                }
                else
                {
                    operateAnimation[buGangAnimName].time = 1f;
                    operateAnimation.Play(buGangAnimName);
                    StartCoroutine(WaitOperateAnimation(0.02f));
                }

                return;
            }

            // At most operateParents.Length new sets are laid down; further requests are dropped.
            if (operateCards.Count >= operateParents.Length)
            {
                return;
            }

            // The animation root moves to the next free anchor. The new list is added at once, so
            // operateCards.Count already counts this set.
            operateAnimationTransform.position = operateParents[operateCards.Count].position;
            List<Transform> cs = new List<Transform>();
            operateCards.Add(cs);

            // Three tiles: direction -1 turns card1 (the +x side) sideways, direction 1 turns
            // card3 (the -x side), and any other value keeps all three upright. Types 1 and 2
            // build the same layout.
            if (type == 1)
            {
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(offsetX2, offsetY2, offsetZ2);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(offsetX1, offsetY1, offsetZ1);
                    card1.transform.localEulerAngles = Vector3.zero;
                }

                card2.transform.localPosition = new Vector3(0, offsetY1, 0);
                card2.transform.localEulerAngles = Vector3.zero;

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-offsetX2, offsetY2, offsetZ2);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-offsetX1, offsetY1, offsetZ1);
                    card3.transform.localEulerAngles = Vector3.zero;
                }
            }
            else if (type == 2)
            {
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(offsetX2, offsetY2, offsetZ2);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(offsetX1, offsetY1, offsetZ1);
                    card1.transform.localEulerAngles = Vector3.zero;
                }

                card2.transform.localPosition = new Vector3(0, offsetY1, 0);
                card2.transform.localEulerAngles = Vector3.zero;

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-offsetX2, offsetY2, offsetZ2);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-offsetX1, offsetY1, offsetZ1);
                    card3.transform.localEulerAngles = Vector3.zero;
                }
            }
            else if (type == 3)
            {
                // Four tiles: card1, card2 and card3 are rotated 180 degrees about z, and card4
                // (another cardName1 tile) sits upright at the centre at y 0, below card2 at 0.02.
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(offsetX2, offsetY2, offsetZ2);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 180);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(offsetX1, offsetY1, offsetZ1);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-offsetX2, offsetY2, offsetZ2);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 180);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-offsetX1, offsetY1, offsetZ1);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                card2.transform.localPosition = new Vector3(offsetX3, offsetY1, offsetZ3);
                card2.transform.localEulerAngles = new Vector3(0, 0, 180);

                card4.transform.localPosition = new Vector3(offsetX3, 0, offsetZ3);
                card4.transform.localEulerAngles = Vector3.zero;
            }
            else if (type == 4)
            {
                // Same four-tile layout as type 3, with every tile upright.
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(offsetX2, offsetY2, offsetZ2);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(offsetX1, offsetY1, offsetZ1);
                    card1.transform.localEulerAngles = Vector3.zero;
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-offsetX2, offsetY2, offsetZ2);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-offsetX1, offsetY1, offsetZ1);
                    card3.transform.localEulerAngles = Vector3.zero;
                }

                card2.transform.localPosition = new Vector3(offsetX3, offsetY1, offsetZ3);
                card2.transform.localEulerAngles = Vector3.zero;

                card4.transform.localPosition = new Vector3(offsetX3, 0, offsetZ3);
                card4.transform.localEulerAngles = Vector3.zero;

            }
            else if (type == 5)
            {
                // Same four-tile layout as type 3, with all four tiles rotated 180 degrees about
                // z.
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(offsetX2, offsetY2, offsetZ2);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 180);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(offsetX1, offsetY1, offsetZ1);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-offsetX2, offsetY2, offsetZ2);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 180);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-offsetX1, offsetY1, offsetZ1);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                card2.transform.localPosition = new Vector3(offsetX3, offsetY1, offsetZ3);
                card2.transform.localEulerAngles = new Vector3(0, 0, 180);

                card4.transform.localPosition = new Vector3(offsetX3, 0, offsetZ3);
                card4.transform.localEulerAngles = new Vector3(0, 0, 180);
            }

            // The list order card1, card2, card3, card4 matters: RemoveGang and GetGangPosition
            // act on the last entry.
            cs.Add(card1.transform);
            cs.Add(card2.transform);
            cs.Add(card3.transform);
            if (card4 != null)
            {
                cs.Add(card4.transform);
            }

            // Tiles land in EndOperateAnimation at 90% of the clip length, or after 0.02 s when
            // the clip is started one second in without animation.
            if (showAnim)
            {
                operateAnimation.Play(pengAnimName);
                operateParticle.Play();
                StartCoroutine(WaitOperateAnimation(operateAnimation.GetClip(pengAnimName).length * 0.9f));
            }
            else
            {
                operateAnimation[pengAnimName].time = 1f;
                operateAnimation.Play(pengAnimName);
                StartCoroutine(WaitOperateAnimation(0.02f));
            }
        }
    }

    /// <summary>
    /// Only the first set with four or more tiles whose first two tiles are named cardName loses
    /// its last tile. Claimed tiles keep their prefab names, so cardName is a tile name.
    /// </summary>
    public void RemoveGang(string cardName)
    {
        List<Transform> cs = null;
        for (int i = 0; i < operateCards.Count; i++)
        {
            cs = operateCards[i];
            if (cs.Count >= 4 && cs[0].name.Equals(cs[1].name) && cs[0].name.Equals(cardName))
            {
                Transform card4 = cs[cs.Count - 1];
                cs.RemoveAt(cs.Count - 1);
                UnityEngine.Object.Destroy(card4.gameObject);
                break;
            }
        }
    }

    /// <summary>
    /// Transform.Find matches a direct child's name. Hand tiles are named by slot number, so a
    /// digit string finds a hand tile, while a tile name finds a claimed tile moved under this
    /// transform. Returns Vector3.zero when nothing matches.
    /// </summary>
    public Vector3 GetChildPosByName(string cardName)
    {
        Transform childTf = this.transform.Find(cardName);
        if (childTf)
        {
            return childTf.position;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Returns the last tile of the first set with at least three tiles whose first two are named
    /// cardName: the fourth tile of a four-tile set, otherwise the third.
    /// </summary>
    public Transform GetGangPosition(string cardName)
    {
        List<Transform> cs = null;
        for (int i = 0; i < operateCards.Count; i++)
        {
            cs = operateCards[i];
            if (cs.Count >= 3 && cs[0].name.Equals(cs[1].name) && cs[0].name.Equals(cardName))
            {
                return cs[cs.Count - 1];
            }
        }
        return null;
    }

    [NoToLua]
    private IEnumerator WaitOperateAnimation(float time)
    {
        yield return new WaitForSeconds(time);

        EndOperateAnimation();
    }

    [NoToLua]
    private void EndOperateAnimation()
    {
        // Child 0 is taken each time because reparenting removes it from the list. The tiles keep
        // their world positions, and emptying the virtual parent lets the next
        // ShowOperateAnimation run without queueing.
        while (operateVirtualParent.childCount > 0)
        {
            operateVirtualParent.GetChild(0).parent = transform;
        }
    }

    [NoToLua]
    public IEnumerator WaitShowOperateAnimation(string cardName1, string cardName2, string cardName3, int direction, int type, bool showAnim)
    {
        // Same pattern as WaitShowHuaAnim: wait for the clip, retry ShowOperateAnimation, then
        // wait for the new clip to finish.
        while (operateAnimation.isPlaying)
        {
            yield return 0;
        }
        ShowOperateAnimation(cardName1, cardName2, cardName3, direction, type, showAnim);
        while (operateAnimation.isPlaying)
        {
            yield return 0;
        }
    }

    [NoToLua]
    private IEnumerator WaitQueue()
    {
        // yield return StartCoroutine waits for each item to finish. Items enqueued meanwhile are
        // taken by the same loop. StartCoroutine runs this method up to its first yield at once,
        // so startQueue is already true when the caller returns.
        while (queues.Count > 0)
        {
            startQueue = true;
            IEnumerator temp = queues.Dequeue();
            yield return StartCoroutine(temp);
        }
        startQueue = false;
    }


    [NoToLua]
    [ContextMenu("GetCardPositionByName")]
    public void GetCardPositionByName()
    {
        // Editor tool. A child of orginParent named n fills slot n-1 with its position plus the
        // current operateOffset entry, and children with non-numeric names are skipped.
        for (int i = 0; i < orginParent.childCount; i++)
        {
            Transform tran = orginParent.GetChild(i);
            int index = 0;
            if (int.TryParse(tran.name, out index))
            {
                if (useLocal)
                {
                    cardPosition[index - 1] = tran.localPosition + operateOffset[operateCardsCount];
                }
                else
                {
                    cardPosition[index - 1] = tran.position + operateOffset[operateCardsCount];
                }

                cardEulerAngles = tran.eulerAngles;
                cardObjs[index - 1] = tran;
            }
        }
    }

    [NoToLua]
    [ContextMenu("TestMahjong")]
    public void TestMahjong()
    {
        // Fills slots 1 to 14 with the "H_Z" prefab, shown.
        for (int i = 1; i < 15; i++)
        {
            SetCard(i, "H_Z", true);
        }
    }

    [NoToLua]
    [ContextMenu("SetXiaoHuArmPosition")]
    public void SetXiaoHuArmPosition()
    {
        // Puts the left arm at slot 1's position, read as world space.
        leftArmAnim.transform.position = cardPosition[0];
    }

    [NoToLua]
    [ContextMenu("TestXiaoHu")]
    public void TestXiaoHu()
    {
        // Sixteen tiles exceed the five-tile threshold, so PlayXiaoHu shows the right arm as well,
        // at cardPosition[15].
        for (int i = 1; i < 17; i++)
        {
            SetXiaoHuCard(i, "T1");
        }
        PlayXiaoHu();
    }

    [NoToLua]
    [ContextMenu("GetHuaPoint")]
    public void GetHuaPoint()
    {
        if (huaParent != null)
        {
            // The array is sized to the child count, and a child named n goes to entry n-1. Names
            // must therefore run from 1 to the child count, and children with non-numeric names
            // leave their entries null.
            huaTransform = new Transform[huaParent.childCount];
            for (int i = 0; i < huaTransform.Length; i++)
            {
                Transform tran = huaParent.GetChild(i);
                int index = 0;
                if (int.TryParse(tran.gameObject.name, out index))
                {
                    huaTransform[index - 1] = tran;
                }
            }
        }
    }

    [NoToLua]
    [ContextMenu("CreateCollider")]
    public void CreateCollider()
    {
        // DestroyImmediate removes the children at once, which works in edit mode, where deferred
        // Destroy is not allowed.
        for (int i = transform.childCount; i > 0; i--)
        {
            Transform t = transform.GetChild(i - 1);
            DestroyImmediate(t.gameObject);
        }

        for (int i = 0; i < cardPosition.Length; i++)
        {
            // One empty object per slot, named 1 to 17, is placed at cardPosition as a world
            // position and given a box collider 0.028 by 0.1 by 0.02.
            GameObject go = new GameObject((i + 1).ToString());
            go.transform.parent = transform;
            go.transform.position = cardPosition[i];
            BoxCollider bc = go.AddComponent<BoxCollider>();
            bc.size = new Vector3(0.028f, 0.1f, 0.02f);
        }
    }
}
