/*
 * Scales the transform once on enable and then disables itself, sizing the sprite from the UIRoot
 * height and the screen aspect.
 */
using UnityEngine;

public class SpriteRendererFullScreen : MonoBehaviour
{
	public SpriteRendererFullScreen()
	{
	}

	private void OnEnable()
	{
		base.enabled = false;
		float screenAspect = NGUITools.screenSize.x / NGUITools.screenSize.y;
		float y = this.root.activeHeight / this.imageHeight * this.scale;
		float x = this.scale;
		// For example, activeHeight 800, a 1280x800 image, scale 100 and a 16:10 screen give y =
		// 100, so x = 800*1.6/1280*100 = 100.
		if (y <= this.scale)
		{
			x = this.imageHeight * screenAspect / this.imageWidth * this.scale;
		}
		base.transform.localScale = new Vector3(x, y, 1f);
	}

	public SpriteRenderer spriteRenderer;

	public UIRoot root;

	public float imageWidth = 1280f;

	public float imageHeight = 800f;

	public int scale = 100;
}
