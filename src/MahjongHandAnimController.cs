/*
 * Animates a hand discarding tiles into a grid. GetNextCardPosition advances index and returns the
 * next slot. ChuPai moves the hand there, attaches the tile to virtualParent and plays a random
 * discard clip, then ChuPaiEnd hands the tile to this transform and parks the hand at
 * resetPosition. While one discard plays, later calls are wrapped in WaitChuPai and run one at a
 * time, in arrival order, by WaitQueue, guided by the playing and startQueue flags. SetChuPai
 * places a tile straight into its slot with no animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MahjongHandAnimController : YuBehaviour {
	public Transform handTransform;
	public Animation handAnim;

	public Transform virtualParent;

	public Vector3 startPosition = new Vector3(-0.0656f,0.05616f,-0.1085f);

	public Vector2 cardSize = new Vector2(0.03f,0.041f);
	public float cardSizeY = 0.035f;
	public Vector3 currentPosition;

	public Vector3 setCardOffset = new Vector3(0,0.01f,0);

	//当前指针的索引
	public int index = -1;
	
	//循环的列数
	public int cloumn = 6;
	
	//指针所要设置的起始位置
	public Vector3 resetPosition = new Vector3(100,0,0);
	
	public int row = 1;
	public int currentRowType1Count = 0;

	public string animName;
	public string[] chuPaiAnims = new string[]{"DaPai01","DaPai02","DaPai03"};

	public bool playing = false;



	/// <summary>
	/// Pending discards in arrival order; MahjongSeaController clears it along with the flags when
	/// it resets.
	/// </summary>
	public Queue<IEnumerator> queues = new Queue<IEnumerator>();

	public bool startQueue = false;

	[LuaInterface.NoToLuaAttribute]
	[ContextMenu("PlayAnim")]
	public void PlayAnim(){
		handAnim.Play (animName);
	}
	
	public void ResetIndex(int newIndex)
	{
		index = newIndex;
	}
	
	public Transform arrowTrans;

	public void SetChuPai(Transform newGoTransform, int type)
	{
		Vector3 newPosition = GetNextCardPosition (type);
		// The height is pinned to startPosition.y so instantly placed tiles share one plane, then
		// raised by setCardOffset.
		newPosition.y = startPosition.y;
		newGoTransform.parent = transform;
		newGoTransform.position = newPosition + setCardOffset;
		if(type == 0)
		{
			newGoTransform.localEulerAngles = new Vector3 (0,0,180);
		}else if(type == 1){
			newGoTransform.localEulerAngles = new Vector3 (0,-90,180);
		}
	}
	
	public void ChuPai(Transform newGoTransform, int type)
	{
		if (playing)
		{
			IEnumerator queue = WaitChuPai (newGoTransform, type);
			queues.Enqueue(queue);
			if(!startQueue)
			{
				StartCoroutine(WaitQueue ());
			}
			return;
		}

		playing = true;
		Vector3 newPosition = GetNextCardPosition (type);
		handTransform.position = newPosition;

		// The index is already advanced, so a null tile (e.g. a queued discard undone by RemoveLast)
		// still consumes a slot; the hand goes back and the next discard can play.
		if ((newGoTransform == null))
		{
			handTransform.position = resetPosition;
			playing = false;
			return;
		}

		// The tile follows the hand while the clip plays; ChuPaiEnd takes it back out of
		// virtualParent.
		newGoTransform.parent = virtualParent;

		if(type == 0)
		{
			newGoTransform.localEulerAngles = Vector3.zero; 
		}else if(type == 1){
			newGoTransform.localEulerAngles = new Vector3 (0,90,0); 
		}
		newGoTransform.localPosition = Vector3.zero;

		// Rows 0 and 1 can use any of the three clips. From row 2 on, Random.Range(1,3) picks only
		// the second or third, since its upper bound is exclusive.
		if(row <= 1)
		{
			animName = chuPaiAnims[UnityEngine.Random.Range(0,3)];
		}else{
			animName = chuPaiAnims[UnityEngine.Random.Range(1,3)];
		}
		
		handAnim.Stop ();
		handAnim.Play (animName);
		StartCoroutine (ChuPaiEnd ());
	}

	[LuaInterface.NoToLuaAttribute]
	IEnumerator ChuPaiEnd()
	{
		// Ends slightly before the clip does, at 95% of its length.
		yield return new WaitForSeconds (handAnim.GetClip (animName).length * 0.95f);

		if (virtualParent.childCount > 0) 
		{
			arrowTrans.position = virtualParent.GetChild (0).position;
			// Setting parent keeps the world position, so the tile stays where the clip left it,
			// and the arrow marks it.
			virtualParent.GetChild (0).parent = transform;
		}



		handTransform.position = resetPosition;
		handAnim.Stop ();
		playing = false;
	}

	[LuaInterface.NoToLuaAttribute]
	IEnumerator WaitChuPai(Transform newGoTransform, int type)
	{
		// Waits for the current discard, runs this one, then waits for its animation so WaitQueue
		// does not start the next one early.
		while (playing)
		{
			yield return 0;
		}
		ChuPai(newGoTransform,type);
		while (playing)
		{
			yield return 0;
		}
	}

	[LuaInterface.NoToLuaAttribute]
	IEnumerator WaitQueue()
	{
		while(queues.Count > 0)
		{
			startQueue = true;
			IEnumerator temp = queues.Dequeue();
			yield return StartCoroutine(temp);
		}
		startQueue = false;
	}

	[LuaInterface.NoToLuaAttribute]
	public Vector3 GetNextCardPosition(int type)
	{
		if (index < 0 )
			currentPosition = startPosition;
		
		index++;
		
		int column = 0;
		int currentRow = 0;
		
		// The first four rows hold cloumn tiles each; after that all tiles extend row 3. With
		// cloumn 6, index 24 gives column 6 and index 25 gives column 7 of the fourth row.
		if(index < 4 * cloumn)
		{
			column = index % cloumn;
			currentRow = index / cloumn;
			
		}else
		{
			column = index - 3 * cloumn;
			currentRow = 3;
		}
		
		
		// A new row starts with no sideways tiles, so the width offset resets.
		if(column == 0)
		{
			currentRowType1Count = 0;
		}
		
		Vector3 nextPosition = Vector3.zero;
		if(type == 0)
		{
			// Each earlier sideways tile in the row pushes this one by the width difference. With
			// cardSize (0.03, 0.041), column 2 after one sideways tile gives x = 0.06 + 0.011 =
			// 0.071.
			nextPosition = startPosition + transform.rotation * new Vector3(column * cardSize.x + currentRowType1Count * (cardSize.y - cardSize.x),0, -currentRow * cardSize.y) ;
		}else if(type == 1)
		{
			// The count rises before use, so a sideways tile also shifts itself, by cardSizeY −
			// cardSize.x each. As the second sideways tile at column 2, x = 0.06 + 2 × 0.005 =
			// 0.07.
			currentRowType1Count ++;
			nextPosition = startPosition + transform.rotation * new Vector3(column * cardSize.x + currentRowType1Count * (cardSizeY - cardSize.x),0, -currentRow * cardSize.y);
		}
		
		// Stored for ChuPai's clip choice.
		row = currentRow;
		
		currentPosition = nextPosition;
		return nextPosition;
	}
}
