/*
 * Once per enable, as soon as the NGUI widget has a draw call, sets each cached renderer's render
 * queue to the draw call's queue plus renderQueue, e.g. 3000 + 2 = 3002, so the meshes sort
 * relative to that widget.
 */
using UnityEngine;

// 统一渲染设置类
public class MaterialRenderSetting : MonoBehaviour
{
	public UIWidget widget;
	public Renderer[] cachedRenderers;
	public int renderQueue;
	bool setQueue = false;

	[ContextMenu("GetAllRenderers")]
	void GetAllRenderers()
	{
		cachedRenderers = this.GetComponents<Renderer>();
	}

	[ContextMenu("GetAllRenderersInChildren")]
	void GetAllRenderersInChildren()
	{
		cachedRenderers = this.GetComponentsInChildren<Renderer>();
	}

	void OnEnable()
	{
		setQueue = false;
	}

	void Update()
	{
		if(!setQueue && widget != null && widget.drawCall !=null)
		{
			for(int i = 0; i< cachedRenderers.Length; i++)
			{
				// Renderer.material gives each renderer its own material instance, so the shared
				// asset is left unchanged.
				cachedRenderers[i].material.renderQueue = widget.drawCall.renderQueue + renderQueue;
			}
			setQueue = true;
		}
	}
}
