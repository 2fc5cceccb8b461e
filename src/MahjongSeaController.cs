/*
 * Keeps one seat's discard pile as three parallel lists: card names, layout types and the live
 * tile objects. ChuPai instantiates a tile from ResourceManager, records it and hands it to
 * MahjongHandAnimController for animated placement. ResetAll rebuilds every tile from the recorded
 * names and types with instant placement. The lists must stay in step, since ResetAll pairs
 * cardNames[i] with cardTypes[i].
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class MahjongSeaController : MonoBehaviour {

	public MahjongHandAnimController handAnim;
	public string parentPath = "Mahjong/Card1";
	public List<Transform> cardTransforms = new List<Transform>();
	public List<string> cardNames = new List<string>();
	public List<int> cardTypes = new List<int>();

	public void ChuPai(string cardName, int type)
	{
		GameObject card = CreateCard(cardName,Vector3.zero,Quaternion.identity);
		Transform newCardTransform = card.transform;
		cardNames.Add (cardName);
		cardTypes.Add (type);
		cardTransforms.Add (newCardTransform);
		handAnim.ChuPai (newCardTransform, type);
	}

	/// <summary>
	/// Destroys every tile, forgets all names and types, and returns the hand to idle. The queue is
	/// emptied, coroutines stopped, flags cleared and index set back to -1, so the next tile takes
	/// the first slot.
	/// </summary>
	public void ClearAll()
	{
		if (cardTransforms.Count > 0) 
		{
			for(int i = 0; i < cardTransforms.Count ; i ++)
			{
				ReleaseGameObject(cardTransforms[i].gameObject);
			}
		}
		cardTransforms.Clear ();
		handAnim.ResetIndex (-1);
		cardNames.Clear ();
		cardTypes.Clear ();
		handAnim.queues.Clear ();
		handAnim.StopAllCoroutines ();
		handAnim.handAnim.Stop();
		handAnim.startQueue = false;
		handAnim.playing = false;
		handAnim.handTransform.position = handAnim.resetPosition;
	}

	/// <summary>
	/// Records a tile without creating it; it only appears the next time ResetAll rebuilds the
	/// pile.
	/// </summary>
	public void AddNewCard(string cardName, int type)
	{
		cardNames.Add (cardName);
		cardTypes.Add (type);
	}

	public void SetArrowPosition(Vector3 position)
	{
		handAnim.arrowTrans.position = position;
	}

	public void SetArrowToLast()
	{
		Transform lastTransform = GetLastCard ();
		if(lastTransform != null)
		{
			SetArrowPosition (lastTransform.position);
		}
	}

	[ContextMenu("ResetAll")]
	public void ResetAll()
	{
		// The hand is stopped first so no queued discard places a tile while the pile is rebuilt.
		handAnim.queues.Clear ();
		handAnim.StopAllCoroutines ();
		handAnim.handAnim.Stop();
		handAnim.startQueue = false;
		handAnim.playing = false;
		handAnim.handTransform.position = handAnim.resetPosition;
		if (cardTransforms.Count > 0) 
		{
			for(int i =0; i < cardTransforms.Count ; i++)
			{
				ReleaseGameObject(cardTransforms[i].gameObject);
			}
		}
		cardTransforms.Clear ();
		// Layout restarts from the first slot, so each rebuilt tile lands in the slot its place in
		// the list implies.
		handAnim.ResetIndex (-1);
		for (int i = 0; i < cardNames.Count ;i++) 
		{
			GameObject card = CreateCard(cardNames[i],Vector3.zero,Quaternion.identity);
			Transform newCardTransform = card.transform;
			cardTransforms.Add (newCardTransform);
			handAnim.SetChuPai (newCardTransform, cardTypes[i]);
		}
	}

	[LuaInterface.NoToLuaAttribute]
	void ReleaseGameObject(GameObject go)
	{
		Object.Destroy (go);
	}

	[LuaInterface.NoToLuaAttribute]
	GameObject CreateCard(string cardName, Vector3 pos, Quaternion quat)
	{
		GameObject cardPrefab = ResourceManager.LoadGameObject(parentPath, cardName);
		GameObject obj = GameObject.Instantiate (cardPrefab, pos, quat);
		// The object name is the card name, which ChangeCardsMaterial matches on.
		obj.name = cardName;
		return obj;
	}

	public void ChangeCardsMaterial(string cardname, int materialIndex)
	{
		for (int i = 0; i < cardTransforms.Count; i++) 
		{
			// Null entries are skipped; each matching tile must carry a MahjongMaterialController.
			if(cardTransforms[i] != null && cardTransforms[i].gameObject.name.Equals(cardname))
			{
				cardTransforms[i].gameObject.GetComponent<MahjongMaterialController>().SetMaterial (materialIndex);
			}
		}
	}

	/// <summary>
	/// Returns null when the pile is empty, which SetArrowToLast checks.
	/// </summary>
	public Transform GetLastCard()
	{
		if(cardTransforms.Count > 0)
		{
			return cardTransforms [cardTransforms.Count - 1];
		}
		return null;
	}

	public void RemoveLast()
	{
		if (cardTransforms.Count > 0) 
		{
			// Steps the layout index back so the next discard reuses the removed tile's slot;
			// the last name and type go too, so ResetAll does not redraw the removed tile.
			handAnim.ResetIndex(handAnim.index - 1);
			cardNames.RemoveAt(cardNames.Count - 1);
			cardTypes.RemoveAt(cardTypes.Count - 1);
			Transform lastTransform = cardTransforms[cardTransforms.Count - 1];
			cardTransforms.RemoveAt(cardTransforms.Count - 1);
			ReleaseGameObject(lastTransform.gameObject);
		}

	}
}
