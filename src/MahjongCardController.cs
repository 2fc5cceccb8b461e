/*
 * Shows a set of mahjong tiles in Unity: up to fourteen hand tiles in slots 1–14, the melds beside
 * the hand, flower tiles dropped into numbered flower slots, and a separate xiaoHu row. Hand tiles
 * live in cardObjs at cardPosition, and each placement adds operateOffset[operateCardsCount].
 * ChangeLastCardIndex shrinks the hand and counts a meld, so it shifts every later placement. Slot
 * 14 holds the drawn tile, one gap past the last hand tile given by lastCardIndex. Meld and flower
 * tiles are built under a virtual parent while an Animation plays, then a coroutine moves them to
 * their resting parent; requests made while a clip plays or a virtual parent still holds tiles
 * wait in one shared queue that WaitQueue drains in order. The ContextMenu methods are editor
 * helpers that read slot positions from the scene and build colliders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// The fields are set in the inspector or by the ContextMenu helpers; members marked NoToLua are
/// kept out of the generated Lua bindings.
/// </summary>
public class MahjongCardController : YuBehaviour {
	/// <summary>
	/// When true, SetCard enables the BoxCollider on each hand tile, so the tile prefab must carry
	/// one or GetComponent returns null there.
	/// </summary>
	public bool isMine;
	/// <summary>
	/// Chooses whether cardPosition, upOffset and operateOffset are local to this transform (true)
	/// or world coordinates (false); every placement method branches on it, and MoveCard converts
	/// through SlotToWorld.
	/// </summary>
	public bool useLocal;

	/// <summary>
	/// Template whose children, named by slot number, give slot positions to GetCardPositionByName.
	/// </summary>
	public Transform orginParent;

	/// <summary>
	/// Resource path for normal tile prefabs; names listed in secondCardNames load from
	/// secondParentPath instead.
	/// </summary>
	public string parentPath = "Mahjong/Card1";
	public string secondParentPath = "Mahjong/Card5";

    /// <summary>
    /// useTingPaiMode sends SetCard through CreateCard14; with isTingPai also set, tiles in slots
    /// 1–13 load from the tingPai paths while slot 14 keeps the normal ones.
    /// </summary>
    public bool useTingPaiMode;
    public bool isTingPai;
    public string tingPaiParentPath = "Mahjong/Card7";
    public string tingPaiSecondParentPath = "Mahjong/Card7";

    /// <summary>
    /// Only Contains is used on this list, so duplicate names change nothing; ResetAll clears it.
    /// </summary>
    public List<string> secondCardNames = new List<string>();

	public void AddSecondCardName(string cardName){
		secondCardNames.Add(cardName);
	}

	public void ClearSecondCardName(){
		secondCardNames.Clear();
	}

	/// <summary>
	/// Slot positions indexed 0–13 for slots 1–14; for the drawn tile, cardPosition[13] −
	/// cardPosition[12] is used only as the gap to the hand, not as an absolute position.
	/// </summary>
	public Vector3[] cardPosition = new Vector3[14];

	/// <summary>
	/// Live tile per slot; entries are not set to null when their object is released, and MoveCard
	/// sets slot 13 to null while it carries the drawn tile.
	/// </summary>
	public Transform[] cardObjs = new Transform[14];

	public Vector3 cardEulerAngles = Vector3.zero;

    /// <summary>
    /// Card name per slot, cleared first in SetCard so an empty call leaves no stale name.
    /// </summary>
    public string[] cardNames = new string[14];

	/// <summary>
	/// Puts tile cardName into 1-based slot index (1–14), releasing whatever was there; a null name
	/// only empties the slot. Instantiate places it at the slot position in world terms, and
	/// setting parent keeps that world position; with useLocal the localPosition is then rewritten
	/// so the same numbers act as local coordinates. The object is renamed to its slot number, a
	/// convention MoveCard keeps when it shifts tiles, and it stays hidden unless isShow.
	/// </summary>
	public void SetCard(int index, string cardName, bool isShow = false){
		cardNames[index - 1] = null;
		if (cardObjs[index - 1] != null) {
			ReleaseGameObject(cardObjs[index-1].gameObject);
		}
		if (cardName == null)
			return;
		cardNames[index - 1] = cardName;
		GameObject card;
		// CreateCard14 needs the slot number to tell the drawn tile (14) from the others.
		if(useTingPaiMode)
			card = CreateCard14 (cardName, cardPosition [index - 1] + operateOffset[operateCardsCount], Quaternion.Euler (cardEulerAngles),index);
		else
			card = CreateCard (cardName, cardPosition [index - 1] + operateOffset[operateCardsCount], Quaternion.Euler(cardEulerAngles));

        card.name = index.ToString();
		cardObjs[index-1] = card.transform;

        if (isMine) {
			cardObjs[index-1].GetComponent<BoxCollider>().enabled = true;
		}

		cardObjs[index-1].parent = transform;
        if (useLocal)
        {
            cardObjs[index - 1].localPosition = cardPosition[index - 1] + operateOffset[operateCardsCount];
        }
		// Scale and layer are forced so the tile matches this object whatever the prefab had.
		cardObjs[index-1].localScale = Vector3.one;
		cardObjs[index-1].gameObject.layer = gameObject.layer;

		cardObjs[index-1].gameObject.SetActive (isShow);
	}

	/// <summary>
	/// 1-based: GetIndex(1) returns cardObjs[0]; 0 or values above 14 throw.
	/// </summary>
	public Transform GetIndex(int index){
		return cardObjs [index - 1];
	}

	/// <summary>
	/// One list per meld, in the order built. Meld tiles keep their card name as object name, which
	/// is what RemoveGang, GetGangPosition and the material methods match on.
	/// </summary>
	public List<List<Transform>> operateCards = new List<List<Transform>>();

    /// <summary>
    /// When true, a material change aimed at melds also reaches the flower slots.
    /// </summary>
    public bool linkChangedMat = true;

	/// <summary>
	/// Calls SetMaterial(index) on every meld tile whose object name equals cardname; index is
	/// handed to the material controller, not used as a slot. Hand tiles are renamed to slot
	/// numbers, so they never match here.
	/// </summary>
	public void ChangeOperateCardsMaterial(string cardname, int index){

		for (int i = 0; i < operateCards.Count; i++) {
			List<Transform> cards = operateCards [i];
			if (cards != null) {
				for (int j = 0; j < cards.Count; j++) {
					if (cards[j].gameObject.name.Equals(cardname))
						cards[j].gameObject.GetComponent<MahjongMaterialController> ().SetMaterial (index);
				}
			}
		}

        if (linkChangedMat) {
            ChangeHuaCardsMaterial(cardname, index);
        }
		
	}

    /// <summary>
    /// Same name match over the children of every flower slot; huaTransform must be filled and hold
    /// no null entries.
    /// </summary>
    public void ChangeHuaCardsMaterial(string cardname, int index) {
        for (int i = 0; i < huaTransform.Length; i++)
        {
            if (huaTransform[i].childCount > 0)
            {
                int childIndex = huaTransform[i].childCount - 1;
                while (childIndex >= 0)
                {
					Transform tr = huaTransform[i].GetChild(childIndex--);
					if(tr.gameObject.name.Equals(cardname))
						tr.GetComponent<MahjongMaterialController>().SetMaterial(index);
                }
            }
        }
    }

    /// <summary>
    /// The three virtual parents hold tiles while they animate; operateVirtualParent and
    /// huaPaiVirtualParent also act as busy markers for the queue while they have children.
    /// </summary>
    public Transform operateVirtualParent;
    public Transform xiaoHuVirtualParent;
    /// <summary>
    /// PlayXiaoHu always shows leftArmAnim and shows rightArmAnim only for five or more xiaoHu
    /// tiles.
    /// </summary>
    public Animation leftArmAnim;
    public Animation rightArmAnim;
    public string xiaoHuAnimName = "HuPai";

    /// <summary>
    /// Editor helper: each child of orginParent whose name parses as an integer n fills slot n,
    /// e.g. a child named "5" sets cardPosition[4]. The stored position already includes
    /// operateOffset for the operateCardsCount at the time of the call. cardEulerAngles comes from
    /// whichever parsed child is visited last, and cardObjs points at the template children until
    /// SetCard replaces them. Names outside 1–14 throw.
    /// </summary>
    [NoToLua]
    [ContextMenu("GetCardPositionByName")]
    public void GetCardPositionByName() {
        for (int i = 0; i < orginParent.childCount; i++)
        {
            Transform tr = orginParent.GetChild(i);
            int index = 0;
            if (int.TryParse(tr.name, out index))
            {
                if (useLocal)
                {
                    cardPosition[index - 1] = tr.localPosition + operateOffset[operateCardsCount];
                }
                else
                {
                    cardPosition[index - 1] = tr.position + operateOffset[operateCardsCount];
                }

                cardEulerAngles = tr.eulerAngles;
                cardObjs[index - 1] = tr;
            }
        }
    }

	/// <summary>
	/// Fills all 14 slots with the same shown tile to check the layout.
	/// </summary>
	[NoToLua]
	[ContextMenu("TestMahjong")]
	public void TestMahjong() {
		for (int i = 1; i < 15; i++)
		{
			SetCard(i, "H_Z", true);
		}
    }

    /// <summary>
    /// Puts the left arm at slot 1's stored position without a meld offset.
    /// </summary>
    [NoToLua]
    [ContextMenu("SetXiaoHuArmPosition")]
    public void SetXiaoHuArmPosition() {
        leftArmAnim.transform.position = cardPosition[0];
    }

    /// <summary>
    /// Lays 13 xiaoHu tiles, enough for PlayXiaoHu to also show the right arm, placed at slot 13.
    /// </summary>
    [NoToLua]
    [ContextMenu("TestXiaoHu")]
    public void TestXiaoHu() {
        for (int i = 1; i < 14; i++)
        {
            SetXiaoHuCard(i, "T1");
        }
        PlayXiaoHu();
    }

    /// <summary>
    /// Rebuilds huaTransform with one entry per child of huaParent, a child named n landing at n −
    /// 1; names that do not parse leave a null entry and numbers above the child count throw.
    /// Nothing happens without huaParent.
    /// </summary>
    [NoToLua]
    [ContextMenu("GetHuaPoint")]
    public void GetHuaPoint()
    {
        if (huaParent != null)
        {
            huaTransform = new Transform[huaParent.childCount];
            for (int i = 0; i < huaTransform.Length; i++)
            {
                Transform tempTransform = huaParent.GetChild(i);
                int index = 0;
                if (int.TryParse(tempTransform.gameObject.name, out index))
                {
                    huaTransform[index - 1] = tempTransform;
                }
            }
        }
    }

    /// <summary>
    /// Editor helper that wipes every child of this transform with DestroyImmediate, then makes one
    /// empty object per slot, named "1".."14", with a fixed-size BoxCollider at cardPosition taken
    /// as world positions even when useLocal is set.
    /// </summary>
    [NoToLua]
    [ContextMenu("CreateCollider")]
    public void CreateCollider() {
        
        // Counts down because DestroyImmediate removes the child at once and shifts the indices
        // after it.
        for (int i = transform.childCount; i > 0; i--)
        {
            Transform tr = transform.GetChild(i - 1);
            DestroyImmediate(tr.gameObject);
        }

        for (int i = 0; i < cardPosition.Length; i++)
        {
            GameObject colliderObj = new GameObject((i + 1).ToString());
            colliderObj.transform.parent = transform;
            colliderObj.transform.position = cardPosition[i];

            BoxCollider collider = colliderObj.AddComponent<BoxCollider>();
            collider.size = new Vector3(0.028f, 0.1f, 0.02f);

        }
    }

    /// <summary>
    /// Added to a slot position to raise a selected tile, 0.04 on y.
    /// </summary>
    public Vector3 upOffset = new Vector3(0f, 0.04f, 0f);
    /// <summary>
    /// Anchors for the melds; its length (four) caps how many melds ShowOperateAnimationFour
    /// builds.
    /// </summary>
    public Transform[] operateParents = new Transform[4];
    /// <summary>
    /// 1-based selected slot, 0 for none; starts at 14.
    /// </summary>
    public int selectIndex = 14;
    /// <summary>
    /// Hand size before the drawn tile: slots 1..lastCardIndex hold the hand and slot 14 is drawn
    /// next to slot lastCardIndex. ChangeLastCardIndex lowers it and ClearCard resets it to 13.
    /// </summary>
    public int lastCardIndex = 13;

    /// <summary>
    /// Pending flower and meld requests share this queue, so the two kinds also run one after the
    /// other.
    /// </summary>
    [NoToLua]
    public Queue<IEnumerator> queues = new Queue<IEnumerator>();

    /// <summary>
    /// True while WaitQueue is draining, so a busy request only enqueues instead of starting a
    /// second drain.
    /// </summary>
    public bool startQueue;

    /// <summary>
    /// Index into operateOffset, raised by ChangeLastCardIndex and reset by ResetAll; with five
    /// offsets it must stay within 0..4.
    /// </summary>
    public int operateCardsCount = 0;
    public Transform huaParent;
    /// <summary>
    /// Flower slots from GetHuaPoint or the inspector; ShowHuCard(string) reads indexes 1, 7 and 9,
    /// so it needs at least ten.
    /// </summary>
    public Transform[] huaTransform;
    public Transform huaPaiVirtualParent;
    public Animation buHuaAnim;
    public ParticleSystem buHuaParticle;
    /// <summary>
    /// buHuaAnimName plays on buHuaAnim for flower tiles, buGangAnimName on operateAnimation for a
    /// type 6 fourth tile.
    /// </summary>
    public string buHuaAnimName = "GaiPai";
    public string buGangAnimName = "GaiPai";

    /// <summary>
    /// Shift applied to every hand slot for zero to four melds, chosen by operateCardsCount.
    /// </summary>
    public Vector3[] operateOffset = new Vector3[5];


    /// <summary>
    /// Single point for removing tiles; Object.Destroy takes effect at the end of the frame, so the
    /// object is still reachable for the rest of the current one.
    /// </summary>
    [NoToLua]
    void ReleaseGameObject(GameObject go)
    {
        Destroy(go);
    }

    /// <summary>
    /// Handle of a running MoveCard, kept so ClearCard and ClearHandCard can stop it.
    /// </summary>
    public Coroutine moveCardCoroutine;

    /// <summary>
    /// True while MoveCard runs; SendCard then removes a new drawn tile instead of starting a
    /// second move.
    /// </summary>
    [NoToLua]
    public bool movingAnim;
    Transform movingCard;

    /// <summary>
    /// Records a meld: removes subValue tiles from the hand count and steps to the next offset. A
    /// peng with subValue 3 from 13 gives lastCardIndex 10 and operateCardsCount 1, so later
    /// placements use operateOffset[1]; tiles already placed stay until something repositions them.
    /// </summary>
    public void ChangeLastCardIndex(int subValue) {
		lastCardIndex -= subValue;
		operateCardsCount ++;
    }
    /// <summary>
    /// Puts the drawn tile in slot 14, then moves it one gap past the last hand tile: with
    /// lastCardIndex 10 it lands at cardPosition[9] plus (cardPosition[13] − cardPosition[12]), the
    /// spacing between slots 13 and 14, plus the current offset.
    /// </summary>
    public void GetCard(string cardName) {
        SetCard(14, cardName, true);
        if (useLocal)
        {
            cardObjs[13].localPosition = cardPosition[lastCardIndex - 1] + operateOffset[operateCardsCount] + cardPosition[13] - cardPosition[12];
        }
        else {
            cardObjs[13].position = cardPosition[lastCardIndex - 1] + operateOffset[operateCardsCount] + cardPosition[13] - cardPosition[12];
        }
        
    }
    /// <summary>
    /// Integer Random.Range excludes its upper bound, so sendIndex runs 0..lastCardIndex. The top
    /// value, like a move already running, just removes the drawn tile; a lower value starts
    /// MoveCard to slot the drawn tile in at that 0-based slot. Nothing happens when slot 14 is
    /// empty.
    /// </summary>
    public void SendCard(float time) {
        if (cardObjs[13] != null)
        {
            int sendIndex = UnityEngine.Random.Range(0, lastCardIndex + 1);
            if (movingAnim || sendIndex == lastCardIndex)
            {
                ReleaseGameObject(cardObjs[13].gameObject);
            }
            else
            {
                moveCardCoroutine = StartCoroutine(MoveCard(sendIndex, time));
            }
        }
    }

    /// <summary>
    /// Removes one hand tile and carries the drawn tile into 0-based slot endIndex. All motion uses
    /// MoveTowards at 1 unit per second, and MoveTowards returns its exact target once within
    /// reach, so each while loop ends.
    /// </summary>
    public IEnumerator MoveCard(int endIndex, float time) {
		movingAnim = true;
		int moveIndex = -1;
        // Range(0, 100) <= 50 holds for 51 of its 100 values; then a random tile moveIndex in
        // 0..lastCardIndex−1 goes and the tiles between it and endIndex shift later, otherwise the
        // tile at endIndex itself goes and no other tile moves.
        if (UnityEngine.Random.Range(0, 100) <= 50)
        {
            moveIndex = UnityEngine.Random.Range(0, lastCardIndex);
            ReleaseGameObject(cardObjs[moveIndex].gameObject);
        }
        else {
            ReleaseGameObject(cardObjs[endIndex].gameObject);
        }

        Transform drawnCard = movingCard = cardObjs[13];
        // The slot is cleared before yielding, so ResetCardUp and SendCard ignore the drawn tile
        // while it is moving; movingCard keeps it for ClearHandCard.
        cardObjs[13] = null;
        // The removed tile is already gone during this delay.
        yield return new WaitForSeconds(time);

        //left
        Vector3 endPos = SlotToWorld(cardPosition[lastCardIndex-1] + cardPosition[13] - cardPosition[12]
            + new Vector3(0, 0.03f, 0) + operateOffset[operateCardsCount]);
        // First leg: lift the drawn tile 0.03 above its drawn spot.
        while (drawnCard.position != endPos) {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }

        //right
        endPos = SlotToWorld(cardPosition[endIndex] + operateOffset[operateCardsCount] + new Vector3(0f, 0.03f, 0f));
        // Second leg: carry it, still raised, over slot endIndex.
        while (drawnCard.position != endPos)
        {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }

        #region move cards
        // Neighbours shift only when a different tile was removed; if moveIndex equals endIndex
        // neither branch runs and the drawn tile drops straight into the freed slot.
        if (moveIndex != -1)
        {
            // Example moveIndex 2, endIndex 5: the tiles in 3..5 slide to 2..4, the loop ending
            // when the tile from 3 reaches slot 2; then the array and names shift so slot 5 is
            // free.
            if (moveIndex < endIndex)
            {
                Vector3 moveEndPos = SlotToWorld(cardPosition[moveIndex] + operateOffset[operateCardsCount]);
                while (cardObjs[moveIndex + 1].position != moveEndPos)
                {
                    for (int i = moveIndex + 1; i <= endIndex; i++)
                    {
                        cardObjs[i].position = Vector3.MoveTowards(cardObjs[i].position, SlotToWorld(cardPosition[i - 1] + operateOffset[operateCardsCount]), Time.deltaTime * 1f);
                    }

                    yield return 0;
                }
                for (int i = moveIndex + 1; i <= endIndex; i++)
                {
                    cardObjs[i - 1] = cardObjs[i];
                    cardObjs[i - 1].name = i.ToString();
                }
            }
            else if (moveIndex > endIndex)
            {
                // Example moveIndex 6, endIndex 2: the tiles in 2..5 slide to 3..6; the array is
                // then copied from the top down so no entry is overwritten before it is read,
                // leaving slot 2 for the drawn tile.
                Vector3 moveEndPos = SlotToWorld(cardPosition[endIndex + 1] + operateOffset[operateCardsCount]);
                while (cardObjs[endIndex].position != moveEndPos)
                {
                    for (int i = endIndex; i < moveIndex; i++)
                    {
                        cardObjs[i].position = Vector3.MoveTowards(cardObjs[i].position, SlotToWorld(cardPosition[i + 1] + operateOffset[operateCardsCount]), Time.deltaTime * 1f);
                    }
                    yield return 0;
                }
                for (int i = moveIndex; i > endIndex; i--)
                {
                    cardObjs[i] = cardObjs[i - 1];
                    cardObjs[i].name = (i + 1).ToString();
                }
            }
        }
        #endregion
        // Last leg: drop into the slot, snap exactly, and record the tile under its 1-based name.
        endPos = SlotToWorld(cardPosition[endIndex] + operateOffset[operateCardsCount]);
        while (drawnCard.position != endPos)
        {
            drawnCard.position = Vector3.MoveTowards(drawnCard.position, endPos, Time.deltaTime * 1f);
            yield return 0;
        }
        drawnCard.position = endPos;

        cardObjs[endIndex] = drawnCard;
        cardObjs[endIndex].name = (endIndex + 1).ToString();

        // Clearing the handle and flag lets SendCard start the next move.
        moveCardCoroutine = null;
		movingAnim = false;
    }

    /// <summary>
    /// MoveCard moves in world space; with useLocal the slots are in this transform's space.
    /// </summary>
    [NoToLua]
    Vector3 SlotToWorld(Vector3 slotPosition) {
        return useLocal ? transform.TransformPoint(slotPosition) : slotPosition;
    }

    /// <summary>
    /// Puts every present tile back to its rest position with the current offset; slot 14 rests one
    /// gap past slot lastCardIndex, as in GetCard.
    /// </summary>
    public void ResetCardUp() {
        for (int i = 0; i < 14; i++)
        {
            if (cardObjs[i] != null) {
                if (i == 13)
                {
                    if (useLocal)
                    {
                        cardObjs[i].localPosition = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount];
                    }
                    else
                    {
                        cardObjs[i].position = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount];
                    }
                }
                else
                {
                    if (useLocal)
                    {
                        cardObjs[i].localPosition = cardPosition[i] + operateOffset[operateCardsCount];
                    }
                    else
                    {
                        cardObjs[i].position = cardPosition[i] + operateOffset[operateCardsCount];
                    }
                }
            }
        }
    }
    /// <summary>
    /// Single selection: choosing the already selected slot clears it (index becomes 0); otherwise
    /// all tiles are reset first and only the chosen one is raised by upOffset. Example:
    /// selectIndex 5, SetSelectCard(5) leaves selectIndex 0 with every tile at rest;
    /// SetSelectCard(3) then raises slot 3. Indexes outside 1..14 only reset, and the chosen slot
    /// must hold a tile.
    /// </summary>
    public void SetSelectCard(int index) {
        if (selectIndex == index)
            index = 0;
        selectIndex = index;
        ResetCardUp();
        if (index > 0 && index <= 14)
        {
            if (index != 14)
            {
                if (useLocal)
                {
                    cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
                else {
                    cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
            }
            else {
                if (useLocal)
                {
                    cardObjs[13].localPosition = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    cardObjs[13].position = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                }
            }
        }
        
    }

    /// <summary>
    /// Toggles one tile up or down without touching the others. A tile at its rest height is
    /// raised; a tile at any other height is put back to rest.
    /// </summary>
    public void SetSelectCardBeforeReady(int index) {
        // selectIndex is not changed here, so this toggle and SetSelectCard track raised tiles
        // separately; the slot must hold a tile.
        if (index > 0 && index <= 14)
        {
            if (index != 14)
            {
                if (useLocal)
                {
                    if (cardObjs[index - 1].localPosition.y == (cardPosition[index - 1] + operateOffset[operateCardsCount]).y)
                        cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                    else
                        cardObjs[index - 1].localPosition = cardPosition[index - 1] + operateOffset[operateCardsCount];
                }
                else
                {
                    if (cardObjs[index - 1].position.y == (cardPosition[index - 1] + operateOffset[operateCardsCount]).y)
                        cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                    else
                        cardObjs[index - 1].position = cardPosition[index - 1] + operateOffset[operateCardsCount];
                }
            }
            else
            {
                if (useLocal)
                {
                    if (cardObjs[13].localPosition.y == (cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount]).y)
                        cardObjs[13].localPosition = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                    else
                        cardObjs[13].localPosition = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount];
                }
                else
                {
                    if (cardObjs[13].position.y == (cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount]).y)
                        cardObjs[13].position = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                    else
                        cardObjs[13].position = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + operateOffset[operateCardsCount];
                }
            }
        }

    }

    /// <summary>
    /// Raises one tile by upOffset without resetting the others or updating selectIndex; calling it
    /// twice leaves the tile at the same height.
    /// </summary>
    public void SetCardUp(int index) {//客户端手动实现抬牌
        if (index > 0 && index <= 14)
        {
            if (index != 14)
            {
                if (useLocal)
                {
                    cardObjs[index - 1].localPosition = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    cardObjs[index - 1].position = cardPosition[index - 1] + upOffset + operateOffset[operateCardsCount];
                }
            }
            else
            {
                if (useLocal)
                {
                    cardObjs[13].localPosition = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                }
                else
                {
                    cardObjs[13].position = cardPosition[lastCardIndex - 1] + cardPosition[13] - cardPosition[12] + upOffset + operateOffset[operateCardsCount];
                }
            }
        }
    }

    /// <summary>
    /// Chooses the prefab path: secondCardNames picks secondParentPath, and with isTingPai every
    /// slot but 14 is overridden by the tingPai paths. E.g. a name in secondCardNames loads from
    /// tingPaiSecondParentPath in slot 3 but from secondParentPath in slot 14. The object is named
    /// after the card; SetCard renames it.
    /// </summary>
    [NoToLua]
    public GameObject CreateCard14(string cardName,Vector3 pos,Quaternion quat,int index) {

        string path = parentPath;
        if (secondCardNames.Contains(cardName))
        {
            path = secondParentPath;
        }
        if (index != 14 && isTingPai) {
            if (secondCardNames.Contains(cardName))
                path = tingPaiSecondParentPath;
            else
                path = tingPaiParentPath;
        }
            
        GameObject cardPrefab = ResourceManager.LoadGameObject (path, cardName);
        GameObject card = Instantiate (
			cardPrefab,
			pos,
			quat
		);
        card.name = cardName;
		return card;
    }

	/// <summary>
	/// Same loader without the tingPai choice, used for hand, meld, flower and xiaoHu tiles; the
	/// object keeps the card name unless the caller renames it.
	/// </summary>
	[NoToLua]
	public GameObject CreateCard(string cardName,Vector3 pos,Quaternion quat){

		string path = parentPath;
		if (secondCardNames.Contains(cardName))
		{
			path = secondParentPath;
		}

		GameObject cardPrefab = ResourceManager.LoadGameObject (path, cardName);
		GameObject card = Instantiate (
			cardPrefab,
			pos,
			quat
		);
		card.name = cardName;
		return card;
	}

    /// <summary>
    /// Returns to an empty table. The queue and flags go first and StopAllCoroutines ends every
    /// move, drain and animation wait, so none of them runs against the objects removed below.
    /// </summary>
    public void ResetAll() {
        startQueue = false;
        queues.Clear();
        isTingPai = false;
        movingAnim = false;
        StopAllCoroutines();
        // ClearCard removes every child of this transform, which includes meld tiles
        // EndOperateAnimation already moved here; the loop below also reaches meld tiles cut off
        // mid-animation under operateVirtualParent.
        ClearCard();
        ClearXiaoHuCard();
        ClearSecondCardName();
         //operateCards
        for (int i = 0; i < operateCards.Count; i++)
        {
            if (operateCards[i] != null)
            {
                for (int j = 0; j < operateCards[i].Count; j++)
                {
                    if (operateCards[i][j] != null)
                    {
                        Destroy(operateCards[i][j].gameObject);
                    }
                }
            }
        }

        //hua cards
        for (int i = 0; i < huaTransform.Length; i++)
        {
            // Flower tiles in the slots; huaTransform must be set and hold no null entries here.
            if (huaTransform[i].childCount > 0)
            {
                int childIndex = huaTransform[i].childCount - 1;
                while (childIndex >= 0)
                {
                    Transform tr = huaTransform[i].GetChild(childIndex--);
                    ReleaseGameObject(tr.gameObject);
                }
            }
        }

        // With no melds left, the offset index returns to the first entry.
        operateCardsCount = 0;
        operateCards.Clear();

        // The arms are hidden only when both are assigned.
        if (leftArmAnim != null && rightArmAnim != null)
        {
            leftArmAnim.gameObject.SetActive(false);
            rightArmAnim.gameObject.SetActive(false);
        }

        // Tiles still under the virtual parents are ones whose animation StopAllCoroutines
        // interrupted before EndShowHuaAnim or EndOperateAnimation moved them out.
        if (huaPaiVirtualParent != null)
            LuaFramework.LuaHelper.ReleaseChild(huaPaiVirtualParent);
        if (operateVirtualParent != null)
            LuaFramework.LuaHelper.ReleaseChild(operateVirtualParent);
    }

    /// <summary>
    /// Stops a running MoveCard, resets the hand count to 13 and removes every child of this
    /// transform: hand tiles including one in flight, meld tiles settled here and any editor
    /// colliders. operateCardsCount, cardObjs and operateCards keep their values.
    /// </summary>
    public void ClearCard() {
        if (moveCardCoroutine != null) {
            StopCoroutine(moveCardCoroutine);
            moveCardCoroutine = null;
            movingAnim = false;
        }
		lastCardIndex = 13;
		int childIndex = transform.childCount - 1;
		while (childIndex >= 0)
		{
			Transform child = transform.GetChild(childIndex--);
			ReleaseGameObject (child.gameObject);
		}
    }

    /// <summary>
    /// Removes only the tiles cardObjs refers to plus one in flight, leaving melds and
    /// lastCardIndex unchanged.
    /// </summary>
    public void ClearHandCard() {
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


    /// <summary>
    /// Removes the xiaoHu row; does nothing without a parent.
    /// </summary>
    public void ClearXiaoHuCard() {
        if (xiaoHuVirtualParent == null)
            return ;
        int childIndex = xiaoHuVirtualParent.childCount - 1;
        while (childIndex >= 0)
        {
            Transform child = xiaoHuVirtualParent.GetChild(childIndex--);
            ReleaseGameObject(child.gameObject);
        }
    }

    /// <summary>
    /// Created at the slot position, then parented with its world position kept, mirrored on x by
    /// the −1 scale, rotation cleared and local y and z zeroed so only its x along the parent
    /// remains. These tiles stay outside cardObjs and are named by slot number.
    /// </summary>
    public void SetXiaoHuCard(int index, string cardName) {
        GameObject card = CreateCard(cardName, cardPosition[index - 1] + operateOffset[operateCardsCount], Quaternion.Euler(cardEulerAngles));

        card.name = index.ToString();
        Transform tr = card.transform;

        tr.parent = xiaoHuVirtualParent; 
        tr.localScale = new Vector3(-1, 1, 1);
        tr.localEulerAngles = Vector3.zero;
        tr.localPosition = new Vector3(tr.localPosition.x, 0, 0);
        tr.gameObject.layer = gameObject.layer;

        tr.gameObject.SetActive(true);
    }

    /// <summary>
    /// Picks flower slot 1, or 7 if 1 is taken, or 9 if 7 is taken too, without checking 9; always
    /// animated.
    /// </summary>
    public void ShowHuCard(string cardName) {
        int index = 1;
        if (huaTransform[index].childCount > 0) {
            index = 7;
            if (huaTransform[index].childCount > 0)
            {
                index = 9;
            }
        }
        ShowHuaAnim(cardName, index, true);
    }

    /// <summary>
    /// The next overload passes −1, which ShowHuaAnim turns into the first empty slot.
    /// </summary>
    public void ShowHuCard(string cardName,int index,bool isShowAnim){
		ShowHuaAnim (cardName, index, isShowAnim);
	}

	public void ShowHuCard(string cardName,bool isShowAnim){
		ShowHuaAnim (cardName, -1, isShowAnim);
	}

    /// <summary>
    /// The right arm is placed at the slot of the last xiaoHu tile: 13 tiles put it at
    /// cardPosition[12] plus the offset; more than 14 would index past cardPosition.
    /// </summary>
    public void PlayXiaoHu() {
        leftArmAnim.gameObject.SetActive(true);
        leftArmAnim.Play(xiaoHuAnimName);
        if (xiaoHuVirtualParent.childCount >= 5)
        {
            rightArmAnim.gameObject.SetActive(true);
            rightArmAnim.transform.position = cardPosition[xiaoHuVirtualParent.childCount - 1] + operateOffset[operateCardsCount];
            rightArmAnim.Play(xiaoHuAnimName);
        }
        else
        {
            rightArmAnim.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Flies one flower tile into a slot. While the clip plays or an earlier tile still sits under
    /// huaPaiVirtualParent, the request is queued as WaitShowHuaAnim instead. Otherwise index −1
    /// becomes the first empty slot, or the last slot when all are full, so the coroutines below
    /// always get a real index.
    /// </summary>
    public void ShowHuaAnim(string cardName,int index = -1, bool showAnim = true)
    {
        if (buHuaAnim.isPlaying || huaPaiVirtualParent.childCount > 0)
        {
            IEnumerator ie = WaitShowHuaAnim(cardName, index, showAnim);
            queues.Enqueue(ie);
            // StartCoroutine runs WaitQueue up to its first yield at once, so startQueue is
            // already true when this returns.
            if (!startQueue)
                StartCoroutine(WaitQueue());
        }
		else
		{
			if (index == -1) {
				for (int i = 0; i < huaTransform.Length; i++)
				{
					if (huaTransform[i].childCount == 0)
					{
						index = i;
						break;
					}
				}

				if (index == -1) {
					index = huaTransform.Length - 1;
				}
			}

			Transform tr = huaTransform [index];
			// The animation object is moved onto the target slot; the new tile sits at the origin
			// of huaPaiVirtualParent.
			buHuaAnim.transform.position = tr.position;
			GameObject card = CreateCard (cardName, Vector3.zero, Quaternion.Euler (Vector3.zero));
			Transform childTr = card.transform;
			card.name = cardName;
			childTr.parent = huaPaiVirtualParent;
			childTr.localPosition = Vector3.zero;
			childTr.localEulerAngles = Vector3.zero;
			childTr.localScale = Vector3.one;
			// The animated path moves the particle to the slot and keeps it stopped until
			// WaitHuaAnimation starts it; the other path sets the clip state one second in, plays
			// it and settles the tile after 0.02 s.
			if (showAnim) {
				buHuaAnim.Play (buHuaAnimName);

				buHuaParticle.transform.position = tr.position;
				buHuaParticle.Stop ();

				StartCoroutine (WaitHuaAnimation (index));
			} else {
				buHuaAnim[buHuaAnimName].time = 1f;
				buHuaAnim.Play (buHuaAnimName);
				StartCoroutine (WaitHuaTime (index));
			}

		}
        

        
    }
    /// <summary>
    /// Starts the particle 0.3 s in, then waits the rest of 90% of the clip: a 2 s clip gives 0.3 +
    /// (1.8 − 0.3) = 1.8 s before the tile is settled.
    /// </summary>
    [NoToLua]
    IEnumerator WaitHuaAnimation(int index)
    {
        float closeTime = 0.3f;
        yield return new WaitForSeconds(closeTime);
        buHuaParticle.Play();
        yield return new WaitForSeconds(buHuaAnim.GetClip(buHuaAnimName).length * 0.9f - closeTime);
        EndShowHuaAnim(index);
    }

    /// <summary>
    /// Short wait for the skipped animation before settling.
    /// </summary>
    IEnumerator WaitHuaTime(int index)
	{
		yield return new WaitForSeconds(0.02f);
		EndShowHuaAnim(index);
	}

    /// <summary>
    /// Moves the first tile under huaPaiVirtualParent into slot index, or the first empty slot for
    /// −1, keeping its world position while clearing local rotation and setting scale to one.
    /// Emptying the virtual parent is what lets the next queued flower request run. ShowHuaAnim
    /// never passes −1 here.
    /// </summary>
    public void EndShowHuaAnim(int index)
    {
        if (huaPaiVirtualParent.childCount > 0)
        {
            Transform tr = null;
            if (index == -1)
            {
                tr = GetEmptyHuaTransform();
            }
            else
            {
                tr = huaTransform[index];
            }

            Transform childTr = huaPaiVirtualParent.GetChild(0);
            childTr.parent = tr;
            childTr.localEulerAngles = Vector3.zero;
            childTr.localScale = Vector3.one;
        }
    }

	/// <summary>
	/// Queued form of ShowHuaAnim: waits for the current clip, runs the request, then waits for its
	/// clip too, so WaitQueue does not start the next entry until this clip has ended.
	/// </summary>
	public IEnumerator WaitShowHuaAnim(string cardName,int index,bool showAnim) {
		while (buHuaAnim.isPlaying) {
			yield return 0;
		}
		ShowHuaAnim (cardName, index, showAnim);
		while (buHuaAnim.isPlaying)
		{
			yield return 0;
		}
	}

    /// <summary>
    /// First flower slot with no children, or null when every slot is taken.
    /// </summary>
    public Transform GetEmptyHuaTransform() {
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
    /// Rebuilds the hand shape from lastCardIndex: slots above it are emptied, and empty slots up
    /// to it get a shown "T1" tile. E.g. lastCardIndex 10 clears slots 11–14 and fills 1–10 where
    /// empty. SetCard leaves the array entry set when emptying, so a slot counts as empty here only
    /// if it was never filled or Unity's null check already reports its object destroyed.
    /// </summary>
    public void ResetCard() {
        for (int i = 1; i <= 14; i++)
        {
            if (i > lastCardIndex)
            {
                SetCard(i, null, false);
            }
            else {
                if (cardObjs[i - 1] == null)//inster card into tail
                    SetCard(i, "T1", true);
            }
        }
    }

    public int GetSelectIndex() {
        return selectIndex;
    }

    /// <summary>
    /// Placed at the anchor of the meld being built, or above the tile being added for type 6;
    /// operateAnimation plays the meld clips.
    /// </summary>
    public Transform operateAnimationTransform;

    public AnimationClip normalGetMahjongAnim;

    public Animation operateAnimation;
    public string pengAnimName = "Peng";
    public ParticleSystem operateParticle;

    /// <summary>
    /// Builds one meld under operateVirtualParent and animates it, queuing like ShowHuaAnim when
    /// busy. Types 1 and 2 lay three tiles the same way, 3, 4 and 5 add a fourth, and 6 adds a
    /// fourth to an existing three; other types leave card1 null. direction −1 turns card1 sideways
    /// on the +x side, 1 turns card3 sideways on the −x side, and any other value keeps all three
    /// flat.
    /// </summary>
    public void ShowOperateAnimationFour(string cardName1, string cardName2, string cardName3, string cardName4, int direction, int type, bool showAnim)
    {
        if (operateAnimation.isPlaying || operateVirtualParent.childCount > 0)
        {
            IEnumerator ie = WaitShowOperateAnimation(cardName1, cardName2, cardName3, cardName4, direction, type, showAnim);
            queues.Enqueue(ie);
            if (!startQueue)
                StartCoroutine(WaitQueue());
        }
        else
        {
            GameObject card1 = null;
            GameObject card2 = null;
            GameObject card3 = null;
            GameObject card4 = null;

            // Flat tiles sit 0.03 apart; a sideways tile sits 0.0353 out and 0.0053 back in z. All
            // are 0.02 up except the fourth tile at the origin.
            float horizontalOffset = 0.03f;
            float horizontalUp = 0.02f;
            float horizontalOffsetZ = 0f;
            float verticalOffset = 0.0353f;
            float verticalUp = 0.02f;
            float verticalOffsetZ = -0.0053f;

            float meOffsetX = 0f;
            float meOffsetY = 0f;
            float meOffsetZ = 0f;

            // Type 6 finds the first three-tile meld whose first two names equal cardName1, puts
            // the animation transform 0.01 above its middle tile and appends the fourth tile; a
            // matching meld must exist. It opens no new list and does not count toward the meld
            // cap.
            if (type == 6)
            {

                //list
                List<Transform> list = null;
                for (int i = 0; i < operateCards.Count; i++)
                {
                    list = operateCards[i];
                    if (list.Count == 3 && list[0].name.Equals(list[1].name) && list[0].name.Equals(cardName1))
                    {
                        operateAnimationTransform.position = list[1].position + new Vector3(0, 0.01f, 0);
                        break;
                    }
                }

                // Without cardName4 the fourth tile copies cardName1.
                if (cardName4 != null)
                {
                    card4 = CreateCard(cardName4, Vector3.zero, Quaternion.identity);
                }
                else
                {
                    card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                }

                card4.transform.parent = operateVirtualParent;
                list.Add(card4.transform);
                card4.transform.localPosition = new Vector3(meOffsetX, meOffsetY, meOffsetZ);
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

            //anim
            if (operateCards.Count >= operateParents.Length)
            {
                // Requests beyond operateParents.Length melds return without building anything.
                return;
            }

            List<Transform> cards = new List<Transform>();
            operateAnimationTransform.position = operateParents[operateCards.Count].position;

            // The empty list is registered first and filled at the end of this branch.
            operateCards.Add(cards);

            if (type == 1)//chi
            {

                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(verticalOffset, verticalUp, verticalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 0);
                }

                card2.transform.localPosition = new Vector3(0, horizontalUp, 0);
                card2.transform.localEulerAngles = new Vector3(0, 0, 0);


                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-verticalOffset, verticalUp, verticalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 0);
                }
            }
            else if (type == 2) //peng
            {
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(verticalOffset, verticalUp, verticalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 0);
                }

                card2.transform.localPosition = new Vector3(0, horizontalUp, 0);
                card2.transform.localEulerAngles = new Vector3(0, 0, 0);


                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-verticalOffset, verticalUp, verticalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 0);
                }
            }
            else if (type == 3)//wangang
            {

                // Types 3 and 5 turn card1–3 by 180 on z; type 3 keeps card4 unturned, type 5
                // turns it as well, and type 4 turns none.
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                if (cardName4 != null)
                {
                    card4 = CreateCard(cardName4, Vector3.zero, Quaternion.identity);
                }
                else
                {
                    card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                }

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(verticalOffset, verticalUp, verticalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 180);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-verticalOffset, verticalUp, verticalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 180);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                // card2 stays centred at the common height while card4 sits at the virtual origin.
                card2.transform.localPosition = new Vector3(meOffsetX, horizontalUp, meOffsetZ);
                card2.transform.localEulerAngles = new Vector3(0, 0, 180);

                card4.transform.localPosition = new Vector3(meOffsetX, meOffsetY, meOffsetZ);
                card4.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            else if (type == 4) //anLongOnTheRight
            {
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                if (cardName4 != null)
                {
                    card4 = CreateCard(cardName4, Vector3.zero, Quaternion.identity);
                }
                else
                {
                    card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                }

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(verticalOffset, verticalUp, verticalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 0);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 0);
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-verticalOffset, verticalUp, verticalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 0);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 0);
                }

                card2.transform.localPosition = new Vector3(meOffsetX, horizontalUp, meOffsetZ);
                card2.transform.localEulerAngles = new Vector3(0, 0, 0);

                card4.transform.localPosition = new Vector3(meOffsetX, meOffsetY, meOffsetZ);
                card4.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            else if (type == 5) //angang
            {
                card1 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                card2 = CreateCard(cardName2, Vector3.zero, Quaternion.identity);
                card3 = CreateCard(cardName3, Vector3.zero, Quaternion.identity);
                if (cardName4 != null)
                {
                    card4 = CreateCard(cardName4, Vector3.zero, Quaternion.identity);
                }
                else
                {
                    card4 = CreateCard(cardName1, Vector3.zero, Quaternion.identity);
                }

                card1.transform.parent = operateVirtualParent;
                card2.transform.parent = operateVirtualParent;
                card3.transform.parent = operateVirtualParent;
                card4.transform.parent = operateVirtualParent;

                if (direction == -1)
                {
                    card1.transform.localPosition = new Vector3(verticalOffset, verticalUp, verticalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 90, 180);
                }
                else
                {
                    card1.transform.localPosition = new Vector3(horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card1.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                if (direction == 1)
                {
                    card3.transform.localPosition = new Vector3(-verticalOffset, verticalUp, verticalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, -90, 180);
                }
                else
                {
                    card3.transform.localPosition = new Vector3(-horizontalOffset, horizontalUp, horizontalOffsetZ);
                    card3.transform.localEulerAngles = new Vector3(0, 0, 180);
                }

                card2.transform.localPosition = new Vector3(meOffsetX, horizontalUp, meOffsetZ);
                card2.transform.localEulerAngles = new Vector3(0, 0, 180);

                card4.transform.localPosition = new Vector3(meOffsetX, meOffsetY, meOffsetZ);
                card4.transform.localEulerAngles = new Vector3(0, 0, 180);
            }

            // card4 is null for types 1 and 2, so those melds hold three tiles; RemoveGang and
            // GetGangPosition rely on these counts.
            cards.Add(card1.transform);
            cards.Add(card2.transform);
            cards.Add(card3.transform);
            if (card4 != null) {
                cards.Add(card4.transform);
            }

            // Types 1–5 all use pengAnimName with the particle; the wait is 90% of the clip before
            // EndOperateAnimation settles the tiles, or 0.02 s when the clip is started one second
            // in.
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
    /// Three-name form; for types 3–5 the missing fourth name means a copy of cardName1.
    /// </summary>
    public void ShowOperateAnimation(string cardName1, string cardName2, string cardName3, int direction, int type, bool showAnim)
    {
        ShowOperateAnimationFour(cardName1, cardName2, cardName3, null, direction, type, showAnim);
    }

    /// <summary>
    /// Takes the last tile off the first meld of four or more whose first two tiles are named
    /// cardName, so a four-tile meld becomes three; no match does nothing. Melds whose first two
    /// names differ never match.
    /// </summary>
    public void RemoveGang(string cardName) {
        List<Transform> list = null;
        for (int i = 0; i < operateCards.Count; i++)
        {
            list = operateCards[i];
            if (list.Count >= 4 && list[0].name.Equals(list[1].name) && list[0].name.Equals(cardName))
            {
                Transform card = list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
                Destroy(card.gameObject);
                break;
            }
        }
    }

    /// <summary>
    /// Returns the last-added tile of the first meld of at least three whose first two names equal
    /// cardName, or null when none matches.
    /// </summary>
    public Transform GetGangPosition(string cardName)
    {
        List<Transform> list = null;
        for (int i = 0; i < operateCards.Count; i++)
        {
            list = operateCards[i];
            if (list.Count >= 3 && list[0].name.Equals(list[1].name) && list[0].name.Equals(cardName))
            {
                return list[list.Count - 1];
            }
        }
        return null;
    }

    /// <summary>
    /// Waits, then settles the meld.
    /// </summary>
    [NoToLua]
    IEnumerator WaitOperateAnimation(float time) {
        yield return new WaitForSeconds(time);
        EndOperateAnimation();
    }
    /// <summary>
    /// Moves every tile from operateVirtualParent to this transform, keeping world positions;
    /// always taking child 0 works because each reparent shrinks the child list. Once it is empty
    /// the next queued meld may run, and the tiles are now children that ClearCard removes.
    /// </summary>
    [NoToLua]
    void EndOperateAnimation()
    {
        while (operateVirtualParent.childCount > 0)
        {
            operateVirtualParent.GetChild(0).parent = transform;
        }
    }
    /// <summary>
    /// Queued form of ShowOperateAnimationFour: waits out the current clip, builds the meld, then
    /// waits out its clip so WaitQueue starts the next entry only afterwards.
    /// </summary>
    [NoToLua]
    public IEnumerator WaitShowOperateAnimation(string cardName1, string cardName2, string cardName3, string cardName4, int direction, int type, bool showAnim)
    {
        while (operateAnimation.isPlaying)
        {
            yield return 0;
        }
        ShowOperateAnimationFour(cardName1, cardName2, cardName3, cardName4, direction, type, showAnim);
        while (operateAnimation.isPlaying)
        {
            yield return 0;
        }
    }
    /// <summary>
    /// Drains queues one coroutine at a time, each run to its end before the next; entries added
    /// during a run are picked up by the same drain, and startQueue goes false only once the queue
    /// is empty.
    /// </summary>
    [NoToLua]
    IEnumerator WaitQueue()
    {
        while (queues.Count > 0)
        {
            startQueue = true;
            var temp = queues.Dequeue();
            yield return StartCoroutine(temp);
        }
        startQueue = false;

    }
    


}
