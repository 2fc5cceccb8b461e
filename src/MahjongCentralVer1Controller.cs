/*
 * Centre indicator variant that marks a seat by swapping its text renderer to a highlight material
 * instead of fading decal alpha. Init records chairToIndexs, the direction material index per
 * renderer, which StartLighting uses to pick both normal and highlight materials. Its
 * StartLighting does not start the glow-bar flash; only the tint pulse and the countdown run as
 * coroutines.
 */
using UnityEngine;
using System.Collections;
using LuaFramework;

public class MahjongCentralVer1Controller : MahjongCentralController {
	public Material[] centerTextHighlightMats;
	public string colorNameID = "_DecalColor";
	public string HighlightColorNameID = "_TintColor";

	/// <summary>
	/// Per-renderer direction material index, (_dongIndex + i) % 4; Init rebuilds it at the size of
	/// textRenders.
	/// </summary>
	public int[] chairToIndexs = new int[4];
	public override void Init(int dongIndex)
	{
		_dongIndex = dongIndex;
		chairToIndexs = new int[textRenders.Length];
		for(int i=0;i < textRenders.Length;i++)
		{
			chairToIndexs[i] = (_dongIndex + i) % 4;
			textRenders[i].sharedMaterial = centerTextMats[chairToIndexs[i]];
		}
	}

	public override void StartLighting(int index)
	{
		StopCoroutine("Lighting");
		StartCoroutine("Lighting",index);
		for(int i=0;i < centerTextMats.Length;i++)
		{
			// Only the lit seat gets its highlight material; the other renderers get their normal
			// one back, so a previous highlight is cleared.
			if(index == i)
			{
				textRenders[i].sharedMaterial = centerTextHighlightMats[chairToIndexs[i]];
			}else{
				textRenders[i].sharedMaterial = centerTextMats[chairToIndexs[i]];
			}
		}
	}
		
	IEnumerator Lighting(int index)
	{
		// Uses the configurable HighlightColorNameID as the property name; the timing is the same
		// 1.5 per second ping-pong as the base class.
		string colorNameID = HighlightColorNameID;
		for (int i=0;i<centerLightingMats.Length;i++)
		{

			if(i != index)
			{
				centerLightingMats[i].SetColor(colorNameID,whiteClear);
			}
		}
		centerLightingMats[index].SetColor(colorNameID,lightingColor);
		float t = 0;
		bool forward = true;
		float speed = 1.5f;
		while(true)
		{
			centerLightingMats[index].SetColor(colorNameID,Color.Lerp (lightingColor, whiteClear, t));
			if(forward)
			{
				t += Time.deltaTime * speed;
				if(t >= 1)
				{
					forward = false;
					t = 1;
				}
			}else{
				t -= Time.deltaTime * speed;
				if(t <= 0)
				{
					forward = true;
					t = 0;
				}
			}
			yield return 0;
		}
	}

	public override void StopAll()
	{
		StopCoroutine("Lighting");
		StopCoroutine("LightingBar");
		StopCoroutine("Countdown");
		for (int i=0;i<centerLightingMats.Length;i++)
		{
			centerLightingMats[i].SetColor(HighlightColorNameID,whiteClear);
		}
		for(int i=0;i < textRenders.Length;i++)
		{
			// Restores the normal materials with the same rotation Init used.
			textRenders[i].sharedMaterial = centerTextMats[(_dongIndex + i) % 4];
		}
	}

	public void ResetCenterLightingMat(int index)
	{
		centerLightingMats[index].SetColor (HighlightColorNameID,whiteClear);
	}

	public override void StartCountdown(int countdown)
	{
		StopCoutdown();
		StartCoroutine("Countdown",countdown);
	}

	/// <summary>
	/// Only the light tints are reset here; glow-bar colors are left as they are.
	/// </summary>
	public override void StopCoutdown()
	{
		StopCoroutine("Countdown");
		for (int i=0;i<centerLightingMats.Length;i++)
		{
			ResetCenterLightingMat (i);
		}
	}

	IEnumerator Countdown(int countdown)
	{
		while(countdown >= 0)
		{
			int remaining = countdown;
			for(int i=0;i < countdownRenderers.Length;i++)
			{
				int index = Mathf.FloorToInt(Mathf.Pow (0.1f,countdownRenderers.Length - 1 - i) * remaining);
				if(index != 0)
				{
					remaining -= Mathf.FloorToInt(Mathf.Pow (10,countdownRenderers.Length - 1 - i)) * index;
				}
				countdownRenderers[i].sprite = textTexutres[index];
			}
			countdown--;
			if (countdown > -1) 
			{
				yield return new WaitForSeconds (1.0f);
			}
		}
	}
}
