/*
 * Shows one of several prebuilt meshes, swapping the mesh filter only when the requested index
 * differs from the current one.
 */
using UnityEngine;

public class MahjongCardSprite : YuBehaviour
{
	public Mesh[] meshSprites;
	public int currentIndex = -1;

	public void ChangeSprite(int spriteIndex)
	{
		if (currentIndex != spriteIndex)
		{
			currentIndex = spriteIndex;
			cachedMeshFilter.mesh = meshSprites[spriteIndex];
		}
	}
}
