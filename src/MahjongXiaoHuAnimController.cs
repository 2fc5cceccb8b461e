/*
 * Creates a tile through the given MahjongCardController at its cardPosition for that index and
 * its cardEulerAngles. The tile is parented under xiaoHuVirtualParent and takes the controller's
 * layer. Index is one-based: index 1 uses cardPosition[0].
 */
using UnityEngine;

public class MahjongXiaoHuAnimController : MonoBehaviour {
	public MahjongCardController mahjongCardController;

	public void SetController(MahjongCardController controller)
	{
		mahjongCardController = controller;
	}

	public void SetCard(int index, string cardName)
	{
		GameObject card = mahjongCardController.CreateCard (cardName, mahjongCardController.cardPosition[index - 1], Quaternion.Euler (mahjongCardController.cardEulerAngles));
		card.name = index.ToString ();
		card.transform.parent = mahjongCardController.xiaoHuVirtualParent;
		card.layer = mahjongCardController.gameObject.layer;
	}
}
