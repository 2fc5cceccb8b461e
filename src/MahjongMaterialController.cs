/*
 * Replaces the renderer's material array with group index of materials, each group materialCount
 * long: with 2, index 1 takes materials 2 and 3.
 */
using UnityEngine;

public class MahjongMaterialController : MonoBehaviour {
	public MeshRenderer meshRenderer;
	public Material[] materials;
	public int materialCount = 2;
	public void SetMaterial(int index)
	{
		if (meshRenderer == null) 
		{
			meshRenderer = GetComponent<MeshRenderer>();
		}
		Material[] tempMats = new Material[materialCount];
		for (int i = 0; i < materialCount; i++) 
		{
			tempMats[i] = materials[index * materialCount + i];
		}
		meshRenderer.materials = tempMats;
	}
}
