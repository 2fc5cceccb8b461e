/*
 * Fades a SpriteRenderer's alpha from fromAlpha to toAlpha after an optional delay, then can hide
 * its own GameObject and activate the listed objects. Start launches the fade as a coroutine that
 * steps once per frame.
 */
using System.Collections;
using UnityEngine;

public class SpriteRendererAlphaTween : MonoBehaviour
{
	public SpriteRendererAlphaTween()
	{
	}

	private void Start()
	{
		base.StartCoroutine(this.TweenAlpha());
	}

	private IEnumerator TweenAlpha()
	{
		// A zero duration would divide by zero in the progress calculation, so it becomes one
		// second.
		if (this.duration == 0f)
		{
			this.duration = 1f;
		}
		Color fromColor = this.spriteRenderer.color;
		fromColor.a = this.fromAlpha;
		Color toColor = this.spriteRenderer.color;
		toColor.a = this.toAlpha;
		if (this.startDelay > 0f)
		{
			yield return new WaitForSeconds(this.startDelay);
		}
		float startTime = Time.time;
		while (Time.time - startTime <= this.duration)
		{
			// Progress is linear: with duration 1 and 0.5 s elapsed, a fade from 1 to 0 gives
			// alpha 0.5.
			float per = (Time.time - startTime) / this.duration;
			this.spriteRenderer.color = Color.Lerp(fromColor, toColor, per);
			yield return 0;
		}
		// The last loop frame can stop short of full progress, so the end color is set exactly.
		this.spriteRenderer.color = toColor;
		if (this.endDeactive)
		{
			base.gameObject.SetActive(false);
		}
		for (int a = 0; a < this.activeObjs.Length; a++)
		{
			this.activeObjs[a].SetActive(true);
		}
		yield break;
	}

	public SpriteRenderer spriteRenderer;

	public float fromAlpha = 1f;

	public float toAlpha;

	public float startDelay = 2f;

	public float duration = 1f;

	public bool endDeactive = true;

	public GameObject[] activeObjs;
}
